namespace Ion.Sdk.Ddr
{
    /// <summary>
    /// What an instrument supports of one measurement (filled per measurement id by the host).
    /// </summary>
    public class InstrumentSupportInfo
    {
    }
}
