using System;
using InterLayer.Measurements.DataSets.Measurement;
using Manager.Database.Autotests;

namespace AutoSequenceEditor.AutotestEditors
{
    /// <summary>
    /// The switch adapter channels of a step's measurement: the user chooses them in the step settings (drop-down)
    /// unless the measurement takes none, when the step keeps no channels.
    /// </summary>
    public class SwithAdapterHelper : IDisposable
    {
        public SwithAdapterHelper(Measurement measurement, IATStep step)
        {
            AllowDropDown = measurement != null;
            SwitchChannels = AllowDropDown ? step.StepSettings.SwitchChannels : null;
        }

        public bool AllowDropDown { get; }

        public string SwitchChannels { get; }

        public void Dispose()
        {
        }
    }
}
