using CommonControls.Helper;
using DevExpress.XtraCharts;
using Manager.Database.Graphs;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    /// This class is used to create a sigle y line graph.
    /// </summary>
    public class LineGraphSigleYCreator : GraphCreator, IGraphCreator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LineGraphSigleYCreator"/> class.
        /// </summary>
        /// <param name="_graph">The graph.</param>
        public LineGraphSigleYCreator(Graph _graph) : base(_graph)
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

            // Axis 0 is the argument axis; each value axis from index 1 gets a series, all sharing
            // one Y axis, so no secondary axis is assigned.
            for (int j = 1; j < GraphData.GraphStreams[i].StreamDefinition.StreamAxes.Count; j++)
            {
                CreateNewSeries(GraphData.GraphStreams[i], 0, j);
                setAxisTitlesForSingleYType(GraphData.GraphStreams[i], i, j);
                //Add the points to the series
                loadPoints(i, j);
            }
        }
    }
}
