/*
 * Gives one window onto the instrument on the saved connection. Each button builds a step sequence
 * and passes it to Run, which shows it in CommunicationDialog. When a StepSequence brings back
 * instrument data, Run replaces Model, which refreshes the instrument label and raises
 * ModelChanged. After reads, uploads and deletes, ListStoredItems opens a fresh aggregator on the
 * saved connection to refill the project and autotest lists. The host sets ShowAutotests,
 * OpenAutotestForm and OpenProject, and ShowAutotests must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonControls.ExtendedControls;
using DevExpress.XtraEditors;
using Ion.Sdk.Delta;
using Manager.AppUtility;
using Manager.Database.GUIDataHelper;
using Manager.Forms;
using Manager.Main.Communication;
using Manager.Main.Updating;
using Manager.Util;
using Manager.WindowsComponents;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.Models.StorageBlocks;
using PhyInterface.StructureTranslator.SdkAggregator;

namespace Manager.Communication
{
    /// <summary>
    /// The connection to the instrument (serial or ethernet, as last saved): reads the instrument and shows it with
    /// its autotests, and runs the transfers (projects, autotests, logs, delta autotest groups)
    /// through the communication dialog.
    /// </summary>
    public partial class ConnectForm : XtraForm
    {
        /// <summary>
        /// File dialog filters in "description|pattern" form.
        /// </summary>
        private const string ProjectFilter = "Project files (*" + Constants.ZIP_FILE_EXTENSION + ")|*" + Constants.ZIP_FILE_EXTENSION;
        private const string AutotestFilter = "Autotest files (*" + Constants.AUTOTEST_ZIP_FILE_EXTENSION + ")|*" + Constants.AUTOTEST_ZIP_FILE_EXTENSION;
        private const string DeltaFilter = "Delta autotest groups (*.json)|*.json";

        /// <summary>
        /// Null until a sequence returns instrument data.
        /// </summary>
        private InstrumentData model;

        public ConnectForm()
        {
            InitializeComponent();
            // Handlers are wired here, but connection and autotest visibility are shown on Load,
            // after the host has set its properties.
            buttonRead.Click += (sender, e) => ReadInstrument();
            buttonInstrumentInfo.Click += (sender, e) => ShowInstrumentInfo();
            buttonDownloadProject.Click += (sender, e) => DownloadProject();
            buttonUploadProject.Click += (sender, e) => UploadProjects();
            buttonUploadAutotests.Click += (sender, e) => UploadAutotests();
            buttonDeleteAutotests.Click += (sender, e) => DeleteAutotests();
            buttonDownloadAutotest.Click += (sender, e) => DownloadAutotest();
            // Downloading logs needs no input, so its sequence goes straight to Run.
            buttonDownloadLogs.Click += (sender, e) => Run(new DownloadLogsSequence());
            buttonDownloadDelta.Click += (sender, e) => DownloadDeltaGroup();
            buttonUploadDelta.Click += (sender, e) => UploadDeltaGroup();
            Load += (sender, e) => ShowConnection();
        }

        /// <summary>
        /// Raised on every Model assignment, including null.
        /// </summary>
        public event EventHandler<ModelChangedEventArgs> ModelChanged;

        /// <summary>
        /// Shows the autotests stored on the instrument.
        /// </summary>
        public bool ShowAutotests { get; set; }

        /// <summary>
        /// Opens a file in the autotest editor.
        /// </summary>
        public Func<object, int> OpenAutotestForm { get; set; }

        /// <summary>
        /// Shows a downloaded project.
        /// </summary>
        public Action<ListTreeViewData> OpenProject { get; set; }

        /// <summary>
        /// The setter stores the value, repaints and then notifies, so subscribers see the label
        /// already updated.
        /// </summary>
        public InstrumentData Model
        {
            get => model;
            set
            {
                model = value;
                ShowModel();
                // Passes null when the model or its Data is null.
                ModelChanged?.Invoke(this, new ModelChangedEventArgs(value?.Data));
            }
        }

        private void ShowConnection()
        {
            var settings = ApplicationSettings.ApplicationSettingsPoco;
            // Any connection type other than Ethernet is shown with the saved COM port.
            labelConnection.Text = CommunicationHelper.LastConnection == ConnectionType.Ethernet
                ? "Ethernet: " + settings.LastUsedEthernetAddress + ":" + settings.LastUsedEthernetPort
                : "Serial: " + settings.LastUsedComPort;
            // Read only here, so later changes to ShowAutotests are not applied.
            groupAutotests.Visible = ShowAutotests;
            ShowModel();
        }

        private void ShowModel()
        {
            // A null model and a model with null Data both disable the info button, and that
            // guards ShowInstrumentInfo against a null model.
            StructureInstrument data = model?.Data;
            labelInstrument.Text = data == null ? "No instrument read." : string.Join(Environment.NewLine,
                "Model: " + data.MiName, "Serial number: " + data.SerialNumber, "Firmware: " + data.SwVersion, "Profile: " + data.ProfileCode);
            buttonInstrumentInfo.Enabled = data != null;
        }

        /// <summary>
        /// Returns true only when the dialog closed with OK. The model is still replaced after a
        /// failed or cancelled run whenever the sequence holds instrument data.
        /// </summary>
        private bool Run(IStepSequence sequence)
        {
            using (var dialog = new CommunicationDialog(sequence))
            {
                bool finished = dialog.ShowDialog(this) == DialogResult.OK;
                if (sequence is StepSequence stepSequence && stepSequence.InstrumentData != null)
                {
                    Model = new InstrumentData(stepSequence.InstrumentData);
                }

                return finished;
            }
        }

        private void ReadInstrument()
        {
            var sequence = new ReadInstrumentDataSequence(ResourceDealer.Properties.Resources.ReadInstrumentInfo);
            // The read starts a firmware check that ends after it: a newer firmware it finds is announced then.
            sequence.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(StepSequence.FoundUpdate) && sequence.FoundUpdate != null)
                {
                    BeginInvoke(new Action(() => new FwUpdateAlertControl().Show(this, new FwUpdateInfo(sequence.InstrumentData, sequence.FoundUpdate))));
                }
            };
            // Stored items are listed only after a successful read.
            if (Run(sequence))
            {
                ListStoredItems();
            }
        }

        private void ShowInstrumentInfo()
        {
            using (var form = new InstrumentInfoForm(model.Data))
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The projects and (when shown) the autotest files stored on the instrument.
        /// </summary>
        private void ListStoredItems()
        {
            // Each listing opens a new aggregator on the saved connection and disposes it
            // afterwards.
            using (var aggregator = new SdkInstrumentAggregatorFactory(CommunicationHelper.GetConnectionHelper().LoadConnection()))
            {
                Fill(listProjects, aggregator.GetProjectsAndBackupFilesFromInstrument());
                if (ShowAutotests)
                {
                    Fill(listAutotests, aggregator.GetFilesAndFoldersFromInstruments(@".\Autotests"));
                }
            }
        }

        /// <summary>
        /// Clears the list first, so a failed query leaves it empty and shows the failure in a
        /// message box.
        /// </summary>
        private static void Fill(ListView list, Ion.Tools.Results.Result<List<GeneralStorageBlock>> blocks)
        {
            list.Items.Clear();
            if (blocks.IsFailed)
            {
                Prompt.ShowMessageBox(blocks);
                return;
            }

            foreach (GeneralStorageBlock block in blocks.Value)
            {
                // The Tag keeps the block for the delete and download actions.
                list.Items.Add(new ListViewItem(block.Name) { Tag = block });
            }
        }

        private void DownloadProject()
        {
            var sequence = new DownloadSequence();
            if (Run(sequence))
            {
                // The downloaded project is handed to the host only on success.
                OpenProject?.Invoke(sequence.DatasourceTV);
            }
        }

        private void UploadProjects()
        {
            // A cancelled file dialog yields an empty array, so nothing runs.
            string[] files = PickFiles(ProjectFilter);
            if (files.Length > 0)
            {
                Run(new ProjectsUploadSequence(files.Select(a => new ProjectFile(a))));
                // The lists are refreshed whatever the sequence's result.
                ListStoredItems();
            }
        }

        private void UploadAutotests()
        {
            string[] files = PickFiles(AutotestFilter);
            if (files.Length > 0)
            {
                Run(new MultipleUploadAutotestSequence(files.Select(a => new ProjectFile(a))));
                ListStoredItems();
            }
        }

        private void DeleteAutotests()
        {
            // Every selected row is wrapped, and the cast relies on the Tags that Fill set.
            List<StorageBlock> blocks = listAutotests.SelectedItems.Cast<ListViewItem>().Select(a => new StorageBlock((GeneralStorageBlock)a.Tag)).ToList();
            if (blocks.Count > 0)
            {
                Run(new DeleteAutotestsSequence(blocks));
                ListStoredItems();
            }
        }

        /// <summary>
        /// Copies the selected autotest file of the instrument to the temp folder and opens it in the autotest editor.
        /// </summary>
        private void DownloadAutotest()
        {
            // Uses only the first selected row; with no selection nothing happens.
            if (!(listAutotests.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.Tag is GeneralStorageBlock block))
            {
                return;
            }

            // Named after the instrument's file, inside the user's temp folder.
            var destination = new FileInfo(Path.Combine(Path.GetTempPath(), block.Name));
            using (var aggregator = new SdkInstrumentAggregatorFactory(CommunicationHelper.GetConnectionHelper().LoadConnection()))
            {
                Ion.Tools.Results.Result<FileInfo> result = aggregator.DownloadFile(block.FullName, destination);
                if (result.IsFailed)
                {
                    Prompt.ShowMessageBox(result);
                    return;
                }
            }

            // Reached only on a successful download, after the aggregator has been disposed.
            OpenAutotestForm?.Invoke(destination.FullName);
        }

        private void DownloadDeltaGroup()
        {
            using (var dialog = new SaveFileDialog { Filter = DeltaFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The chosen path goes to the sequence; cancelling the save dialog runs
                    // nothing.
                    Run(new DownloadMI3309AutoSequence(dialog.FileName));
                }
            }
        }

        private void UploadDeltaGroup()
        {
            // Single selection; a cancelled dialog gives an empty array, so FirstOrDefault returns
            // null.
            string file = PickFiles(DeltaFilter, false).FirstOrDefault();
            if (file == null)
                return;
            try
            {
                // The manipulator stays alive until the dialog closes. The two out values are
                // discarded.
                using (var json = new AutoTestJsonManipulator())
                {
                    Run(new UploadMI3309AutoSequence(json.LoadFromJson(file, out _, out _)));
                }
            }
            catch (Exception exception)
            {
                // An exception from loading the file or from the run is logged and shown with the
                // file name.
                MLogger.WriteError("Cannot read " + file, exception, true);
                Prompt.ShowMessageBoxError(Path.GetFileName(file) + ": " + exception.Message, this);
            }
        }

        private string[] PickFiles(string filter, bool multiselect = true)
        {
            using (var dialog = new OpenFileDialog { Filter = filter, Multiselect = multiselect })
            {
                // FileNames holds every selected path, or one when multiselect is false.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileNames : new string[0];
            }
        }
    }

    /// <summary>
    /// Carries the new instrument structure, which is null when the model is cleared or has no
    /// data.
    /// </summary>
    public class ModelChangedEventArgs : EventArgs
    {
        public ModelChangedEventArgs(StructureInstrument data)
        {
            Data = data;
        }

        public StructureInstrument Data { get; }
    }
}
