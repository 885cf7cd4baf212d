using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AutoSequenceEditor;
using CommonControls.Helper;
using DevExpress.XtraEditors;
using Ion.Tools.Results;
using Manager.AppUtility;
using Manager.AppUtility.InstrumentFilter;
using Manager.Communication;
using Manager.Database.Autotests;
using Manager.Database.GUIDataHelper;
using Manager.DevHelper.Helper.InstrumentFilter;
using Manager.Main.Communication;
using Manager.Util;
using Manager.Util.UndoRedo;
using Manager.WindowsComponents;
using PhyInterface.StructureTranslator.Models;
using ResourceDealer.Properties;

namespace Manager.Autotests
{
    /// <summary>
    /// The document of one autotest template (.atmpx): its autotest's steps in the step grid, the header, save and
    /// save as, undo and redo.
    /// </summary>
    public class AutotestForm : XtraForm
    {
        private readonly AutotestTemplate autotestTemplate;
        private readonly DataStorageType storageType;
        private readonly CloudFileInformation cloudFileInformation;
        private readonly UserActionManager userActionManager = new UserActionManager(512);
        private bool isNew;
        private ATView aTView;
        private ToolStrip toolStrip;

        /// <param name="name">The name of a new template, else the path of the file to open.</param>
        public AutotestForm(string name, DataStorageType storageType, CloudFileInformation cloudFileInformation, bool isNew, bool readOnly)
        {
            this.storageType = storageType;
            this.cloudFileInformation = cloudFileInformation;
            this.isNew = isNew;
            try
            {
                if (isNew)
                {
                    autotestTemplate = new AutotestTemplate(Constants.AutotestChildRegion) { Name = name };
                    autotestTemplate.AutotestItems.Add(Autotest.CreateNew(autotestTemplate, name));
                }
                else
                {
                    autotestTemplate = new AutotestTemplate(name);
                    if (autotestTemplate.AutotestItems.Count == 0)
                        autotestTemplate.AutotestItems.Add(Autotest.CreateNew(autotestTemplate, Path.GetFileNameWithoutExtension(name)));
                }
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Can not open autotest file (" + name + ").", ex);
                Prompt.ShowMessageBoxError(Messages.ErrorOccured);
                Dispose();
                return;
            }

            autotestTemplate.CloudFileInfo = cloudFileInformation;
            foreach (Autotest autotest in autotestTemplate.AutotestItems)
                autotest.Readonly = readOnly;
            InitializeComponent();
            aTView.ShowAutotest(autotestTemplate.AutotestItems[0]);
            DisplayedInstrument = Constants.CurrentInstrument;
            aTView.ReloadMeasurementsAndInspections(DisplayedInstrument);
            Text = isNew ? name : Path.GetFileNameWithoutExtension(name);
        }

        /// <summary>
        /// The instrument and profile whose measurements and inspections the step grid offers.
        /// </summary>
        public FullInstrumentProfile DisplayedInstrument { get; private set; }

        public AutotestTemplate GetAutotestTemplate() => autotestTemplate;

        public void SetInstrumentFilter(FullInstrumentProfile profile)
        {
            DisplayedInstrument = profile;
            aTView.ReloadMeasurementsAndInspections(profile);
        }

        /// <summary>
        /// The connected instrument's profile in the template's region becomes the filter; the callback gets it.
        /// </summary>
        public Result TryApplyInstrumentFilter(StructureInstrument instrumentData, Action<FullInstrumentProfile> applied)
        {
            Result<FullInstrumentProfile> result = InstrumentHelper.TryGetInstrumentFromNameAndProfile(instrumentData.MiName, instrumentData.ProfileCode, autotestTemplate.Header.DatabaseRegion);
            if (result.IsFailed)
                return Result.Fail(result.Errors[0]);
            SetInstrumentFilter(result.Value);
            applied?.Invoke(result.Value);
            return Result.Ok();
        }

        /// <summary>
        /// Saves to the template's file; a new template asks for one first. A cloud document is then written back
        /// to its cloud file.
        /// </summary>
        public bool Save()
        {
            if (isNew)
                return SaveAs();
            autotestTemplate.Save(autotestTemplate.FileArchiveInfo.FileInfo.FullName);
            if (storageType == DataStorageType.Cloud)
                _ = SaveToCloud();
            return true;
        }

        /// <summary>
        /// Puts the saved local copy back into the cloud file it was opened from (through the cache).
        /// </summary>
        private async Task<bool> SaveToCloud()
        {
            Result<bool> result = await new CloudCommunication().SaveToCloud(cloudFileInformation, autotestTemplate.FileArchiveInfo.FileInfo);
            if (result.IsFailed)
                Prompt.ShowMessageBoxError(Messages.SavingError + Environment.NewLine + string.Join(Environment.NewLine, result.Errors.Select(error => error.Message)), this);
            return result.IsSuccess;
        }

        public bool SaveAs()
        {
            using (var dialog = new SaveFileDialog { Filter = "Autotest files (*" + Constants.AUTOTEST_ZIP_FILE_EXTENSION + ")|*" + Constants.AUTOTEST_ZIP_FILE_EXTENSION, FileName = Text + Constants.AUTOTEST_ZIP_FILE_EXTENSION })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                autotestTemplate.Save(dialog.FileName);
            }
            isNew = false;
            Text = Path.GetFileNameWithoutExtension(autotestTemplate.FileArchiveInfo.FileInfo.FullName);
            return true;
        }

        /// <summary>
        /// Saves the template, then uploads its file to the connected instrument.
        /// </summary>
        private void Upload()
        {
            if (!Save())
                return;
            using (var communicationDialog = new CommunicationDialog(new UploadAutotestSequence(autotestTemplate)))
                communicationDialog.ShowDialog(this);
        }

        private void EditHeader()
        {
            using (var headerForm = new AutotestHeaderForm(aTView.FocusedAutotest))
            {
                new HeaderFormHelper(aTView, autotestTemplate, headerForm);
                headerForm.ShowDialog(this);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || !autotestTemplate.Modified)
                return;
            DialogResult answer = MessageBox.Show(this, Messages.WantToSaveChanges, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            e.Cancel = answer == DialogResult.Cancel || answer == DialogResult.Yes && !Save();
        }

        private void InitializeComponent()
        {
            aTView = new ATView(autotestTemplate, userActionManager) { Name = "aTView", Dock = DockStyle.Fill };
            toolStrip = new ToolStrip { Name = "toolStrip" };
            toolStrip.Items.Add(new ToolStripButton("Save", null, (sender, e) => Save()) { Name = "bbiSave" });
            toolStrip.Items.Add(new ToolStripButton("Save as", null, (sender, e) => SaveAs()) { Name = "bbiSaveAs" });
            toolStrip.Items.Add(new ToolStripButton("Upload", null, (sender, e) => Upload()) { Name = "bbiUpload" });
            toolStrip.Items.Add(new ToolStripButton("Header", null, (sender, e) => EditHeader()) { Name = "bbiHeader" });
            toolStrip.Items.Add(new ToolStripButton("Undo", null, (sender, e) => userActionManager.Undo()) { Name = "bbiUndo" });
            toolStrip.Items.Add(new ToolStripButton("Redo", null, (sender, e) => userActionManager.Redo()) { Name = "bbiRedo" });
            SuspendLayout();
            Controls.Add(aTView);
            Controls.Add(toolStrip);
            Name = "AutotestForm";
            ClientSize = new System.Drawing.Size(900, 640);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
