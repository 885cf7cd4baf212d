namespace Manager.Database.StructureDefinition
{
    /// <summary>
    /// The column of a fuse table that options group or look up by.
    /// </summary>
    public enum FuseColumnName
    {
        DisconnectionTime,
        RatedCurrent
    }
}
