namespace Manager.AppUtility
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    using Manager.Util;

    /// <summary>
    /// The member values are implicit, starting at 0, so inserting a member shifts the values of
    /// those after it.
    /// </summary>
    public enum GlobalParameterType
    {
        MeasurementParameter,    
        StructureParameter,    
        Limit,   
        Result,   
        ProfilGlobalParameter
    }

    public enum MeasurementType
    {
        Parameter,  
        Result,   
        Limit
    }

    /// <summary>
    /// inspection scope
    /// </summary>
    public enum InspectionScpoe
    {
        /// <summary>
        /// The HumanReadable attribute supplies the display text for each member.
        /// </summary>
        [HumanReadable("Visual")]
        Visual,
        [HumanReadable("Functional")]
        Functional
    }

    public enum InspectionType
    {
        Default,
        Custom,
    }

    public enum ExportExtension
    {
        /// <summary>
        /// The lower-case member names are probably used directly as file extensions, so renaming
        /// them would change that text.
        /// </summary>
        excel, xml
    }

    /// <summary>
    /// These are the outcomes of an instrument exchange. The two members after Fail separate
    /// firmware and instrument-age failures from general failure.
    /// </summary>
    public enum CommunicationState
    {
        Success,
        Fail,
        FwIncompatible,
        OldInstrument
    }

    public enum ParameterGroup
    {
        /// <summary>
        /// result only
        /// </summary>
        Results = 1,

        /// <summary>
        /// subresult parameters
        /// </summary>
        SubResults,

        /// <summary>
        /// all other
        /// </summary>
        Parameters,

        /// <summary>
        /// limits
        /// </summary>
        Limits,

        /// <summary>
        /// Devices
        /// </summary>  
        RCD,

        /// <summary>
        /// Devices
        /// </summary>  
        Fuse
    }

    public enum ProReportAffiliationDataSelection
    {
        /// <summary>
        /// Measuring Device Preferences are used (Teacher / Metis)
        /// </summary>
        Automatic,

        /// <summary>
        /// individual data set via Report Editor in Teacher or Metis
        /// </summary>
        Custom
    }

    /// <summary>
    /// The enum is byte-sized with explicit values 0 and 2. The value 1 is undefined, so casting a
    /// plain boolean-style 1 does not yield True.
    /// </summary>
    public enum IncludeAttachments : byte
    {
        False = 0,
        True = 2
    }
}
