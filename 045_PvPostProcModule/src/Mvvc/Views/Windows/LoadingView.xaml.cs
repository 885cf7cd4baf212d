using System.Windows;

namespace PvPostProcModule.Mvvc.Views.Windows;

/// <summary>
/// Shown on its own thread while the PV module database GUI starts and the pipe connects.
/// </summary>
public partial class LoadingView : Window
{
    public LoadingView()
    {
        InitializeComponent();
    }
}
