/*
 * Implements IConnectionHelper for Ethernet. It keeps the last used host and port in application
 * settings, rebuilds a connection from them with fallbacks, and asks an SDK aggregator whether the
 * instrument is online. TryConnect with a connection first validates the host and port and then
 * delegates to IsInstrumentOnline. The parameterless TryConnect returns Offline without contacting
 * anything. IP, domain and host-name regex checks are available separately, but IsAddressValid
 * only requires non-blank text.
 */
using Ion.Tools.Results;
using static Manager.AppUtility.ApplicationSettings;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Connection.Ethernet;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.SdkAggregator;
using ResourceDealer.Properties;
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace Manager.Main.Communication
{
    public class EthernetHelper : IConnectionHelper
    {
        public EthernetHelper()
        {
        }

        /// <summary>
        /// A null value is reported as Unknown. Any exception from the aggregator becomes a
        /// ValueMissing failure instead of propagating.
        /// </summary>
        public Result<InstrumentState> IsInstrumentOnline(IPhyConnection connection, CancellationToken cancellationToken = default)
        {
            using (SdkInstrumentAggregatorFactory aggregatorInterface = new SdkInstrumentAggregatorFactory(connection))
            {
                try
                {
                    var val = aggregatorInterface.IsInstrumentOnLineAndCompatible().Value;
                    return Result.Ok(val?.InstState ?? InstrumentState.Unknown);
                }
                catch
                {
                    return (Result<InstrumentState>)Result.Fail(new Error.ValueMissing());
                }
            }
        }

        public Result<InstrumentState> IsInstrumentOnline(CancellationToken cancellationToken = default)
        {
            var connection = LoadConnection();
            return IsInstrumentOnline(connection, cancellationToken);
        }

        public Result<InstrumentState> TryConnect(bool save = false, CancellationToken cancellationToken = default)
        {
            return Result.Ok(InstrumentState.Offline);
        }

        public Result<InstrumentState> TryConnect(IPhyConnection connection, CancellationToken cancellationToken = default)
        {
            if (!IsValid(connection))
            {
            	// Returns error code -1 with the NotAbleToConnect message.
            	return (Result<InstrumentState>)Result.Fail(new Error(Messages.NotAbleToConnect, -1));
            }

            return IsInstrumentOnline(connection, cancellationToken);
        }

        /// <summary>
        /// Valid means a non-blank host and a port in 1 to 65535.
        /// </summary>
        public bool IsValid(IPhyConnection connection)
        {
            var etherConnection = connection as EthernetPhyConnection;
            return IsAddressValid(etherConnection.HostName) && IsPortValid(etherConnection.Port);
        }

        public string GetLastUsedAddress()
        {
            return ApplicationSettingsPoco.LastUsedEthernetAddress;
        }

        public int? GetLastUsedPort()
        {
            return ApplicationSettingsPoco.LastUsedEthernetPort;
        }

        public void SaveLastUsedAddress(string address)
        {
            ApplicationSettingsPoco.LastUsedEthernetAddress = address;
        }

        public void SaveLastUsedPort(int? port)
        {
            ApplicationSettingsPoco.LastUsedEthernetPort = port;
        }

        public IPhyConnection LoadConnection()
        {
            var lastAddress = GetLastUsedAddress();
            var lastPort = GetLastUsedPort();

            return new EthernetPhyConnection
            {
                Port = lastPort.HasValue && IsPortValid(lastPort) ? lastPort.Value : 5335,
                HostName = IsAddressValid(lastAddress) ? lastAddress : "127.0.0.1"
            };
        }

        public bool IsIp(string address)
        {
            Regex regex = new Regex(@"^((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$");
            return regex.Match(address).Success;
        }

        public bool IsDomain(string address)
        {
            // One label followed by either a 2 to 6 letter top-level part or a second label plus a
            // 2 to 3 letter ending. "a.com" matches, but a bare "localhost" does not.
            Regex regex = new Regex(@"^(([a-zA-Z]{1})|([a-zA-Z]{1}[a-zA-Z]{1})|([a-zA-Z]{1}[0-9]{1})|([0-9]{1}[a-zA-Z]{1})|([a-zA-Z0-9][a-zA-Z0-9-_]{1,61}[a-zA-Z0-9]))\.([a-zA-Z]{2,6}|[a-zA-Z0-9-]{2,30}\.[a-zA-Z]{2,3})$");
            return regex.Match(address).Success;
        }

        public bool IsHostName(string address)
        {
            // Dot-separated labels of letters, digits and hyphens with no hyphen at either end of
            // a label. A single label such as "localhost" matches.
            Regex regex = new Regex(@"^(([a-zA-Z0-9]|[a-zA-Z0-9][a-zA-Z0-9\-]*[a-zA-Z0-9])\.)*([A-Za-z0-9]|[A-Za-z0-9][A-Za-z0-9\-]*[A-Za-z0-9])$");
            return regex.Match(address).Success;
        }

        public bool IsAddressValid(string address)
        {
            // Trimming makes whitespace-only input invalid. No format check is applied beyond
            // this.
            address = address?.Trim();
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }

            return true;
        }

        public bool IsPortValid(int? port)
        {
            // Null, 0 and negative ports fail, and so does anything above 65535.
            return port.HasValue && (port.Value > 0 && port.Value <= 65535);
        }

        public int? ParsePort(string portText)
        {
            if (string.IsNullOrEmpty(portText))
            {
                return null;
            }

            // When the text is not a number, TryParse leaves port at 0. "abc" therefore returns 0
            // rather than null, which IsPortValid then rejects.
            int.TryParse(portText, out int port);

            return port;
        }
    }
}
