// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.SdkAggregator.SdkDeltaFactory and
// SdkDeltaJsonFactory: the delta (MI 3309) instrument's autotest group over a serial connection and its JSON file,
// handed on to the SDK's delta library (Ion.Sdk.Delta) on the simulated instrument channel.
using System;
using System.Threading.Tasks;
using Ion.Sdk.Delta;
using Ion.Sdk.Delta.Models;
using Ion.Sdk.Ici.Communication.Standard.MI3309;
using Ion.Tools.Results;
using PhyInterface.StructureTranslator.Models.Connection.Serial;
using PhyInterface.StructureTranslator.Models.Enums;

namespace PhyInterface.StructureTranslator.SdkAggregator
{
    public class SdkDeltaFactory : IDisposable
    {
        private readonly AutoTestManipulator manipulator;

        /// <summary>
        /// The delta instrument on the connection's port (for a download, or with upload set for an upload).
        /// </summary>
        public SdkDeltaFactory(SerialPhyConnection connection, bool upload = false)
        {
            manipulator = new AutoTestManipulator(new Mi3309InstrumentChannel(connection.Name));
            manipulator.ActionStateEvent += (action, state) => ActionStateEvent?.Invoke(
                (FactoryEnumActions)Enum.Parse(typeof(FactoryEnumActions), action), (ActionStateEnum)Enum.Parse(typeof(ActionStateEnum), state));
            manipulator.ProgressUpdateEvent += (count, total) => ProgressUpdateEvent?.Invoke(count, total);
        }

        /// <summary>
        /// An action starts or completes.
        /// </summary>
        public event Action<FactoryEnumActions, ActionStateEnum> ActionStateEvent;

        /// <summary>
        /// The progress of the running action (count of total).
        /// </summary>
        public event Action<long, long> ProgressUpdateEvent;

        /// <summary>
        /// The instrument's autotest group, or the failure with its cause.
        /// </summary>
        public async Task<Result<DeltaAutoTestGroup>> DownloadAutoTestGroupAsync()
        {
            try
            {
                return Result.Ok(await manipulator.DownloadAutoTestGroupAsync().ConfigureAwait(false));
            }
            catch (Exception exception)
            {
                return Result.Fail<DeltaAutoTestGroup>(new Error("The autotest group cannot be read from the instrument.").CausedBy(exception));
            }
        }

        /// <summary>
        /// Writes the group into the instrument; true when it was written.
        /// </summary>
        public bool UploadAutoTestGroup(DeltaAutoTestGroup group)
        {
            return manipulator.UploadAutoTestGroup(group);
        }

        public void Dispose()
        {
            manipulator.Dispose();
        }
    }

    public class SdkDeltaJsonFactory : IDisposable
    {
        private readonly AutoTestJsonManipulator manipulator = new AutoTestJsonManipulator();

        /// <summary>
        /// Writes the group as a JSON file; true when it was written.
        /// </summary>
        public bool SaveToJson(DeltaAutoTestGroup group, string path)
        {
            return manipulator.SaveToJson(group, path);
        }

        public void Dispose()
        {
            manipulator.Dispose();
        }
    }
}
