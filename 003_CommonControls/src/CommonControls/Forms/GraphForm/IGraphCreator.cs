using CommonControls.Forms.GraphForm.GraphCreator.DevX;
using Manager.Controls;
using Manager.Controls.Editor;
using Manager.Controls.Grid;
using Manager.Controls.Grid.DevX;
using Manager.Database;
using Manager.Database.Actions;
using Manager.Database.GraphDefinition;
using Manager.Database.Graphs;
using Manager.Database.Helper;
using Manager.Database.Interfaces;
using Manager.Database.MeasurementsValues;
using Manager.Database.Query;
using Manager.Database.Repository;
using Manager.Database.StreamStructureObjects;
using Manager.Util;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    /// Produces a graph control from graph data; LoadStream loads the data stream with the given
    /// index.
    /// </summary>
    public interface IGraphCreator
    {
        Graph GraphData { get; }

        System.Windows.Forms.Control GraphControl { get; set; }

        void LoadStream(int i);
    }
}
