/*
 * Code-behind for the STC measurement info control; it only loads its XAML.
 */
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Views.UserControls.PvPostProcModule;

public partial class StcMeasurementInfo : UserControl
{
    public StcMeasurementInfo()
    {
        InitializeComponent();
    }
}
