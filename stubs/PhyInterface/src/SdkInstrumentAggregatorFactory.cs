// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.SdkAggregator.SdkInstrumentAggregatorFactory: the
// facade through which the manager reads an instrument and moves projects, autotests, logs and licence keys. It
// answers from the simulated instrument of the connection (see SimulatedInstrument).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using Ion.Tools.Results;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.Models.StorageBlocks;

namespace PhyInterface.StructureTranslator.SdkAggregator
{
    public delegate void ActionStateEventHandler(FactoryEnumActions action, ActionStateEnum state);

    public delegate void ProgressUpdateEventHandler(long current, long total);

    public class SdkInstrumentAggregatorFactory : IDisposable
    {
        private const int TransferBlockSize = 64 * 1024;

        private readonly SimulatedInstrument instrument;

        /// <param name="saveContext">Keep the session with the instrument between calls; the simulated instrument
        /// needs no session, so it changes nothing here.</param>
        public SdkInstrumentAggregatorFactory(IPhyConnection connection, bool saveContext = false)
        {
            instrument = new SimulatedInstrument(connection);
        }

        /// <summary>
        /// A transfer started or completed.
        /// </summary>
        public event ActionStateEventHandler ActionStateEvent;

        /// <summary>
        /// Progress of the running transfer: done so far of the total (bytes, or files).
        /// </summary>
        public event ProgressUpdateEventHandler ProgressUpdateEvent;

        /// <summary>
        /// Idle when an instrument answers on the connection, NotResponding when none does. Whether the instrument's
        /// profile is one the definitions know is left to the caller (GetConnectedInstrument gives the profile code).
        /// </summary>
        public Result<InstStatusWithPrCode> IsInstrumentOnLineAndCompatible()
        {
            return Run(() => new InstStatusWithPrCode
            {
                InstState = instrument.Answers ? InstrumentState.Idle : InstrumentState.NotResponding
            });
        }

        public Result<StructureInstrument> GetConnectedInstrument()
        {
            return Run(() =>
            {
                instrument.Open();
                return instrument.ReadInstrument();
            });
        }

        /// <summary>
        /// Adds the key to the instrument's licence keys.
        /// </summary>
        public Result InstallLicense(string key)
        {
            return Run(() =>
            {
                instrument.Open();
                instrument.AddLicense(key);
                return true;
            });
        }

        /// <summary>
        /// The projects stored on the instrument (ProjectStorageBlock), the opened one marked.
        /// </summary>
        public Result<List<GeneralStorageBlock>> GetProjectsAndBackupFilesFromInstrument()
        {
            return Run(() =>
            {
                instrument.Open();
                return instrument.ReadProjects();
            });
        }

        /// <summary>
        /// Files and folders in a folder of the instrument, given as a path on the instrument (".\Autotests").
        /// </summary>
        public Result<List<GeneralStorageBlock>> GetFilesAndFoldersFromInstruments(string path)
        {
            return Run(() =>
            {
                instrument.Open();
                return instrument.ReadFilesAndFolders(path);
            });
        }

        /// <summary>
        /// Copies the stored project to the given file. The language names the texts of the data the instrument
        /// gives; the simulated instrument stores its projects as finished files, so it does not change them.
        /// </summary>
        public Result<FileInfo> DownloadProject(int languageId, ProjectStorageBlock project, FileInfo destination)
        {
            return Run(() =>
            {
                instrument.Open();
                string source = instrument.ProjectFile(project.Name);
                if (!File.Exists(source))
                {
                    throw new FileNotFoundException("The instrument holds no project " + project.Name + ".", source);
                }

                Transfer(FactoryEnumActions.DownloadProject, source, destination.FullName);
                destination.Refresh();
                return destination;
            });
        }

        /// <summary>
        /// Copies a stored file of the instrument, given as a path on the instrument (".\Autotests\Test.atmpx"), to the
        /// given file.
        /// </summary>
        public Result<FileInfo> DownloadFile(string path, FileInfo destination)
        {
            return Run(() =>
            {
                instrument.Open();
                string source = instrument.LocalPath(path);
                if (!File.Exists(source))
                {
                    throw new FileNotFoundException("No such file on the instrument: " + path, source);
                }

                Transfer(FactoryEnumActions.DownloadFile, source, destination.FullName);
                destination.Refresh();
                return destination;
            });
        }

        /// <summary>
        /// Stores the project file on the instrument as Projects/&lt;file name&gt;.padfx (replacing one of that name).
        /// </summary>
        public Task<Result> UploadProjectAsync(FileInfo project)
        {
            return Task.Run(() => (Result)Run(() =>
            {
                instrument.Open();
                string target = Path.Combine(instrument.Folder, SimulatedInstrument.ProjectsFolder,
                    Path.GetFileNameWithoutExtension(project.Name) + SimulatedInstrument.ProjectExtension);
                Transfer(FactoryEnumActions.UploadProject, project.FullName, target);
                return true;
            }));
        }

        /// <summary>
        /// Stores the autotest file on the instrument in Autotests (replacing one of that name).
        /// </summary>
        public Task<Result> UploadAutoSequenceAsync(FileInfo autoSequence)
        {
            return Task.Run(() => (Result)Run(() =>
            {
                instrument.Open();
                string target = Path.Combine(instrument.Folder, SimulatedInstrument.AutotestsFolder, autoSequence.Name);
                Transfer(FactoryEnumActions.UploadAutoSequence, autoSequence.FullName, target);
                return true;
            }));
        }

        /// <summary>
        /// Deletes a folder of the instrument with its content (or a single stored file), given as a path on the
        /// instrument.
        /// </summary>
        public Result DeleteDirectoryAndContent(string path)
        {
            return Run(() =>
            {
                instrument.Open();
                string local = instrument.LocalPath(path);
                ActionStateEvent?.Invoke(FactoryEnumActions.DeleteDirectoryAndContent, ActionStateEnum.Started);
                if (Directory.Exists(local))
                {
                    Directory.Delete(local, true);
                }
                else if (File.Exists(local))
                {
                    File.Delete(local);
                }
                else
                {
                    throw new DirectoryNotFoundException("No such path on the instrument: " + path);
                }

                ProgressUpdateEvent?.Invoke(1, 1);
                ActionStateEvent?.Invoke(FactoryEnumActions.DeleteDirectoryAndContent, ActionStateEnum.Completed);
                return true;
            });
        }

        /// <summary>
        /// Packs the instrument's log files into a zip archive in the temp folder and gives its path; an empty path when
        /// the instrument holds no logs.
        /// </summary>
        public Result<string> DownloadLogs()
        {
            return Run(() =>
            {
                instrument.Open();
                string logsFolder = Path.Combine(instrument.Folder, SimulatedInstrument.LogsFolder);
                string[] logs = Directory.Exists(logsFolder)
                    ? Directory.GetFiles(logsFolder, "*", SearchOption.AllDirectories)
                    : new string[0];
                if (logs.Length == 0)
                {
                    return string.Empty;
                }

                string archive = Path.Combine(Path.GetTempPath(),
                    "Logs_" + instrument.SerialNumber + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip");
                if (File.Exists(archive))
                {
                    File.Delete(archive);
                }

                ActionStateEvent?.Invoke(FactoryEnumActions.DownloadLogs, ActionStateEnum.Started);
                using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
                {
                    for (int i = 0; i < logs.Length; i++)
                    {
                        string entryName = logs[i].Substring(logsFolder.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                        zip.CreateEntryFromFile(logs[i], entryName);
                        ProgressUpdateEvent?.Invoke(i + 1, logs.Length);
                    }
                }

                ActionStateEvent?.Invoke(FactoryEnumActions.DownloadLogs, ActionStateEnum.Completed);
                return archive;
            });
        }

        /// <summary>
        /// The simulated instrument keeps no port open.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Copies a file block by block, reporting the bytes done.
        /// </summary>
        private void Transfer(FactoryEnumActions action, string source, string target)
        {
            ActionStateEvent?.Invoke(action, ActionStateEnum.Started);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (FileStream input = File.OpenRead(source))
            using (FileStream output = File.Create(target))
            {
                long total = input.Length;
                long done = 0;
                var block = new byte[TransferBlockSize];
                int read;
                ProgressUpdateEvent?.Invoke(0, total);
                while ((read = input.Read(block, 0, block.Length)) > 0)
                {
                    output.Write(block, 0, read);
                    done += read;
                    ProgressUpdateEvent?.Invoke(done, total);
                }
            }

            ActionStateEvent?.Invoke(action, ActionStateEnum.Completed);
        }

        /// <summary>
        /// A failing operation gives a failed result carrying its exception, as a failed transfer does.
        /// </summary>
        private static Result<T> Run<T>(Func<T> operation)
        {
            try
            {
                return Result.Ok(operation());
            }
            catch (Exception exception)
            {
                return Result.Fail<T>(new Error(exception, -1));
            }
        }
    }
}
