/*
 * Declares the managed view of a native library's entry points, together with the delegate types
 * that native code calls back through. Native objects are named by ulong handles. Builder_Open
 * yields the builder handle that most other calls take, and Configurator_Open and Finder_Open
 * derive their own handles from it, each with a matching Close. Lists are not returned but pushed
 * one item per call through an IntCallback, StringCallback or IntPtrCallback passed into the Fetch
 * methods.
 */
namespace Ion.Sdk.InteropHelpers
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Cdecl marks each delegate as a caller-cleans-up function pointer when it is handed to native
	/// code. A delegate given to native code must stay referenced on the managed side while native
	/// code may still call it, or the garbage collector can reclaim it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate string GenerateUniqueIdCallback();

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void IntCallback(int value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void StringCallback(string value);

	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void IntPtrCallback(IntPtr value);

	/// <summary>
	/// Entry points of the native CrossPlatformInterop library.
	/// </summary>
	internal interface ICrossPlatformLibrary
	{
		void CrossPlatform_Init(GenerateUniqueIdCallback generateUniqueIdCallback);

		ulong Builder_Open();
		void Builder_Close(ulong handle);
		bool Builder_SetParameterValue(ulong builderHandle, int parameter, string value);
		void Builder_FetchAvalableParameters(ulong builderHandle, IntCallback callback);
		void Builder_FetchAvailableConnectionTypes(ulong builderHandle, StringCallback callback);
		/// <summary>
		/// Errors and solutions arrive through two separate callbacks, each receiving a raw native
		/// pointer rather than a marshalled string.
		/// </summary>
		void Builder_FetchValidationErrors(ulong builderHandle, IntPtrCallback errorCallback, IntPtrCallback solutionCallback);
		ulong Builder_AddConnection(ulong builderHandle, string connectionTypeIdentifier, int numberOfLeads);
		bool Builder_RemoveConnection(ulong builderHandle, ulong connectionHandle);
		int Builder_GetAvailableLeads(ulong builderHandle, string measurementName);

		void Connection_FetchAvailableParameters(string connectionTypeIdendifier, IntCallback callback);
		bool Connection_GroupsAvailable(string connectionTypeIdendifier);
		int Connection_GetAvailableLeads(ulong builderHandle, ulong connectionHandle);
		bool Connection_SetNumberOfLeads(ulong builderHandle, ulong connectionHandle, int numberOfLeads);
		int Connection_GetFirstLeadIndex(ulong builderHandle, ulong connectionHandle);
		int Connection_GetLeadColor(ulong builderHandle, int index);
		ulong Connection_AddFunction(ulong builderHandle, ulong connectionHandle, int function);
		bool Connection_RemoveFunction(ulong builderHandle, ulong connectionHandle, ulong functionHandle);

		bool Function_SetNumberOfLeads(ulong builderHandle, ulong connectionHandle, ulong functionHandle, int numberOfLeads);

		bool Measurement_RequiresConfigurator(int measurement);

		ulong Configurator_Open(ulong builderHandle);
		void Configurator_Close(ulong handle);
		void Configurator_SetMeasurement(ulong configurationHandle, int measurement);
		int Configurator_FetchParameters(ulong configurationHandle, IntCallback callback);
		int Configurator_FetchParameterValues(ulong configurationHandle, int parameter, bool available, StringCallback callback);

		void LibMedic_Initialize();
		void LibMedic_Terminate();

		void MainUnit_Initialize();
		int MainUnit_GetEstimatedMeasurementDuration(string measurementName);

		ulong Finder_Open(ulong builderHandle);
		/// <summary>
		/// Unlike the other Close methods, Finder_Close returns a ulong.
		/// </summary>
		ulong Finder_Close(ulong finderHandle);
		bool Finder_SetParameter(ulong finderHandle, int parameter, string value);
		bool Finder_SetLimit(ulong finderHandle, int limitIndex, string value);
		void Finder_FetchLimits(ulong finderHandle, IntCallback callback);
		void Finder_FetchResults(ulong finderHandle, IntPtrCallback callback);

		/// <summary>
		/// Both conversions report through an IntCallback while they run and also return an int.
		/// </summary>
		int XmlConvert_BinToXml(string resultsFilePath, string xmlFile, byte formatVersion, IntCallback callback);
		int XmlConvert_XmlToBin(string xmlFilePath, string resultsPath, string operatorInitialsString, string machineType, byte formatVersion, bool dogBoneCoefAvailable, IntCallback callback);
		bool XmlConvert_CanConvertToBin(byte formatVersion);
		bool XmlConvert_CanConvertToXml(byte formatVersion);
		byte XmlConvert_GetLatestSupportedBinFormatVersion(bool forDotNet);
	}
}
