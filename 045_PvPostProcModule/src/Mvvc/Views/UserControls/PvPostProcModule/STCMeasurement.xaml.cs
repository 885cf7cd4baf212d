/*
 * Code-behind for the STC measurement control. Its preview key handler swallows Space presses.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PvPostProcModule.Mvvc.Views.UserControls.PvPostProcModule
{
    public partial class StcMeasurement : UserControl
    {
        public StcMeasurement()
        {
            InitializeComponent();
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking Space handled during preview stops the key from reaching inner controls.
            if (e.Key == Key.Space)
                e.Handled = true;
        }
    }
}
