/*
 * Draws a two-state switch. A left click on either the dot or the background flips IsToggled,
 * turns the background grey or green, moves the dot to one side, and then passes the new state to
 * the view model's command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PvPostProcModule.Mvvc.ViewModels;

namespace PvPostProcModule.Mvvc.Views.UserControls.Components;

public partial class ToggleButton : UserControl
{
    private readonly SolidColorBrush _brushOff = new(Color.FromRgb(160, 160, 160));
    private readonly SolidColorBrush _brushOn = new(Color.FromRgb(0, 153, 0));
    /// <summary>
    /// The two margins mirror each other at 39 units, so off pushes the dot left and on pushes it
    /// right.
    /// </summary>
    private readonly Thickness _leftSide = new(-39, 0, 0, 0);
    private readonly Thickness _rightSide = new(0, 0, -39, 0);

    public ToggleButton()
    {
        InitializeComponent();
        // The control starts off, so the colour, dot position and flag agree before any click.
        Back.Fill = _brushOff;
        IsToggled = false;
        Dot.Margin = _leftSide;
    }

    /// <summary>
    /// Setting this from code changes neither the colour nor the dot, and sends nothing to the view
    /// model.
    /// </summary>
    public bool IsToggled { get; set; }

    private void Dot_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!IsToggled)
        {
            Back.Fill = _brushOn;
            IsToggled = true;
            Dot.Margin = _rightSide;
        }
        else
        {
            Back.Fill = _brushOff;
            IsToggled = false;
            Dot.Margin = _leftSide;
        }

        // The new state is sent only when DataContext is a PvPostProcViewModel.
        if (DataContext is PvPostProcViewModel viewModel) viewModel.ToggleButtonChangeCommand.Execute(IsToggled);
    }

    /// <summary>
    /// This repeats the dot handler, so clicks on the background behave the same way.
    /// </summary>
    private void Back_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (!IsToggled)
        {
            Back.Fill = _brushOn;
            IsToggled = true;
            Dot.Margin = _rightSide;
        }
        else
        {
            Back.Fill = _brushOff;
            IsToggled = false;
            Dot.Margin = _leftSide;
        }

        // The command receives true after switching on and false after switching off.
        if (DataContext is PvPostProcViewModel viewModel) viewModel.ToggleButtonChangeCommand.Execute(IsToggled);
    }
}
