using System.Threading;
using Ion.Tools.Results;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Enums;

namespace Manager.Main.Communication
{ 
    /// <summary>
    /// Helper methods to establish communication with settings from ConnectionWindow.Connection property.
    /// </summary>
    public interface IConnectionHelper
    {
        /// <summary>
        /// Tries to connect to the instrument using default connection settings.
        /// </summary>
        /// <returns></returns>
        Result<InstrumentState> IsInstrumentOnline(CancellationToken cancellationToken = default);

        /// <summary>
        /// Tries to connect to the instrument with specified connection settings.
        /// </summary>
        /// <param name="connection">Connection settings</param>
        /// <returns></returns>
        Result<InstrumentState> IsInstrumentOnline(IPhyConnection connection, CancellationToken cancellationToken = default);

        /// <summary>
        /// Loads user connection setting from storage.
        /// </summary>
        /// <returns></returns>
        IPhyConnection LoadConnection();

        /// <summary>
        /// Gets connection validity.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        bool IsValid(IPhyConnection connection);

        /// <summary>
        /// Tries to get connection. If instrument is not connected, the connection Wizard is used.
        /// </summary>
        /// <param name="save">Save the connection settings if instrument connected.</param>
        /// <returns></returns>
        Result<InstrumentState> TryConnect(bool save = false, CancellationToken cancellationToken = default);

        /// <summary>
        /// Tries to get connection. If instrument is not connected, the connection Wizard is used.
        /// </summary>
        /// <param name="connection">Preferred connection settings.</param>
        /// <returns></returns>
        Result<InstrumentState> TryConnect(IPhyConnection connection, CancellationToken cancellationToken = default);
    }
}
