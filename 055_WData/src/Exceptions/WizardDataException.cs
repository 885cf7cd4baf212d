using System;

namespace WData.Exceptions
{
    public enum WizardDataErrorType
    {
        NoObjectsAvailable,
        NoMatchingObjects,
        NodeNotValid,
        ZeroIdReference,
        FocusedTreeError
    }

    /// <summary>
    /// A plug-in could not make report data of the chosen nodes.
    /// </summary>
    public class WizardDataException : Exception
    {
        public WizardDataException(WizardDataErrorType errorType, int objectId, WizardData wizardData)
            : base($"{errorType}: object {objectId}")
        {
            ErrorType = errorType;
            ObjectId = objectId;
            WizardData = wizardData;
        }

        public WizardDataErrorType ErrorType { get; }

        /// <summary>
        /// The structure-object definition id the plug-in looked for.
        /// </summary>
        public int ObjectId { get; }

        public WizardData WizardData { get; }
    }
}
