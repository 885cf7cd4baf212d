/*
 * Finds an instrument on a serial port, connects to it, and saves the last working port and baud
 * rate in the application settings. LoadConnection builds a SerialPhyConnection from those
 * settings, and TryConnect probes that connection first. If it fails, TryConnect scans every
 * candidate baud rate against every listed port, and IsInstrumentOnline performs each probe. A
 * probe runs the SDK check on a background task and blocks until the task completes or a
 * cancellation is requested. The validation helpers accept only ports that are listed and whose
 * names fit a COM pattern, and only baud rates whose text appears in BaudrateList.
 */
using Ion.Tools.Results;
using static Manager.AppUtility.ApplicationSettings;
using Manager.Main.Communication;
using Manager.Util;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Connection.Serial;
using PhyInterface.StructureTranslator.Models.Constants;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.SdkAggregator;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Port = Common.SPorts.Port;

namespace Manager.Main.Communication
{
    public class SerialHelper : IConnectionHelper
    {
        /// <summary>
        /// A second cancellation source shared with the code that created this helper; it may be
        /// null, and IsInstrumentOnline checks it together with the per-call token.
        /// </summary>
        private CancellationTokenSource cancelTokenSource;

        public SerialHelper(CancellationTokenSource cts)
        {
            cancelTokenSource = cts;
        }

        public Result<InstrumentState> IsInstrumentOnline(IPhyConnection connection, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The background task fills this in, and it is read only after the spin wait ends.
            Result<PhyInterface.StructureTranslator.Models.InstStatusWithPrCode> dataRet = new Result<PhyInterface.StructureTranslator.Models.InstStatusWithPrCode>();

            // The factory is disposed when the method leaves this block, including on the early
            // returns and when an exception is rethrown.
            using (var sdk = new SdkInstrumentAggregatorFactory(connection, true))
            {
                try
                {
                    // Running process for wait state variable and proc cycling
                    var checkConnectionTask = Task.Factory.StartNew(() => { dataRet = sdk.IsInstrumentOnLineAndCompatible(); }, cancellationToken);

                    // Blocks the calling thread until the check finishes or either cancellation
                    // source fires. If cancellation ends the wait, dataRet holds whatever the task
                    // had stored by then.
                    SpinWait.SpinUntil(() => checkConnectionTask.IsCompleted || cancelTokenSource?.IsCancellationRequested == true || cancellationToken.IsCancellationRequested);

                    if (dataRet.IsFailed)
                    {
                        // The SDK's own error detail is dropped; callers only see the generic
                        // not-able-to-connect error with code -1.
                        return Result.Fail(new Error(Messages.NotAbleToConnect, -1));
                    }
                    // Success carries the SDK-reported state, such as Online or NotCompatible;
                    // callers decide what counts as connected.
                    return Result.Ok(dataRet.Value.InstState);
                }
                catch (OperationCanceledException)
                {
                    MLogger.WriteTrace("SerialHelper.IsInstrumentOnline: Cancellation requested");
                    return Result.Fail(new Error(Messages.DownloadCanceled, -1));
                }
                catch (Exception ex)
                {
                    MLogger.WriteTrace("SerialHelper.IsInstrumentOnline: " + ex.Message);
                    // Rethrows the original exception after logging, so TryConnect's per-port
                    // handler can log it and continue the scan.
                    throw;
                }
            }
        }

        public Result<InstrumentState> IsInstrumentOnline(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Probes whatever port and speed are saved in the settings, with LoadConnection's
            // fallbacks applied.
            IPhyConnection connection = LoadConnection();
            return IsInstrumentOnline(connection, cancellationToken);
        }

        private List<Port> GetComPorts()
        {
            return global::Common.SPorts.AvailablePorts;
        }

        private List<int> GetAvailableBaudRates()
        {
            // The order here does not matter, because TryConnect sorts these rates in descending
            // order before scanning.
            return new List<int> { 9600, 57600, 115200 };
        }

        /// <summary>
        /// Establish connection with current instrument.
        /// </summary>
        /// <param name="save">When connection is success save all connection parameters to configuration file</param>
        /// <returns>Instrument state after success connection</returns>
        public Result<InstrumentState> TryConnect(bool save = false, CancellationToken cancellationToken = default(CancellationToken))
        {
            var ports = GetComPorts();
            var con = LoadConnection() as SerialPhyConnection;
            // If the saved port is no longer listed, this failure stands and the scan below runs.
            Result<InstrumentState> result = Result.Fail(new Error(Messages.NotAbleToConnect, -1));
            try
            {
                // The saved connection is probed only if its port still appears in the available
                // list.
                if (ports.Any(x => x.Name == con.Name))
                {
                    result = IsInstrumentOnline(con, cancellationToken);
                }

                // A saved connection that answers Online is returned without scanning and without
                // saving the settings again.
                if (result.IsSuccess && result.Value == InstrumentState.Online)
                    return result;
                // Success with any state other than Online or NotCompatible falls through to the
                // full scan, just like a failure does.
                if (result.IsSuccess && result.Value == InstrumentState.NotCompatible)
                    return Result.Fail(new Error.InstrumentNotCompatible());

                // Better to sort from highest to lowest, otherwise prolificUSB cable doesn't respond
                // source http://www.hobbytronics.co.uk/prolific-pl2303-driver-flaw
                foreach (int speed in GetAvailableBaudRates().OrderByDescending(x => x))
                {
                    // Ports whose description contains the excluded marker are skipped. The names
                    // sort as strings, so COM9, COM3, COM10 and COM1 are tried in that order.
                    var portsSorted = ports.Where(com => !com.Description.Contains("com0com")).OrderByDescending(p => p.Name);
                    foreach (var port in portsSorted)
                    {
                        // Cancellation is checked before each probe. With 3 rates and 2 ports,
                        // that allows up to 6 probes after the initial one.
                        if (cancellationToken.IsCancellationRequested)
                            return Result.Fail(new Error(Messages.DownloadCanceled, -1));
                        // The same connection object is changed in place, so the saved or returned
                        // values are those of the probe that succeeded.
                        con.Speed = speed;
                        con.Name = port.Name;
                        try
                        {
                            MLogger.WriteTrace($"{speed}  {con.Name}");
                            result = IsInstrumentOnline(con, cancellationToken);
                            if (result.IsSuccess)
                            {
                                if (result.Value == InstrumentState.Online)
                                {
                                    // Settings are written only for an Online result: first the
                                    // port and baud rate in memory, then a call that persists
                                    // them.
                                    if (save)
                                    {
                                        SaveConnection(con);
                                        CommunicationHelper.SaveSettings();
                                    }
                                    return result;
                                }
                                else if (result.Value == InstrumentState.NotCompatible)
                                {
                                    // A NotCompatible answer ends the scan at once instead of
                                    // trying the remaining ports and rates.
                                    return Result.Fail(new Error.InstrumentNotCompatible());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed probe is logged, and the scan continues with the next port.
                            MLogger.WriteError(ex.Message, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MLogger.WriteTrace(ex.Message);
                // Only exceptions raised outside the per-port handler reach this point, such as
                // one from the initial probe; they are logged and rethrown.
                throw;
            }

            // If no port answered Online or NotCompatible, this is the last probe's result, which
            // may be a failure or another state.
            return result;
        }

        public Result<InstrumentState> TryConnect(IPhyConnection connection, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The connection needs both a listed, COM-patterned port name and a speed found in
            // BaudrateList.
            if (!IsValid(connection))
            {
                return Result.Fail(new Error(Messages.NotAbleToConnect, -1));
            }

            return IsInstrumentOnline(connection, cancellationToken);
        }

        public bool IsValid(IPhyConnection connection)
        {
            var con = connection as SerialPhyConnection;
            return IsBaudRateValid(con.Speed) && IsComPortValid(con.Name);
        }

        public Port GetLastUsedComPort()
        {
            string lastUsed = ApplicationSettingsPoco.LastUsedComPort;
            // Falls back to the first available port when the saved name is no longer listed; the
            // result is null when no ports exist.
            return global::Common.SPorts.AvailablePorts.FirstOrDefault(x => x.Name.Equals(lastUsed)) ?? global::Common.SPorts.AvailablePorts.FirstOrDefault();
        }

        public string GetLastUsedBaudRate()
        {
            return ApplicationSettingsPoco.LastUsedBaudRate;
        }

        private void SaveConnection(SerialPhyConnection connection)
        {
            var port = global::Common.SPorts.AvailablePorts.FirstOrDefault(p => p.Name == connection.Name);
            // The port name is stored only if the port is still listed.
            if (port != null) { SaveLastUsedComPort(port); }
            // The text of connection.ToString() is stored as the baud-rate setting. LoadConnection
            // reuses it only if IsBaudRateValid accepts that text.
            SaveLastUsedBaudRate(connection.ToString());
        }

        /// <summary>
        /// Saves connection instance state to settings file, eg. after user changes current connection
        /// </summary>
        public void SaveLastUsedComPort(Port comPort)
        {
            ApplicationSettingsPoco.LastUsedComPort = comPort.Name;
            // Also records whether the port is Bluetooth, next to its name.
            ApplicationSettingsPoco.IsBluetooth = comPort.IsBluetooth;
        }

        public void SaveLastUsedBaudRate(string baudRate)
        {
            ApplicationSettingsPoco.LastUsedBaudRate = baudRate;
        }

        public IPhyConnection LoadConnection()
        {
            var comPort = GetLastUsedComPort();
            var baudRate = GetLastUsedBaudRate();
            return new SerialPhyConnection
            {
                Name = comPort != null && IsComPortValid(comPort) ? comPort.Name : "COM1",
                Speed = ParseBaudRate(baudRate != null && IsBaudRateValid(baudRate) ? baudRate : "Auto"),
                IsBlueToothConnection = comPort?.IsBluetooth ?? false
            };
        }

        public SerialPhyConnection FindCompatibleConnection(int speed, int? btLag)
        {
            // Port names come from MSerialPorts rather than the listed ports, and they are not
            // validated. The first port that answers Online is returned, and null is returned if
            // none does.
            var ports = MSerialPorts.GetSerialPortNames();
            var con = LoadConnection() as SerialPhyConnection;
            // Only the name changes between probes, so every port is tried at the given speed.
            con.Speed = speed;
            foreach (var port in ports)
            {
                con.Name = port;
                using (var sdk = new SdkInstrumentAggregatorFactory(con, true))
                {
                    if (sdk.IsInstrumentOnLineAndCompatible().Value.InstState == InstrumentState.Online)
                    {
                        return con;
                    }
                }
            }
            return null;
        }

        public bool IsComPortValid(string name)
        {
            var port = global::Common.SPorts.AvailablePorts.FirstOrDefault(p => p.Name == name);
            // The name must belong to a listed port, and that port's name must also match the COM
            // pattern.
            return port != null && IsComPortValid(port);
        }

        public bool IsComPortValid(Port comPort)
        {
            var reg = new Regex(@"COM([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])");
            var name = comPort.Name;
            // The name is upper-cased and trimmed before matching, so " com3 " is accepted.
            return reg.Match(name.ToUpperInvariant().Trim()).Success;
        }

        public bool ComPortsAvailable()
        {
            // True when at least one port is listed.
            return global::Common.SPorts.AvailablePorts.Count > 0;
        }

        public bool IsBaudRateValid(int speed)
        {
            // The number is converted to text, so 115200 is compared as "115200" against the
            // captions.
            return IsBaudRateValid(speed.ToString());
        }

        public bool IsBaudRateValid(string baudRate)
        {
            // Compares against the Name of each entry in a freshly built BaudrateList.
            return new BaudrateList().Any(caption => caption.Name == baudRate);
        }

        public int ParseBaudRate(string value)
        {
            // The TryParse result is ignored, so "9600" gives 9600 while "auto" or "0" leaves baud
            // at 0.
            int.TryParse(value.ToLowerInvariant().Trim(), out int baud);
            if (baud == 0)
            {
                // Zero, whether from a parse failure or from "0", becomes 115200.
                baud = 115200;
            }
            return baud;
        }
    }
}
