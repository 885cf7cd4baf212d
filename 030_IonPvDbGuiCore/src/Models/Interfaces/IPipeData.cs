/*
 * Holds the pipe URL that Agent listens on, which is set through SetPipeNumber.
 */
namespace Ion.PvDbGui.Core.Models.Interfaces
{
    public interface IPipeData
    {
        string PipeUrl { get; }
        void SetPipeNumber(string pipeUrl);
    }
}
