using System;
using System.Linq;
using System.Threading;
using Manager.Main.Communication;
using PhyInterface.StructureTranslator.Models;

namespace Manager.Communication
{
    /// <summary>
    /// The connected instrument as it was read (ReadInstrumentDataSequence).
    /// </summary>
    public class InstrumentData
    {
        public InstrumentData(StructureInstrument data)
        {
            Data = data;
        }

        public StructureInstrument Data { get; }

        /// <summary>
        /// Reads the instrument on the saved connection; blocks until the read ends. Throws DataTransferException when
        /// no instrument answered, InstrumentException when one answered that cannot be used. Without checkCompatibility
        /// (as a firmware update reads it) an instrument whose profile the program does not support is read too.
        /// </summary>
        public static InstrumentData Get(CancellationTokenSource canceller, bool checkCompatibility = true)
        {
            var sequence = new ReadInstrumentDataSequence(ResourceDealer.Properties.Resources.ReadInstrumentInfo);
            // The sequence's last step checks the compatibility.
            sequence.Steps.OfType<Step>().Last().Enabled = checkCompatibility;
            using (canceller.Token.Register(sequence.Cancel))
            {
                sequence.ExecuteAsync().GetAwaiter().GetResult();
            }

            if (sequence.SequenceState == StepState.FinishedOK && sequence.InstrumentData != null)
            {
                return new InstrumentData(sequence.InstrumentData);
            }

            StepState failed = sequence.Steps.OfType<Step>().Select(a => a.StepState)
                .FirstOrDefault(a => a != StepState.FinishedOK && a != StepState.Skipped && a != StepState.Clear);
            if (sequence.InstrumentData == null)
            {
                throw new DataTransferException(failed.Translate());
            }

            throw new InstrumentException(failed.Translate());
        }

        public class DataTransferException : Exception
        {
            public DataTransferException(string message) : base(message)
            {
            }
        }

        public class InstrumentException : Exception
        {
            public InstrumentException(string message) : base(message)
            {
            }
        }
    }
}
