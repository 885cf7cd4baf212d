/*
 * Code-behind whose only job is loading this control's XAML layout.
 */
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Views.UserControls.PvPostProcModule;

public partial class InputPowerControl : UserControl
{
    public InputPowerControl()
    {
        InitializeComponent();
    }
}
