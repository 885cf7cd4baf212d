/*
 * Declares an exception type with no extra state, offering the three standard Exception
 * constructor forms.
 */
using System;

namespace Manager.ReportWizard.Exceptions
{
	public class NoLicencedDataToPrintException : Exception
	{
		public NoLicencedDataToPrintException()
		{ }

		public NoLicencedDataToPrintException(string message)
			: base(message)
		{ }

		/// <summary>
		/// Passes the causing exception to the base, which exposes it as InnerException.
		/// </summary>
		public NoLicencedDataToPrintException(string message, Exception inner)
			: base(message, inner)
		{ }
	}
}
