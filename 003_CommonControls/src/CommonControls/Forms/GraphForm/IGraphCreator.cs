/*
 * Describes an object that holds graph data, lets a WinForms control be attached to show it, and
 * loads a stream chosen by an integer.
 */
using Manager.Database;
using Manager.Database.Graphs;
using Manager.Database.Interfaces;
using Manager.Util;

namespace CommonControls.Forms.GraphForm
{
    public interface IGraphCreator
    {
        Graph GraphData { get; }

        System.Windows.Forms.Control GraphControl { get; set; }

        void LoadStream(int i);
    }
}
