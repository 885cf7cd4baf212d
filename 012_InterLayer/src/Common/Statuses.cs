namespace InterLayer.Common.Statuses
{
    /// <summary>
    /// Overall status of a measurement, inspection or object.
    /// </summary>
    public enum GeneralStatus
    {
        Nothing,
        Pass,
        Fail,
        Echeck,
        GoodIndication,
        New,
        Unvalued
    }

    /// <summary>
    /// A status as an object (for bindings and nullable results); compares as its status.
    /// </summary>
    public class GeneralStatusWraper
    {
        public GeneralStatusWraper(GeneralStatus status)
        {
            Status = status;
        }

        public GeneralStatus Status { get; }

        public static implicit operator GeneralStatus(GeneralStatusWraper wraper) => wraper.Status;

        public override string ToString() => Status.ToString();
    }
}
