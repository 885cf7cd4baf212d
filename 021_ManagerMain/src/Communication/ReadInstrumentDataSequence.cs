using Manager.AppUtility;
using Manager.Main.Communication;
using ResourceDealer.Properties;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Reads the instrument data and checks the instrument compatibility.
    /// </summary>
    public class ReadInstrumentDataSequence : StepSequence
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadInstrumentDataSequence"/> class.
        /// </summary>
        /// <param name="sequenceName">The custom name to give to this sequence.</param>
        public ReadInstrumentDataSequence(string sequenceName)
            : base()
        {
            // This sequence only reads data: it checks readiness, reads the instrument and
            // verifies compatibility, with no upload steps.
            SequenceName = sequenceName;
            steps.Add(new System.Func<IStep, StepState>(IsInstrumentReady), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful,
                 "");
            // Only this step is shown to the user, with continuous progress; the readiness and
            // compatibility checks run in the background.
            steps.Add(new System.Func<IStep, StepState>(ReadInstrumentData), Resources.InstrumentChecking, StepControlType.DescriptionWithContProgress, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful,
                 "");
            // Compatibility is checked last because it depends on the data read in the previous
            // step.
            steps.Add(new System.Func<IStep, StepState>(CheckInstrumentCompatibility), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful,
                "");

        }
    }
}
