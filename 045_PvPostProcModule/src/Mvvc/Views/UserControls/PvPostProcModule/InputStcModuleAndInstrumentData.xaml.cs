/*
 * Code-behind with no logic of its own; it just loads the XAML layout.
 */
using System.Windows.Controls;

namespace PvPostProcModule.Mvvc.Views.UserControls.PvPostProcModule;

public partial class InputStcModuleAndInstrumentData : UserControl
{
    public InputStcModuleAndInstrumentData()
    {
        InitializeComponent();
    }
}
