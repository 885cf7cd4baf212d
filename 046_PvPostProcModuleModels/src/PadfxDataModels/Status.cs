/*
 * Four flags for whether the I-U curve and panel sections were readable, each in So and Mo
 * variants.
 */
namespace PvPostProcModule.Models.PadfxDataModels
{
    public class Status
    {
        public bool IsIuCurveSoReadable { get; set; }
        public bool IsIuCurveMoReadable { get; set; }
        public bool IsPanelSoReadable { get; set; }
        public bool IsPanelMoReadable { get; set; }
    }
}
