/*
 * Describes a step control: it fills its data, shows a named progress count, stops its animation
 * and says whether it waits for the user.
 */
namespace Manager.Communication
{
    public interface IStepControl
    {
        bool WaitForUser { get; }
        void FillStepData();
        void UpdateCounter(long number, long total, string progressName);
        void StopControlAnimation();
    }
}
