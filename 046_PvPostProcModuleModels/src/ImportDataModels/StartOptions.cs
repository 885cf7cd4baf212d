/*
 * Carries the two flags DoesIuCurveExists and DoesPanelExists; the parameterless constructor
 * leaves both false.
 */
namespace PvPostProcModule.Models.ImportDataModels
{
    public class StartOptions
    {
        public bool DoesIuCurveExists { get; set; }
        public bool DoesPanelExists { get; set; }

        public StartOptions() { }
        public StartOptions(bool doesIuCurveExists, bool doesPanelExists)
        {
            DoesIuCurveExists = doesIuCurveExists;
            DoesPanelExists = doesPanelExists;
        }
    }
}
