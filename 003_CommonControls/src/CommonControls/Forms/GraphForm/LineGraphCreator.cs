using CommonControls.Helper;
using DevExpress.XtraCharts;
using Manager.Database.Graphs;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    /// Graph creator for the line graph type. Line Graphs are a XYPoint series.<br />
    /// Adds a new series for each value axis of a stream.
    /// </summary>
    public class LineGraphCreator : GraphCreator, IGraphCreator
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="LineGraphCreator"/> class.
        /// </summary>
        /// <param name="_graph">The graph.</param>
        public LineGraphCreator(Graph _graph) : base(_graph)
        {
            // All series created by this creator are drawn as lines.
            this.viewType = ViewType.Line;
        }

        /// <summary>
        /// Loads a stream in the graph.
        /// </summary>
        /// <param name="i">Index of the stream.</param>
        public override void LoadStream(int i)
        {
            // The chart control is created lazily by the first stream loaded and shared by later
            // streams.
            if (GraphControl == null)
            {
                GraphControl = CreateChartControl(GraphData);
            }

            // Axis 0 of a stream is the argument axis; each further axis, from index 1, becomes
            // its own series plotted against it.
            for (int j = 1; j < GraphData.GraphStreams[i].StreamDefinition.StreamAxes.Count; j++)
            {
                CreateNewSeries(GraphData.GraphStreams[i], 0, j);
                setAxisTitles(GraphData.GraphStreams[i], i, j);

                // When a secondary Y axis exists the newly created series is moved onto it; the
                // cast assumes the line view type set in the constructor.
                if (SecAxisY != null)
                {
                    ((LineSeriesView)Createdseries.View).AxisY = SecAxisY;
                }

                //Add the point to the series
                loadPoints(i, j);
            }

            // test of the graph range to limit it
            LimitGraphYRange();
        }
    }
}
