namespace PvPostProcModule.Models.PadfxDataModels.IuCurveModels
{
    /// <summary>
    /// Three independent lists. Nothing here keeps their lengths equal, and in-place edits raise no
    /// notification.
    /// </summary>
    public class MeasDataList
    {
        public List<double> UList { get; set; } = new List<double>();
        public List<double> IList { get; set; } = new List<double>();
        public List<double> PList { get; set; } = new List<double>();
    }
}
