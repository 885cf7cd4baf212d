namespace InterLayer.Common.Statuses
{
    using global::InterLayer.LanguageSupport;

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

        /// <summary>
        /// The status as shown (its name).
        /// </summary>
        public string GetCaption(Language language, bool onlyTranslated = true) => Status.ToString();
    }

    /// <summary>
    /// A test's state as an instrument reports it; cast to GeneralStatus it is the status it stands for.
    /// </summary>
    public enum TestStatus
    {
        NotDone = GeneralStatus.Nothing
    }
}
