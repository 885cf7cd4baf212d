// Stand-in for the instrument behind the SDK facade (PhyInterface.StructureTranslator): a simulated instrument kept
// in the folder SimulatedInstrumentSettings.Folder/<connection>/ (the folders of the Ion.Sdk.Ici channel, so both
// channels see one instrument). <connection> is the serial port name (e.g. COM3) or "<host name>_<port>".
//   instrument.txt  one "Key=Value" a line: Model, SerialNumber, FirmwareVersion ("x.y.z:n"), HardwareVersion,
//                   ProfileCode, InstrumentDbId, IppSupported (false for an old-generation instrument), Licenses
//                   (comma-separated keys the instrument holds), OpenedProject (name of the project open on it)
//   Projects/       the stored projects, one .padfx file each
//   Autotests/      the stored autotests, one file (or folder) each
//   Logs/           the instrument's log files
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ion.Sdk.Ici;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Connection.Ethernet;
using PhyInterface.StructureTranslator.Models.Connection.Serial;
using PhyInterface.StructureTranslator.Models.StorageBlocks;

namespace PhyInterface.StructureTranslator.SdkAggregator
{
    internal class SimulatedInstrument
    {
        internal const string InstrumentFile = "instrument.txt";
        internal const string ProjectsFolder = "Projects";
        internal const string AutotestsFolder = "Autotests";
        internal const string LogsFolder = "Logs";
        internal const string ProjectExtension = ".padfx";

        private readonly string connectionName;

        public SimulatedInstrument(IPhyConnection connection)
        {
            switch (connection)
            {
                case SerialPhyConnection serial:
                    connectionName = serial.Name;
                    break;
                case EthernetPhyConnection ethernet:
                    connectionName = ethernet.HostName + "_" + ethernet.Port;
                    break;
                default:
                    throw new ArgumentException("Unknown connection.", nameof(connection));
            }
        }

        public string Folder => Path.Combine(SimulatedInstrumentSettings.Folder, connectionName);

        /// <summary>
        /// An instrument answers on the connection when its folder holds instrument.txt.
        /// </summary>
        public bool Answers => !string.IsNullOrEmpty(connectionName) && File.Exists(Path.Combine(Folder, InstrumentFile));

        /// <summary>
        /// Fails the operation the way a transfer fails when nothing answers.
        /// </summary>
        public void Open()
        {
            if (!Answers)
            {
                throw new IOException("No instrument answers on " + connectionName + ".");
            }
        }

        public StructureInstrument ReadInstrument()
        {
            Dictionary<string, string> values = ReadValues();
            int.TryParse(Value(values, "InstrumentDbId"), out int instrumentDbId);
            return new StructureInstrument
            {
                MiName = Value(values, "Model"),
                SerialNumber = Value(values, "SerialNumber"),
                SwVersion = Value(values, "FirmwareVersion"),
                HwVersion = Value(values, "HardwareVersion"),
                ProfileCode = Value(values, "ProfileCode"),
                InstrumentDbId = instrumentDbId,
                IppSupported = !string.Equals(Value(values, "IppSupported"), "false", StringComparison.OrdinalIgnoreCase),
                Licenses = SplitLicenses(Value(values, "Licenses")).Select(key => new StructureLicense { Value = key }).ToList()
            };
        }

        public string SerialNumber => Value(ReadValues(), "SerialNumber");

        public void AddLicense(string key)
        {
            List<string> licenses = SplitLicenses(Value(ReadValues(), "Licenses"));
            if (!licenses.Contains(key))
            {
                licenses.Add(key);
                WriteValue("Licenses", string.Join(",", licenses));
            }
        }

        public List<GeneralStorageBlock> ReadProjects()
        {
            string opened = Value(ReadValues(), "OpenedProject");
            string folder = Path.Combine(Folder, ProjectsFolder);
            if (!Directory.Exists(folder))
            {
                return new List<GeneralStorageBlock>();
            }

            return Directory.GetFiles(folder, "*" + ProjectExtension)
                .OrderBy(path => path, StringComparer.OrdinalIgnoreCase)
                .Select(path =>
                {
                    string name = Path.GetFileNameWithoutExtension(path);
                    return (GeneralStorageBlock)new ProjectStorageBlock(name)
                    {
                        FullName = InstrumentPath(ProjectsFolder, Path.GetFileName(path)),
                        IsOpened = name == opened
                    };
                })
                .ToList();
        }

        public string ProjectFile(string name)
        {
            return Path.Combine(Folder, ProjectsFolder, name + ProjectExtension);
        }

        /// <summary>
        /// Files and folders in a folder of the instrument; none when the folder is not there.
        /// </summary>
        public List<GeneralStorageBlock> ReadFilesAndFolders(string instrumentPath)
        {
            string folder = LocalPath(instrumentPath);
            if (!Directory.Exists(folder))
            {
                return new List<GeneralStorageBlock>();
            }

            return Directory.GetFileSystemEntries(folder)
                .OrderBy(path => path, StringComparer.OrdinalIgnoreCase)
                .Select(path => new GeneralStorageBlock
                {
                    Name = Path.GetFileName(path),
                    FullName = instrumentPath.TrimEnd('\\', '/') + "\\" + Path.GetFileName(path)
                })
                .ToList();
        }

        /// <summary>
        /// Maps a path on the instrument (".\Autotests\Test.atmpx", backslashes, relative to the instrument's root) to the
        /// file in the instrument's folder. A path outside the instrument is refused.
        /// </summary>
        public string LocalPath(string instrumentPath)
        {
            string relative = (instrumentPath ?? string.Empty).Replace('\\', '/').TrimStart('/');
            if (relative.StartsWith("./", StringComparison.Ordinal))
            {
                relative = relative.Substring(2);
            }

            string root = Path.GetFullPath(Folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string local = Path.GetFullPath(Path.Combine(root, relative.Replace('/', Path.DirectorySeparatorChar)));
            if (!local.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                throw new ArgumentException("No such path on the instrument: " + instrumentPath);
            }

            return local;
        }

        private static string InstrumentPath(string folder, string name)
        {
            return ".\\" + folder + "\\" + name;
        }

        private static List<string> SplitLicenses(string licenses)
        {
            return (licenses ?? string.Empty)
                .Split(',')
                .Select(key => key.Trim())
                .Where(key => key.Length > 0)
                .ToList();
        }

        private static string Value(Dictionary<string, string> values, string key)
        {
            return values.TryGetValue(key, out string value) ? value : null;
        }

        private Dictionary<string, string> ReadValues()
        {
            var values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(Path.Combine(Folder, InstrumentFile)))
            {
                int separator = line.IndexOf('=');
                if (separator > 0)
                {
                    values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                }
            }

            return values;
        }

        /// <summary>
        /// Replaces the line of the key in instrument.txt (or adds one), leaving the other lines as they are.
        /// </summary>
        private void WriteValue(string key, string value)
        {
            string path = Path.Combine(Folder, InstrumentFile);
            List<string> lines = File.ReadAllLines(path).ToList();
            int index = lines.FindIndex(line => line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == key);
            if (index < 0)
            {
                lines.Add(key + "=" + value);
            }
            else
            {
                lines[index] = key + "=" + value;
            }

            File.WriteAllLines(path, lines);
        }
    }
}
