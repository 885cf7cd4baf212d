namespace Manager.Main.Communication
{
    /// <summary>
    /// Merge type when uploading structure into pres instrument memory containing structures.
    /// </summary>
    public enum MergeType
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        None,

        /// <summary>
        /// Ignore the structure already in instrument and override it.
        /// </summary>
        MergeUsingSource,

        /// <summary>
        /// Ignore the structure being uploaded and use the one in instrument.
        /// </summary>
        MergeUsignDest
    }
}
