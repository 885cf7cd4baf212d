/*
 * Binds the functions of the native CrossPlatformInterop library in its x86 folder through
 * P/Invoke and exposes them through ICrossPlatformLibrary. Each interface member forwards its
 * arguments unchanged to a static extern in one of the private nested classes and returns the
 * native result as is. The nested classes are grouped by the prefix of the native function name.
 * Handles are opaque 64-bit values. Builder_Open yields the builder handle that the Builder,
 * Connection and Function calls and Configurator_Open and Finder_Open take. The class holds no
 * fields, so any state lives behind those handles.
 */
namespace Ion.Sdk.Shared.InteropApi.Windows
{
	using Ion.Sdk.InteropHelpers;
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The members are explicit interface implementations, so they can be reached only through an
	/// ICrossPlatformLibrary reference and not through the class type.
	/// </summary>
	internal class CrossPlatformLibrary32 : ICrossPlatformLibrary
	{
		#region Constants

		private const string DllName = "x86/CrossPlatformInterop";

		#endregion

		#region Methods

		/// <summary>
		/// The native library is loaded on the first call to any extern, not when this class is
		/// created. A missing or unloadable file therefore surfaces as DllNotFoundException or
		/// BadImageFormatException at that call. Every DllImport here repeats the same path, so
		/// moving the library means changing each attribute. EntryPoint is explicit here, but the
		/// other externs rely on the default, where the method name is the native symbol, so
		/// renaming one of them gives EntryPointNotFoundException.
		/// </summary>
		[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl, EntryPoint = nameof(CrossPlatform_Init))]
		private static extern void CrossPlatform_Init(GenerateUniqueIdCallback generateUniqueIdCallback);

		/// <summary>
		/// The marshaler keeps the delegate alive only for the duration of this call. If native
		/// code keeps the callback for later, the caller must hold a reference to the delegate for
		/// as long as it may be invoked, or a collected delegate will be called.
		/// </summary>
		void ICrossPlatformLibrary.CrossPlatform_Init(GenerateUniqueIdCallback generateUniqueIdCallback) => CrossPlatform_Init(generateUniqueIdCallback);

		#endregion

		#region Builder

		/// <summary>
		/// Builder_Open must come first, since its handle is the first argument of every other
		/// Builder call. Handles are not tracked here, so a handle already passed to Builder_Close
		/// reaches the native code unchanged if it is used again.
		/// </summary>
		ulong ICrossPlatformLibrary.Builder_Open() => ConfiguratorBuilder.Builder_Open();
		void ICrossPlatformLibrary.Builder_Close(ulong handle) => ConfiguratorBuilder.Builder_Close(handle);
		/// <summary>
		/// With no CharSet given, the string goes as a null-terminated ANSI string, so characters
		/// outside the active code page are replaced, and null is passed as a null pointer.
		/// </summary>
		bool ICrossPlatformLibrary.Builder_SetParameterValue(ulong builderHandle, int parameter, string value) => ConfiguratorBuilder.Builder_SetParameterValue(builderHandle, parameter, value);
		void ICrossPlatformLibrary.Builder_FetchAvalableParameters(ulong builderHandle, IntCallback callback) => ConfiguratorBuilder.Builder_FetchAvalableParameters(builderHandle, callback);
		void ICrossPlatformLibrary.Builder_FetchAvailableConnectionTypes(ulong builderHandle, StringCallback callback) => ConfiguratorBuilder.Builder_FetchAvailableConnectionTypes(builderHandle, callback);
		/// <summary>
		/// Arguments are forwarded by position, so errorCallback becomes the native first callback
		/// and solutionCallback the second. The extern's parameter names carry no meaning, and
		/// swapping the arguments swaps the two streams.
		/// </summary>
		void ICrossPlatformLibrary.Builder_FetchValidationErrors(ulong builderHandle, IntPtrCallback errorCallback, IntPtrCallback solutionCallback) => ConfiguratorBuilder.Builder_FetchValidationErrors(builderHandle, errorCallback, solutionCallback);
		/// <summary>
		/// The returned ulong is the connection handle that Builder_RemoveConnection and the
		/// Connection calls take together with the builder handle.
		/// </summary>
		ulong ICrossPlatformLibrary.Builder_AddConnection(ulong builderHandle, string connectionTypeIdentifier, int numberOfLeads) => ConfiguratorBuilder.Builder_AddConnection(builderHandle, connectionTypeIdentifier, numberOfLeads);
		bool ICrossPlatformLibrary.Builder_RemoveConnection(ulong builderHandle, ulong connectionHandle) => ConfiguratorBuilder.Builder_RemoveConnection(builderHandle, connectionHandle);
		int ICrossPlatformLibrary.Builder_GetAvailableLeads(ulong builderHandle, string measurementName) => ConfiguratorBuilder.Builder_GetAvailableLeads(builderHandle, measurementName);

		#endregion

		#region Connection

		/// <summary>
		/// This call and Connection_GroupsAvailable take only a connection type identifier and no
		/// builder or connection handle.
		/// </summary>
		void ICrossPlatformLibrary.Connection_FetchAvailableParameters(string connectionTypeIdendifier, IntCallback callback) => ConfiguratorBuilder.Connection_FetchAvailableParameters(connectionTypeIdendifier, callback);
		bool ICrossPlatformLibrary.Connection_GroupsAvailable(string connectionTypeIdendifier) => ConfiguratorBuilder.Connection_GroupsAvailable(connectionTypeIdendifier);
		int ICrossPlatformLibrary.Connection_GetAvailableLeads(ulong builderHandle, ulong connectionHandle) => ConfiguratorBuilder.Connection_GetAvailableLeads(builderHandle, connectionHandle);
		bool ICrossPlatformLibrary.Connection_SetNumberOfLeads(ulong builderHandle, ulong connectionHandle, int numberOfLeads) => ConfiguratorBuilder.Connection_SetNumberOfLeads(builderHandle, connectionHandle, numberOfLeads);
		int ICrossPlatformLibrary.Connection_GetFirstLeadIndex(ulong builderHandle, ulong connectionHandle) => ConfiguratorBuilder.Connection_GetFirstLeadIndex(builderHandle, connectionHandle);
		/// <summary>
		/// Takes the builder handle and a lead index rather than a connection handle.
		/// </summary>
		int ICrossPlatformLibrary.Connection_GetLeadColor(ulong builderHandle, int index) => ConfiguratorBuilder.Connection_GetLeadColor(builderHandle, index);
		/// <summary>
		/// The returned ulong is the function handle that Connection_RemoveFunction and
		/// Function_SetNumberOfLeads take, each alongside the builder and connection handles it was
		/// added under.
		/// </summary>
		ulong ICrossPlatformLibrary.Connection_AddFunction(ulong builderHandle, ulong connectionHandle, int function) => ConfiguratorBuilder.Connection_AddFunction(builderHandle, connectionHandle, function);
		bool ICrossPlatformLibrary.Connection_RemoveFunction(ulong builderHandle, ulong connectionHandle, ulong functionHandle) => ConfiguratorBuilder.Connection_RemoveFunction(builderHandle, connectionHandle, functionHandle);

		#endregion

		#region Function

		bool ICrossPlatformLibrary.Function_SetNumberOfLeads(ulong builderHandle, ulong connectionHandle, ulong functionHandle, int numberOfLeads) => ConfiguratorBuilder.Function_SetNumberOfLeads(builderHandle, connectionHandle, functionHandle, numberOfLeads);

		#endregion

		#region Measurement

		/// <summary>
		/// Although it is grouped under Measurement, the extern lives in ConfiguratorBuilder.
		/// </summary>
		bool ICrossPlatformLibrary.Measurement_RequiresConfigurator(int measurement) => ConfiguratorBuilder.Measurement_RequiresConfigurator(measurement);

		#endregion

		#region Configuration

		/// <summary>
		/// The returned handle is the configurationHandle that the other Configurator calls take,
		/// and Configurator_Close releases it.
		/// </summary>
		ulong ICrossPlatformLibrary.Configurator_Open(ulong builderHandle) => Configurator.Configurator_Open(builderHandle);
		void ICrossPlatformLibrary.Configurator_Close(ulong handle) => Configurator.Configurator_Close(handle);
		void ICrossPlatformLibrary.Configurator_SetMeasurement(ulong configurationHandle, int measurement) => Configurator.Configurator_SetMeasurement(configurationHandle, measurement);
		int ICrossPlatformLibrary.Configurator_FetchParameters(ulong configurationHandle, IntCallback callback) => Configurator.Configurator_FetchParameters(configurationHandle, callback);
		/// <summary>
		/// The bool parameter has no MarshalAs attribute, so it is marshaled as a four-byte Win32
		/// BOOL, unlike the one-byte bool results in this class.
		/// </summary>
		int ICrossPlatformLibrary.Configurator_FetchParameterValues(ulong configurationHandle, int parameter, bool available, StringCallback callback) => Configurator.Configurator_FetchParameterValues(configurationHandle, parameter, available, callback);

		#endregion

		#region LibMedic

		/// <summary>
		/// Both calls are forwarded with no guard, so call order and repeated calls are left to
		/// callers and the native side.
		/// </summary>
		void ICrossPlatformLibrary.LibMedic_Initialize() => LibMedic.LibMedic_Initialize();
		void ICrossPlatformLibrary.LibMedic_Terminate() => LibMedic.LibMedic_Terminate();

		#endregion

		#region MainUnit

		void ICrossPlatformLibrary.MainUnit_Initialize() => MainUnit.MainUnit_Initialize();
		/// <summary>
		/// The name is marshaled as ANSI, and the int comes back exactly as the native code
		/// produced it, with no conversion here.
		/// </summary>
		int ICrossPlatformLibrary.MainUnit_GetEstimatedMeasurementDuration(string measurementName) => MainUnit.MainUnit_GetEstimatedMeasurementDuration(measurementName);

		#endregion

		#region ResultFinder

		/// <summary>
		/// The returned finder handle is what the other Finder calls take. Finder_Close itself
		/// returns a 64-bit value that is handed straight back to the caller.
		/// </summary>
		ulong ICrossPlatformLibrary.Finder_Open(ulong builderHandle) => ResultsFinder.Finder_Open(builderHandle);
		ulong ICrossPlatformLibrary.Finder_Close(ulong finderHandle) => ResultsFinder.Finder_Close(finderHandle);
		bool ICrossPlatformLibrary.Finder_SetParameter(ulong finderHandle, int parameter, string value) => ResultsFinder.Finder_SetParameter(finderHandle, parameter, value);
		bool ICrossPlatformLibrary.Finder_SetLimit(ulong finderHandle, int limitIndex, string value) => ResultsFinder.Finder_SetLimit(finderHandle, limitIndex, value);
		void ICrossPlatformLibrary.Finder_FetchLimits(ulong finderHandle, IntCallback callback) => ResultsFinder.Finder_FetchLimits(finderHandle, callback);
		void ICrossPlatformLibrary.Finder_FetchResults(ulong finderHandle, IntPtrCallback callback) => ResultsFinder.Finder_FetchResults(finderHandle, callback);

		#endregion

		#region XmlConvert

		/// <summary>
		/// Paths are marshaled as ANSI strings, so a path with characters outside the active code
		/// page does not reach the native side intact. formatVersion is passed as a single byte.
		/// </summary>
		int ICrossPlatformLibrary.XmlConvert_BinToXml(string resultsFilePath, string xmlFile, byte formatVersion, IntCallback callback) => XmlConvert.XmlConvert_BinToXml(resultsFilePath, xmlFile, formatVersion, callback);
		/// <summary>
		/// The four strings go as ANSI in the order given, and dogBoneCoefAvailable has no
		/// MarshalAs, so it is passed as a four-byte BOOL.
		/// </summary>
		int ICrossPlatformLibrary.XmlConvert_XmlToBin(string xmlFilePath, string resultsPath, string operatorInitialsString, string machineType, byte formatVersion, bool dogBoneCoefAvailable, IntCallback callback) => XmlConvert.XmlConvert_XmlToBin(xmlFilePath, resultsPath, operatorInitialsString, machineType, formatVersion, dogBoneCoefAvailable, callback);
		bool ICrossPlatformLibrary.XmlConvert_CanConvertToBin(byte formatVersion) => XmlConvert.XmlConvert_CanConvertToBin(formatVersion);
		bool ICrossPlatformLibrary.XmlConvert_CanConvertToXml(byte formatVersion) => XmlConvert.XmlConvert_CanConvertToXml(formatVersion);
		byte ICrossPlatformLibrary.XmlConvert_GetLatestSupportedBinFormatVersion(bool forDotNet) => XmlConvert.XmlConvert_GetLatestSupportedBinFormatVersion(forDotNet);

		#endregion

		#region Confoguration

		/// <summary>
		/// The nested static classes only group declarations and add no behaviour, so each method
		/// name here must stay equal to its native symbol.
		/// </summary>
		private static class Configurator
		{
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern UInt64 Configurator_Open(UInt64 builderHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Configurator_Close(UInt64 handle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Configurator_SetMeasurement(UInt64 configurationHandle, Int32 measurement);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Configurator_FetchParameters(UInt64 configurationHandle, IntCallback callback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Configurator_FetchParameterValues(UInt64 configurationHandle, Int32 parameter, bool available, StringCallback callback);
		}

		#endregion

		#region ConfigurationBuilder
		/// <summary>
		/// Besides the Builder functions, this class also declares the Connection, Function and
		/// Measurement externs that the outer class forwards to.
		/// </summary>
		private static class ConfiguratorBuilder
		{
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern UInt64 Builder_Open();

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Builder_Close(ulong handle);

			/// <summary>
			/// UnmanagedType.I1 reads the native return as one byte. Without it the marshaler would
			/// read a four-byte BOOL and could take stray upper bytes as true.
			/// </summary>
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Builder_SetParameterValue(ulong builderHandle, int parameter, string value);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Builder_FetchAvalableParameters(ulong builderHandle, IntCallback callback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Builder_FetchAvailableConnectionTypes(ulong builderHandle, StringCallback connectionTypeCallback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Builder_FetchValidationErrors(ulong builderHandle, IntPtrCallback intPtrCallback, IntPtrCallback intPtrCallback2);

			/// <summary>
			/// Int32 and int are the same type, so the mixed spellings in these signatures do not
			/// change marshaling.
			/// </summary>
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern ulong Builder_AddConnection(ulong builderHandle, string connectionTypeIdentifier, Int32 numberOfLeads);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Builder_RemoveConnection(ulong builderHandle, ulong connectionHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern int Builder_GetAvailableLeads(ulong builderHandle, string measurementName);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Connection_FetchAvailableParameters(string connectionTypeIdendifier, IntCallback callback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Connection_GroupsAvailable(string connectionTypeIdendifier);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Connection_GetAvailableLeads(ulong builderHandle, ulong connectionHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Connection_SetNumberOfLeads(ulong builderHandle, ulong connectionHandle, Int32 numberOfLeads);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Connection_GetFirstLeadIndex(ulong builderHandle, ulong connectionHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern Int32 Connection_GetLeadColor(ulong builderHandle, Int32 index);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern UInt64 Connection_AddFunction(ulong builderHandle, ulong connectionHandle, int functionType);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Connection_RemoveFunction(ulong builderHandle, ulong connectionHandle, ulong functionHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Function_SetNumberOfLeads(ulong builderHandle, ulong connectionHandle, ulong functionHandle, Int32 numberOfLeads);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Measurement_RequiresConfigurator(int measurement);
		}

		#endregion

		#region LibMedic

		/// <summary>
		/// Neither extern takes or returns anything, so the only failure visible here is an
		/// exception from loading the library or finding the entry point.
		/// </summary>
		private static class LibMedic
		{
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void LibMedic_Initialize();

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void LibMedic_Terminate();
		}

		#endregion

		#region MainUnit

		private static class MainUnit
		{
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void MainUnit_Initialize();

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern int MainUnit_GetEstimatedMeasurementDuration(string measurementName);
		}

		#endregion

		#region ResultsFinder

		/// <summary>
		/// Finder_SetParameter and Finder_SetLimit return one-byte bools, and their string values
		/// are marshaled as ANSI.
		/// </summary>
		private static class ResultsFinder
		{
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern ulong Finder_Open(ulong builderHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern ulong Finder_Close(ulong finderHandle);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Finder_SetParameter(ulong finderHandle, int parameter, string value);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool Finder_SetLimit(ulong finderHandle, int limitIndex, string value);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern void Finder_FetchLimits(ulong finderHandle, IntCallback callback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
			public static extern void Finder_FetchResults(ulong finderHandle, IntPtrCallback callback);
		}

		#endregion

		#region XmlConvert

		/// <summary>
		/// CharSet.Ansi is stated on the two conversion calls and gives the same string marshaling
		/// as the default used elsewhere in this class.
		/// </summary>
		private static class XmlConvert
		{
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			public static extern int XmlConvert_BinToXml(string resultsFilePath, string xmlFile, byte formatVersion, IntCallback callback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
			public static extern int XmlConvert_XmlToBin(string xmlFilePath, string resultsPath, string operatorInitialsString, string machineType, byte formatVersion, bool dogBoneCoefAvailable, IntCallback callback);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool XmlConvert_CanConvertToBin(byte formatVersion);

			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern bool XmlConvert_CanConvertToXml(byte formatVersion);

			/// <summary>
			/// forDotNet has no MarshalAs, so it is passed as a four-byte BOOL, while the result
			/// comes back as a single byte.
			/// </summary>
			[DllImport("x86/CrossPlatformInterop", CallingConvention = CallingConvention.Cdecl)]
			public static extern byte XmlConvert_GetLatestSupportedBinFormatVersion(bool forDotNet);
		}

		#endregion
	}
}
