/*
 * Contract for reports that expose an array of integer object ids.
 */
namespace Reports.Interfaces
{
    public interface IMultiSelectedReport
    {
        int[] ObjectIds { get; }
    }
}
