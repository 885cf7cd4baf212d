/*
 * Sizes the post-processing window from the screen's work area, binds the view model, and shows
 * alert payloads published on the event hub in an alert box on the UI dispatcher. Resize events
 * push the window's position and size, and a child element's size, into the view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Ion.Tools.WPF.Events;
using Ion.Tools.WPF.Views;
using PvPostProcModule.Mvvc.ViewModels;
using static Ion.Tools.WPF.ViewContainer;
using System.Reactive.Linq;

namespace PvPostProcModule.Mvvc.Views.Windows;

public partial class PostProcView : Window
{
    /// <summary>
    /// Casts DataContext on every access, so it reflects whatever the constructor or later code
    /// assigned.
    /// </summary>
    public PvPostProcViewModel ViewModel => (PvPostProcViewModel)DataContext;

    public PostProcView(PvPostProcViewModel postProcViewModel, EventHub hub)
    {
        // Runs before InitializeComponent, so any Width or Height set in markup would replace
        // these values.
        AdjustSizeAndPosition();
        InitializeComponent();
        DataContext = postProcViewModel;

        //Activate command throwing exceptions in ui
        hub.Application.Get<ShowAlert>()
        .ObserveOnDispatcher()
        .Subscribe(e => AlertBox.Show(e.Payload));
    }

    /// <summary>
    /// Set window size based on resolution
    /// </summary>
    private void AdjustSizeAndPosition()
    {
        // Example: a work area 1920 wide falls in the below-2000 band, giving 1728; anything wider
        // than 2560 gets a fixed 2034.
        if (SystemParameters.WorkArea.Width <= 1600) Width = SystemParameters.WorkArea.Width;
        else if (SystemParameters.WorkArea.Width < 1800) Width = SystemParameters.WorkArea.Width * 0.95;
        else if (SystemParameters.WorkArea.Width < 2000) Width = SystemParameters.WorkArea.Width * 0.9;
        else if (SystemParameters.WorkArea.Width <= 2560) Width = SystemParameters.WorkArea.Width * 0.8;
        else Width = 2034;
      

        // Example: a work-area height of 1200 is above 1080 and below 1400, so Height becomes
        // 1080.
        if (SystemParameters.WorkArea.Height <= 1080) Height = SystemParameters.WorkArea.Height;
        else if (SystemParameters.WorkArea.Height >= 1400) Height = 1100;
        else Height = SystemParameters.WorkArea.Height * 0.9;
    }

    /// <summary>
    /// On window resize changed
    /// </summary>
    private void RootElement_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // Left and Top are read here, so the position is recorded only when the size changes.
        ViewModel.WindowSizeModel.WindowLeft = Left;
        ViewModel.WindowSizeModel.WindowTop = Top;
        ViewModel.WindowSizeModel.WindowResizeWidth = e.NewSize.Width;
        ViewModel.WindowSizeModel.WindowResizeHeight = e.NewSize.Height;
    }

    /// <summary>
    /// On UserControl resize changed
    /// </summary>
    private void FrameworkElement_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        Application.Current.Dispatcher.Invoke(new Action(() =>
        {
            ViewModel.ChartStcViewModel.WindowResizeWidth = e.NewSize.Width;
            ViewModel.ChartStcViewModel.WindowResizeHeight = e.NewSize.Height;

            // The power chart view model may be absent, while the STC chart view model is used
            // without a check.
            if (ViewModel.ChartPowerViewModel != null)
            {
                ViewModel.ChartPowerViewModel.WindowResizeWidth = e.NewSize.Width;
                ViewModel.ChartPowerViewModel.WindowResizeHeight = e.NewSize.Height;

            }
        }));
    }

    /// <summary>
    /// Call methods on close
    /// </summary>
    private void Shell_OnClosed(object? sender, EventArgs e)
    {
        // Hands closing work to the view model once the window has closed.
        ViewModel.OnClose();
    }
}
