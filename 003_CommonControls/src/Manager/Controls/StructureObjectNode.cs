namespace Manager.Controls
{
    /// <summary>
    /// A node of the tree an export is chosen from (<see cref="CommonControls.Forms.IExportFilterModel"/>).
    /// </summary>
    public class StructureObjectNode
    {
    }
}
