namespace Ion.Sdk.Logging
{
	using System;

	using Ion.Tools.IonLogger;

	using Serilog;

	/// <summary>
	/// SDK logger: writes through the process-wide Serilog logger set up by Ion.Tools.IonLogger.
	/// </summary>
	internal class Logger
	{
		#region Methods

		public ILogger ForContextMember(Type type, String memberName)
		{
			return Log.Logger.ForContextMember(type, memberName);
		}

		#endregion
	}
}
