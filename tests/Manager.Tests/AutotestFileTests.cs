/*
 * Drives the autotest editor's forms on a UI thread: a template is built through simulated grid,
 * drag and toolbar events, saved to a temporary file and opened again. The static constructor
 * loads setup, configuration, definitions and settings once, before any test runs. Raise feeds
 * input by calling protected Control event methods through reflection. Other tests cover the
 * header dialog refusing a blank name, a file named in parsed arguments, and an autotest
 * downloaded from a simulated instrument folder whose upload is reported as not licensed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Manager.AppUtility.InstrumentFilter;
using AutoSequenceEditor;
using Manager.Autotests;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility;
using Manager.Communication;
using Manager.Main.Communication;
using InterLayer.InterLayer;
using Manager.Database.Autotests;
using Manager.Database.DataSets;
using Manager.Database.GUIDataHelper;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// Autotest templates (.atmpx) as the autotest editor makes, saves and opens them.
    /// </summary>
    public class AutotestFileTests
    {
        /// <summary>
        /// Runs once before the first test of the class. The order matters: the configuration read
        /// from the base directory feeds the definitions, and settings load after them. The
        /// AutotestDataDisplay instance is created and dropped, so only what its constructor does
        /// is kept.
        /// </summary>
        static AutotestFileTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
            new AutotestDataDisplay();
        }

        /// <summary>
        /// Looks up the non-public instance method with that name that takes one parameter of e's
        /// runtime type, and invokes it on the control, e.g. "OnMouseDoubleClick" with a
        /// MouseEventArgs. If no method matches, GetMethod returns null and the Invoke call throws.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        [Fact]
        public void In_the_editor_a_measurement_step_and_a_flow_command_are_added_undone_redone_saved_and_opened_again()
        {
            // Set before the form is built, because it is a shared static that the instrument test
            // in this class replaces with an instrument's region.
            Constants.AutotestChildRegion = IntLayer.DbRegions.GetById(1000).ChildRegions.GetById(1001).GetSimpleRegion();
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Constants.AUTOTEST_ZIP_FILE_EXTENSION);
            UiThread.Run(() =>
            {
                var form = new AutotestForm("Sequence 1", DataStorageType.Local, null, true, false);
                form.Show();
                form.SetInstrumentFilter(new FullInstrumentProfile(IntLayer.Instruments.GetById(1), IntLayer.InstrumentProfiles.GetById(1)));
                Application.DoEvents();
                // A live reference into the form's template: the counts asserted below change only
                // because the editor edits this same object.
                Autotest autotest = form.GetAutotestTemplate().AutotestItems[0];

                // Double click on the first measurement of the profile (by name: Continuity) adds its step.
                var measurements = (DataGridView)form.Controls.Find("measurementsGridControl", true)[0];
                // DataGridView refuses a current cell in a hidden column, so the first visible
                // cell of row 0 is taken.
                measurements.CurrentCell = measurements.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Raise(measurements, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                // A new autotest has two steps, so the added step becomes the third and sits at
                // index 1, between them.
                Assert.Equal(3, autotest.Steps.Count);
                Assert.Equal(3, Assert.IsType<ATCMeasurement>(autotest.Steps[1].Commands[0]).Measurement.FunctionDefinition.Id);

                // A flow command dragged onto the step goes first in it.
                var steps = (DataGridView)form.Controls.Find("gridControl1", true)[0];
                var flowCommands = (DataGridView)form.Controls.Find("gridControl2", true)[0];
                var pause = (IATCommand)flowCommands.Rows[0].DataBoundItem;
                // Row 1 is the step just added. The drop point lies 10 pixels in and halfway down
                // the row, and is converted to screen coordinates because DragEventArgs carries
                // screen positions.
                Rectangle row = steps.GetRowDisplayRectangle(1, false);
                Point drop = steps.PointToScreen(new Point(row.X + 10, row.Y + row.Height / 2));
                // The data object holds an int array; 0 matches row 0 of the flow command grid,
                // which was read above as the dragged command.
                Raise(steps, "OnDragDrop", new DragEventArgs(new DataObject(new[] { 0 }), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(pause.Id, autotest.Steps[1].Commands[0].Id);
                Assert.Equal(3, autotest.Steps[1].Commands.Count);

                // The wheel over a step's commands scrolls the editor down, at most to its end.
                var commands = (DataGridView)steps.Controls.OfType<Panel>().Single().Controls[0];
                Raise(commands, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, -120));

                // Toolbar items are found by name. One undo after the drop and the scroll brings
                // the step count back to 2, and redo restores 3 before the template is saved.
                var toolStrip = (ToolStrip)form.Controls.Find("toolStrip", true)[0];
                toolStrip.Items["bbiUndo"].PerformClick();
                Assert.Equal(2, autotest.Steps.Count);
                toolStrip.Items["bbiRedo"].PerformClick();
                Assert.Equal(3, autotest.Steps.Count);

                form.GetAutotestTemplate().Save(path);
                form.Close();
                return 0;
            });

            // The reopened template is handed back from the UI thread, so the assertions run on
            // the test thread after the form is closed.
            AutotestTemplate opened = UiThread.Run(() =>
            {
                var form = new AutotestForm(path, DataStorageType.Local, null, false, false);
                form.Show();
                AutotestTemplate template = form.GetAutotestTemplate();
                form.Close();
                return template;
            });
            Autotest read = Assert.Single(opened.AutotestItems);
            Assert.Equal("Sequence 1", read.Name);
            Assert.Equal(3, read.Steps.Count);
            Assert.IsType<ATCFlowCommand>(read.Steps[1].Commands[0]);
            Assert.IsType<ATCMeasurement>(read.Steps[1].Commands[1]);
            Assert.IsType<ATCOperationAfterEndTest>(read.Steps[1].Commands[2]);
        }

        [Fact]
        public void An_empty_autotest_name_is_refused_with_its_message()
        {
            Autotest autotest = Autotest.CreateNew(new AutotestTemplate(new SimpleRegion(1000, 1)), "Sequence 1");
            // Both are written from the lambdas. shown stays null if no message box appears, and
            // accepted stays false unless OkButtonClicked fires.
            string shown = null;
            bool accepted = false;
            UiThread.Run(() =>
            {
                using (var form = new AutotestHeaderForm(autotest))
                {
                    form.OkButtonClicked += (sender, e) => accepted = true;
                    form.Controls.Find("textName", true).Single().Text = "  ";
                    // Registered before the click, because the message box appears while the click
                    // below is handled; the callback reads its text and the helper clicks its
                    // "buttonOK".
                    UiThread.ClickWhenShown("buttonOK", dialog => shown = dialog.Controls.Find("messageText", true).Single().Text);
                    Raise(form.Controls.Find("buttonOk", true).Single(), "OnClick", EventArgs.Empty);
                }

                return 0;
            });

            Assert.False(accepted);
            Assert.Equal("Enter the name of the autotest.", shown);
        }

        [Fact]
        public void An_autotest_file_named_on_the_command_line_opens_in_the_editor()
        {
            var template = new AutotestTemplate(new SimpleRegion(1000, 1));
            template.AutotestItems.Add(Autotest.CreateNew(template, "Sequence 1"));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Constants.AUTOTEST_ZIP_FILE_EXTENSION);
            template.Save(path);
            var arguments = InputArgumentsParser.Parse(new[] { "/nadstandard", path });
            string name = null;
            UiThread.Run(() =>
            {
                using (var mainForm = new MainForm())
                {
                    AutotestFormContainer container = mainForm.OpenAutotestEditor(arguments.FileName);
                    Application.DoEvents();
                    name = container.MdiChildren.OfType<AutotestForm>().Single().GetAutotestTemplate().AutotestItems.Single().Name;
                    container.Close();
                }

                return 0;
            });

            Assert.Equal("Sequence 1", name);
        }

        [Fact]
        public void An_autotest_downloaded_on_the_instrument_screen_opens_in_the_editor_and_its_upload_is_not_licensed_by_the_edition()
        {
            // These values match the simulated instrument folder name below, which is the address
            // and the port joined by an underscore.
            CommunicationHelper.LastConnection = ConnectionType.Ethernet;
            ApplicationSettings.ApplicationSettingsPoco.LastUsedEthernetAddress = "autotest-editor";
            ApplicationSettings.ApplicationSettingsPoco.LastUsedEthernetPort = 5335;
            string instrument = Path.Combine(Environment.GetEnvironmentVariable("ION_SIMULATED_INSTRUMENT_FOLDER") ?? Path.Combine(Path.GetTempPath(), "IonSimulatedInstruments"), "autotest-editor_5335");
            Directory.CreateDirectory(Path.Combine(instrument, "Autotests"));
            File.WriteAllLines(Path.Combine(instrument, "instrument.txt"), new[] { "Model=PvTester200", "SerialNumber=22110007", "FirmwareVersion=2.1.0:3", "ProfileCode=BACS" });
            Manager.DevHelper.Helper.InstrumentFilter.InstrumentHelper.InitializeInstrumentGroupManagerAsync().GetAwaiter().GetResult();
            var read = new ReadInstrumentDataSequence("Read");
            read.ExecuteAsync().GetAwaiter().GetResult();
            Constants.AutotestChildRegion = InterlayerUtils.GetInstrumentRegion(read.InstrumentData);
            var template = new AutotestTemplate(Constants.AutotestChildRegion);
            template.AutotestItems.Add(Autotest.CreateNew(template, "Stored"));
            template.Save(Path.Combine(instrument, "Autotests", "Stored" + Constants.AUTOTEST_ZIP_FILE_EXTENSION));
            AutotestTemplate downloaded = UiThread.Run(() =>
            {
                using (var mainForm = new MainForm())
                {
                    // The main window's instrument screen: list the instrument's autotests, download the first, close.
                    UiThread.ClickWhenShown("buttonDownloadAutotest", form =>
                    {
                        typeof(ConnectForm).GetMethod("ListStoredItems", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                        ((ListView)form.Controls.Find("listAutotests", true).Single()).Items[0].Selected = true;
                        form.BeginInvoke(new Action(form.Close));
                    });
                    typeof(MainForm).GetMethod("ShowConnect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mainForm, null);
                    var container = Application.OpenForms.OfType<AutotestFormContainer>().Single();
                    var editor = container.MdiChildren.OfType<AutotestForm>().Single();
                    Assert.True(editor.TryApplyInstrumentFilter(read.InstrumentData, null).IsSuccess);
                    Assert.Equal("PvTester200", editor.DisplayedInstrument.Instrument.Name);
                    var opened = editor.GetAutotestTemplate();
                    container.Close();
                    return opened;
                }
            });
            Assert.Equal("Stored", downloaded.AutotestItems.Single().Name);
            // The upload runs outside the UI thread, and at least one of its steps must finish as
            // not licensed. OfType keeps only the Manager.Main.Communication.Step items.
            var upload = new UploadAutotestSequence(downloaded);
            upload.ExecuteAsync().GetAwaiter().GetResult();
            Assert.Contains(StepState.FinishedNotLicensed, upload.Steps.OfType<Manager.Main.Communication.Step>().Select(a => a.StepState));
        }
    }
}
