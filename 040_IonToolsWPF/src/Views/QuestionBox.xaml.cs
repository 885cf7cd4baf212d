/*
 * A dialog view that shows Text and Title with a list of described commands. ExecuteDefaultCommand
 * runs the first selected command with the same parameter. CanClose always returns true, so a
 * DialogHost removes it on every close request.
 */
using System.Windows.Controls;

#pragma warning disable CS1591
namespace Ion.Tools.WPF.Views;

using Common;

public partial class QuestionBox : UserControl, IDialogView
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(QuestionBox), new PropertyMetadata(default(string)));
    
    public Common.Command ExecuteDefaultCommand { get; }

    public List<IDescriptor<Common.Command>> Commands { get; } = [];
    public string Title { get; set; } = string.Empty;

    public QuestionBox()
    {
        this.ExecuteDefaultCommand = Common.Command.Create(this.ExecuteDefault);
        this.InitializeComponent();
    }

    private void ExecuteDefault(object? parameter)
    {
        // Only descriptors that are ISelectable with IsSelected true count. If none is selected,
        // or the match has a null Value, nothing runs.
        this.Commands.FirstOrDefault(c => c is ISelectable { IsSelected: true })?.Value?.Execute(parameter);
    }

    public bool CanClose() => true;
    /// <summary>
    /// Has no setter, so it stays false.
    /// </summary>
    public bool ShowCloseButton { get; }
    public IDialogHost? DialogHost { get; set; }

    public string Text
    {
        get => (string)this.GetValue(TextProperty);
        set => this.SetValue(TextProperty, value);
    }
}
