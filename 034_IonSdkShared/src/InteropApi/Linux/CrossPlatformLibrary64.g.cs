// Linux build of the native CrossPlatformInterop entry points (libCrossPlatformInterop.so); same surface as the Windows x64 class.
namespace Ion.Sdk.Shared.InteropApi.Linux {
using System.Runtime.InteropServices;
using Ion.Sdk.InteropHelpers;

internal class CrossPlatformLibrary64
    : ICrossPlatformLibrary
{
    const string DllName = "CrossPlatformInterop";

    [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
    static extern void CrossPlatform_Init(GenerateUniqueIdCallback a);

    void ICrossPlatformLibrary.CrossPlatform_Init(GenerateUniqueIdCallback a)
    {
        CrossPlatform_Init(a);
    }

    ulong ICrossPlatformLibrary.Builder_Open()
    {
        return ConfiguratorBuilder.Builder_Open();
    }

    void ICrossPlatformLibrary.Builder_Close(ulong a)
    {
        ConfiguratorBuilder.Builder_Close(a);
    }

    bool ICrossPlatformLibrary.Builder_SetParameterValue(ulong a, int b, string c)
    {
        return ConfiguratorBuilder.Builder_SetParameterValue(a, b, c);
    }

    void ICrossPlatformLibrary.Builder_FetchAvalableParameters(ulong a, IntCallback b)
    {
        ConfiguratorBuilder.Builder_FetchAvalableParameters(a, b);
    }

    void ICrossPlatformLibrary.Builder_FetchAvailableConnectionTypes(ulong a, StringCallback b)
    {
        ConfiguratorBuilder.Builder_FetchAvailableConnectionTypes(a, b);
    }

    void ICrossPlatformLibrary.Builder_FetchValidationErrors(ulong a, IntPtrCallback b, IntPtrCallback c)
    {
        ConfiguratorBuilder.Builder_FetchValidationErrors(a, b, c);
    }

    ulong ICrossPlatformLibrary.Builder_AddConnection(ulong a, string b, int c)
    {
        return ConfiguratorBuilder.Builder_AddConnection(a, b, c);
    }

    bool ICrossPlatformLibrary.Builder_RemoveConnection(ulong a, ulong b)
    {
        return ConfiguratorBuilder.Builder_RemoveConnection(a, b);
    }

    int ICrossPlatformLibrary.Builder_GetAvailableLeads(ulong a, string b)
    {
        return ConfiguratorBuilder.Builder_GetAvailableLeads(a, b);
    }

    void ICrossPlatformLibrary.Connection_FetchAvailableParameters(string a, IntCallback b)
    {
        ConfiguratorBuilder.Connection_FetchAvailableParameters(a, b);
    }

    bool ICrossPlatformLibrary.Connection_GroupsAvailable(string a)
    {
        return ConfiguratorBuilder.Connection_GroupsAvailable(a);
    }

    int ICrossPlatformLibrary.Connection_GetAvailableLeads(ulong a, ulong b)
    {
        return ConfiguratorBuilder.Connection_GetAvailableLeads(a, b);
    }

    bool ICrossPlatformLibrary.Connection_SetNumberOfLeads(ulong a, ulong b, int c)
    {
        return ConfiguratorBuilder.Connection_SetNumberOfLeads(a, b, c);
    }

    int ICrossPlatformLibrary.Connection_GetFirstLeadIndex(ulong a, ulong b)
    {
        return ConfiguratorBuilder.Connection_GetFirstLeadIndex(a, b);
    }

    int ICrossPlatformLibrary.Connection_GetLeadColor(ulong a, int b)
    {
        return ConfiguratorBuilder.Connection_GetLeadColor(a, b);
    }

    ulong ICrossPlatformLibrary.Connection_AddFunction(ulong a, ulong b, int c)
    {
        return ConfiguratorBuilder.Connection_AddFunction(a, b, c);
    }

    bool ICrossPlatformLibrary.Connection_RemoveFunction(ulong a, ulong b, ulong c)
    {
        return ConfiguratorBuilder.Connection_RemoveFunction(a, b, c);
    }

    bool ICrossPlatformLibrary.Function_SetNumberOfLeads(ulong a, ulong b, ulong c, int d)
    {
        return ConfiguratorBuilder.Function_SetNumberOfLeads(a, b, c, d);
    }

    bool ICrossPlatformLibrary.Measurement_RequiresConfigurator(int a)
    {
        return ConfiguratorBuilder.Measurement_RequiresConfigurator(a);
    }

    ulong ICrossPlatformLibrary.Configurator_Open(ulong a)
    {
        return Configurator.Configurator_Open(a);
    }

    void ICrossPlatformLibrary.Configurator_Close(ulong a)
    {
        Configurator.Configurator_Close(a);
    }

    void ICrossPlatformLibrary.Configurator_SetMeasurement(ulong a, int b)
    {
        Configurator.Configurator_SetMeasurement(a, b);
    }

    int ICrossPlatformLibrary.Configurator_FetchParameters(ulong a, IntCallback b)
    {
        return Configurator.Configurator_FetchParameters(a, b);
    }

    int ICrossPlatformLibrary.Configurator_FetchParameterValues(ulong a, int b, bool c, StringCallback d)
    {
        return Configurator.Configurator_FetchParameterValues(a, b, c, d);
    }

    void ICrossPlatformLibrary.LibMedic_Initialize()
    {
        LibMedic.LibMedic_Initialize();
    }

    void ICrossPlatformLibrary.LibMedic_Terminate()
    {
        LibMedic.LibMedic_Terminate();
    }

    void ICrossPlatformLibrary.MainUnit_Initialize()
    {
        MainUnit.MainUnit_Initialize();
    }

    int ICrossPlatformLibrary.MainUnit_GetEstimatedMeasurementDuration(string a)
    {
        return MainUnit.MainUnit_GetEstimatedMeasurementDuration(a);
    }

    ulong ICrossPlatformLibrary.Finder_Open(ulong a)
    {
        return ResultsFinder.Finder_Open(a);
    }

    ulong ICrossPlatformLibrary.Finder_Close(ulong a)
    {
        return ResultsFinder.Finder_Close(a);
    }

    bool ICrossPlatformLibrary.Finder_SetParameter(ulong a, int b, string c)
    {
        return ResultsFinder.Finder_SetParameter(a, b, c);
    }

    bool ICrossPlatformLibrary.Finder_SetLimit(ulong a, int b, string c)
    {
        return ResultsFinder.Finder_SetLimit(a, b, c);
    }

    void ICrossPlatformLibrary.Finder_FetchLimits(ulong a, IntCallback b)
    {
        ResultsFinder.Finder_FetchLimits(a, b);
    }

    void ICrossPlatformLibrary.Finder_FetchResults(ulong a, IntPtrCallback b)
    {
        ResultsFinder.Finder_FetchResults(a, b);
    }

    int ICrossPlatformLibrary.XmlConvert_BinToXml(string a, string b, byte c, IntCallback d)
    {
        return XmlConvert.XmlConvert_BinToXml(a, b, c, d);
    }

    int ICrossPlatformLibrary.XmlConvert_XmlToBin(string a, string b, string c, string d, byte e, bool f, IntCallback g)
    {
        return XmlConvert.XmlConvert_XmlToBin(a, b, c, d, e, f, g);
    }

    bool ICrossPlatformLibrary.XmlConvert_CanConvertToBin(byte a)
    {
        return XmlConvert.XmlConvert_CanConvertToBin(a);
    }

    bool ICrossPlatformLibrary.XmlConvert_CanConvertToXml(byte a)
    {
        return XmlConvert.XmlConvert_CanConvertToXml(a);
    }

    byte ICrossPlatformLibrary.XmlConvert_GetLatestSupportedBinFormatVersion(bool a)
    {
        return XmlConvert.XmlConvert_GetLatestSupportedBinFormatVersion(a);
    }

     static class Configurator
     {
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong Configurator_Open(ulong a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Configurator_Close(ulong a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Configurator_SetMeasurement(ulong a, int b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Configurator_FetchParameters(ulong a, IntCallback b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Configurator_FetchParameterValues(ulong a, int b, bool c, StringCallback d);
    }

     static class ConfiguratorBuilder
     {
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong Builder_Open();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Builder_Close(ulong a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Builder_SetParameterValue(ulong a, int b, string c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Builder_FetchAvalableParameters(ulong a, IntCallback b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Builder_FetchAvailableConnectionTypes(ulong a, StringCallback b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Builder_FetchValidationErrors(ulong a, IntPtrCallback b, IntPtrCallback c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong Builder_AddConnection(ulong a, string b, int c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Builder_RemoveConnection(ulong a, ulong b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Builder_GetAvailableLeads(ulong a, string b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Connection_FetchAvailableParameters(string a, IntCallback b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Connection_GroupsAvailable(string a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Connection_GetAvailableLeads(ulong a, ulong b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Connection_SetNumberOfLeads(ulong a, ulong b, int c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Connection_GetFirstLeadIndex(ulong a, ulong b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int Connection_GetLeadColor(ulong a, int b);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong Connection_AddFunction(ulong a, ulong b, int c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Connection_RemoveFunction(ulong a, ulong b, ulong c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Function_SetNumberOfLeads(ulong a, ulong b, ulong c, int d);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Measurement_RequiresConfigurator(int a);
    }

     static class LibMedic
     {
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void LibMedic_Initialize();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void LibMedic_Terminate();
    }

     static class MainUnit
     {
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void MainUnit_Initialize();

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int MainUnit_GetEstimatedMeasurementDuration(string a);
    }

     static class ResultsFinder
     {
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong Finder_Open(ulong a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong Finder_Close(ulong a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Finder_SetParameter(ulong a, int b, string c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool Finder_SetLimit(ulong a, int b, string c);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Finder_FetchLimits(ulong a, IntCallback b);

        [DllImport(DllName, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void Finder_FetchResults(ulong a, IntPtrCallback b);
    }

     static class XmlConvert
     {
        [DllImport(DllName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int XmlConvert_BinToXml(string a, string b, byte c, IntCallback d);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern int XmlConvert_XmlToBin(string a, string b, string c, string d, byte e, bool f, IntCallback g);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool XmlConvert_CanConvertToBin(byte a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs( UnmanagedType.I1 )]
        public static extern bool XmlConvert_CanConvertToXml(byte a);

        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern byte XmlConvert_GetLatestSupportedBinFormatVersion(bool a);
    }
}
} // namespace Ion.Sdk.Shared.InteropApi.Linux
