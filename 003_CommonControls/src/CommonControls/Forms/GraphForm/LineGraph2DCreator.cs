using CommonControls.Helper;
using DevExpress.XtraCharts;
using Manager.Database.Graphs;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    /// This class is used to create a 2D line graph.
    /// </summary>
    public class LineGraph2DCreator : GraphCreator, IGraphCreator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineGraph2DCreator"/> class.
        /// </summary>
        /// <param name="_graph">The graph.</param>
        public LineGraph2DCreator(Graph _graph) : base(_graph)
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

            // Axis 0 is the argument axis; one series is created for each value axis from index 1.
            // Unlike the plain line creator, no Y range limit is applied afterwards.
            for (int j = 1; j < GraphData.GraphStreams[i].StreamDefinition.StreamAxes.Count; j++)
            {
                CreateNewSeries(GraphData.GraphStreams[i], 0, j);
                setAxisTitles(GraphData.GraphStreams[i], i, j);

                // The cast assumes the line view type set in the constructor.
                if (SecAxisY != null)
                {
                    ((LineSeriesView)Createdseries.View).AxisY = SecAxisY;
                }

                //Add the point to the series
                loadPoints(i, j);
            }
        }
    }
}
