/*
 * Shows content through a template and, when the content or its template is removed, keeps
 * painting a snapshot of the old content for BurnInTime milliseconds before hiding it. The
 * template must supply a Shape named PART_PaintedContent and a ContentPresenter named
 * PART_Content. If either is missing, or BurnInTime is zero or less, changes go only to the base
 * class. The snapshot is a frozen image brush of the presenter at the control's actual size. A
 * one-shot timer clears it, and the timer callback runs the clearing on the UI thread.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Threading;


namespace Ion.Tools.WPF {
  [TemplatePart(Name = "PART_PaintedContent", Type = typeof(Shape))]
  [TemplatePart(Name = "PART_Content", Type = typeof(ContentPresenter))]
  public class BurnInContent : ContentControl {
    private Shape paintedContent;
    private ContentPresenter contentPresenter;
    /// <summary>
    /// A single timer is reused: Change restarts or stops it, so at most one pending clear exists.
    /// </summary>
    private readonly Timer timer;
    public int BurnInTime {
      get => (Int32)GetValue(BurnInTimeProperty);
      set => SetValue(BurnInTimeProperty, value);
    }
    public BurnInContent() {
      // Made with no due time, so it does not fire until SetBurnIn schedules it.
      timer = new Timer(OnTimerElapsed);
    }
    static BurnInContent() {
      BurnInTimeProperty = DependencyProperty.Register(nameof(BurnInTime),
                                                       typeof(Int32),
                                                       typeof(BurnInContent),
                                                       new UIPropertyMetadata(300));
      DefaultStyleKeyProperty.OverrideMetadata(typeof(BurnInContent),
                                               new FrameworkPropertyMetadata(typeof(BurnInContent)));
    }
    public override void OnApplyTemplate() {
      paintedContent = Template.FindName("PART_PaintedContent", this) as Shape;
      contentPresenter = Template.FindName("PART_Content", this) as ContentPresenter;
      base.OnApplyTemplate();
    }
    protected override void OnContentChanged(Object oldContent, Object newContent) {
      if (BurnInTime > 0 && paintedContent is not null && contentPresenter is not null) {
        // A snapshot is taken only when the content goes away and the control has a laid-out size;
        // any other change drops a visible snapshot at once.
        if (newContent is null && ActualHeight > 0 && ActualWidth > 0) {
          SetBurnIn();
        } else {
          ClearBurnIn();
        }
        // The presenter is updated only after SetBurnIn, so the brush is captured from the old
        // content that is still shown.
        contentPresenter.Content = newContent;
      }
      base.OnContentChanged(oldContent, newContent);
    }
    protected override void OnContentTemplateChanged(DataTemplate oldContentTemplate, DataTemplate newContentTemplate) {
      if (BurnInTime > 0 && paintedContent is not null && contentPresenter is not null) {
        // Unlike content, a snapshot needs a template that existed and is now removed; a
        // null-to-null change just clears.
        if (newContentTemplate is null && oldContentTemplate is not null && ActualHeight > 0 && ActualWidth > 0) {
          SetBurnIn();
        } else {
          ClearBurnIn();
        }
        contentPresenter.ContentTemplate = newContentTemplate;
      }
      base.OnContentTemplateChanged(oldContentTemplate, newContentTemplate);
    }
    private void OnTimerElapsed(Object state) {
      // Timer callbacks run on a thread-pool thread, so the shape is touched through the
      // dispatcher.
      Dispatcher.Invoke(() => {
        if (paintedContent is not null) {
          ClearBurnIn();
        }
      });
    }
    private void ClearBurnIn() {
      // Passing -1 for both times stops the timer, so an earlier snapshot's timer cannot hide a
      // later state.
      _ = timer.Change(-1, -1);
      paintedContent.Fill = null;
      paintedContent.Visibility = Visibility.Collapsed;
    }
    private void SetBurnIn() {
      paintedContent.Fill = GetBrush();
      paintedContent.Visibility = Visibility.Visible;
      paintedContent.Height = ActualHeight;
      paintedContent.Width = ActualWidth;
      // A period of -1 makes it fire once, BurnInTime milliseconds from now; the default is 300.
      _ = timer.Change(BurnInTime, -1);
    }
    private ImageBrush GetBrush() {
      var brush = contentPresenter.CreateBrush((Int32)ActualWidth, (Int32)ActualHeight);
      // Freezing makes the brush unchangeable after capture.
      brush.Freeze();
      return brush;
    }
    public static readonly DependencyProperty BurnInTimeProperty;
  }
}
