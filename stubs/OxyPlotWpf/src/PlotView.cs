// Stand-in for OxyPlot.Wpf.PlotView of the OxyPlot.Wpf package (not served here): the control the XAML binds a
// PlotModel (OxyPlot.Core) to. It attaches itself to the model, updates it on InvalidatePlot and draws it with
// WpfRenderContext; tracker, zoom rectangle and clipboard are not offered.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://oxyplot.org/wpf", "OxyPlot.Wpf")]
[assembly: XmlnsPrefix("http://oxyplot.org/wpf", "oxy")]

namespace OxyPlot.Wpf
{
    public class PlotView : Control, IPlotView
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            nameof(Model), typeof(PlotModel), typeof(PlotView), new PropertyMetadata(null, (d, e) => ((PlotView)d).OnModelChanged((PlotModel)e.OldValue)));

        private readonly IPlotController defaultController = new PlotController();
        private PlotModel currentModel;

        public PlotModel Model
        {
            get => (PlotModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        public PlotModel ActualModel => currentModel;

        Model IView.ActualModel => currentModel;

        public IController ActualController => defaultController;

        public OxyRect ClientArea => new OxyRect(0, 0, ActualWidth, ActualHeight);

        private void OnModelChanged(PlotModel oldModel)
        {
            if (oldModel != null)
            {
                ((IPlotModel)oldModel).AttachPlotView(null);
            }

            currentModel = Model;
            if (currentModel != null)
            {
                ((IPlotModel)currentModel).AttachPlotView(this);
            }

            InvalidatePlot(true);
        }

        public void InvalidatePlot(bool updateData = true)
        {
            if (currentModel != null)
            {
                ((IPlotModel)currentModel).Update(updateData);
            }

            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            if (currentModel == null || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }

            ((IPlotModel)currentModel).Render(new WpfRenderContext(drawingContext, this), ClientArea);
        }

        /// <summary>
        /// Unlike OxyPlot.Wpf, which shows and hides a tracker popup with the hit point's text, the
        /// tracker methods in this stub do nothing.
        /// </summary>
        public void HideTracker()
        {
        }

        public void ShowTracker(TrackerHitResult trackerHitResult)
        {
        }

        /// <summary>
        /// The zoom rectangle is never drawn in this stub, while OxyPlot.Wpf shows it during a zoom
        /// drag.
        /// </summary>
        public void HideZoomRectangle()
        {
        }

        public void ShowZoomRectangle(OxyRect rectangle)
        {
        }

        /// <summary>
        /// The cursor type is ignored here, whereas OxyPlot.Wpf sets the control's cursor to match
        /// it.
        /// </summary>
        public void SetCursorType(CursorType cursorType)
        {
        }

        public void SetClipboardText(string text)
        {
            Clipboard.SetText(text);
        }
    }
}
