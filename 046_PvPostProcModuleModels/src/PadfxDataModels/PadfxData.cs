/*
 * Container pairing an optional I-U curve and optional panel with a Status that starts null and
 * must be assigned before use.
 */
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.PadfxDataModels.Panel;

namespace PvPostProcModule.Models.PadfxDataModels
{
    public class PadfxData
    {
        public IuCurve? IuCurve { get; set; }
        public Panel.Panel? Panel { get; set; }
        public Status Status { get; set; } = null!;
    }
}
