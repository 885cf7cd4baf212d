/*
 * Power-view model joining a Panel, the STC data and the power chart state, each created at
 * construction. Replacing any of them raises PropertyChanged under that name; changes inside the
 * held objects, including StcData's own notifications, are not relayed by this class.
 */
using PvPostProcModule.Models.PadfxDataModels.Panel;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Models.PowerModels
{
    public class PowerData : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// The new Panel has null conditions and data, since Panel sets no defaults.
        /// </summary>
        private PadfxDataModels.Panel.Panel _panel = new PadfxDataModels.Panel.Panel();
        private StcData _stcData = new StcData();
        private ChartPower _chartPowerData = new ChartPower();

        public PadfxDataModels.Panel.Panel Panel
        {
            get => _panel;
            set { if (_panel != value) { _panel = value; RaisePropertyChanged(nameof(Panel)); } }
        }

        public StcData StcData
        {
            get => _stcData;
            set { if (_stcData != value) { _stcData = value; RaisePropertyChanged(nameof(StcData)); } }
        }

        public ChartPower ChartPowerData
        {
            get => _chartPowerData;
            set { if (_chartPowerData != value) { _chartPowerData = value; RaisePropertyChanged(nameof(ChartPowerData)); } }
        }
    }
}
