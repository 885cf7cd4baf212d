/*
 * Code-behind that only loads the control's XAML layout.
 */
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Views.UserControls.PvPostProcModule;

public partial class InputStcControl : UserControl
{
    public InputStcControl()
    {
        InitializeComponent();
    }
}
