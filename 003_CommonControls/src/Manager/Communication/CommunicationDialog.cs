/*
 * Runs one step sequence and mirrors it in the dialog. The constructor lists the sequence's
 * visible steps and subscribes to its events. The Shown handler then awaits ExecuteAsync, and the
 * event handlers update the step rows, the progress bar and the licence prompt as the run
 * proceeds. The shared Running flag decides whether the close button cancels the run or closes the
 * dialog. A successful run closes the dialog with OK, and any other outcome stays open with a
 * reason.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppUtility.Licenses;
using DevExpress.XtraEditors;
using Manager.Main.Communication;
using Manager.Util;
using Manager.WindowsComponents;
using PhyInterface.StructureTranslator.Models;

namespace Manager.Communication
{
    /// <summary>
    /// Runs a step sequence with the instrument: shows its steps with their states and the progress, asks what the
    /// sequence asks for, and closes with the sequence's result (OK when it finished successfully).
    /// </summary>
    public partial class CommunicationDialog : XtraForm
    {
        private readonly IStepSequence sequence;

        public CommunicationDialog(IStepSequence sequence)
        {
            this.sequence = sequence;
            InitializeComponent();
            // A null SequenceName keeps the caption set by the designer.
            Text = sequence.SequenceName ?? Text;
            // Only Step instances whose control type is not None get a row. The Tag keeps the step
            // so Sequence_StateChanged can find its row by reference, and the second column stays
            // empty until the step's first state change.
            foreach (Step step in sequence.Steps.OfType<Step>().Where(a => a.ControlType != StepControlType.None))
            {
                listSteps.Items.Add(new ListViewItem(new[] { step.Description, "" }) { Tag = step });
            }

            sequence.StateChanged += Sequence_StateChanged;
            sequence.Progress += Sequence_Progress;
            sequence.InfoNeeded += Sequence_InfoNeeded;
            Shown += CommunicationDialog_Shown;
            buttonClose.Click += ButtonClose_Click;
        }

        /// <summary>
        /// True only while ExecuteAsync is being awaited.
        /// </summary>
        private bool Running { get; set; }

        /// <summary>
        /// Async void because it is an event handler; the await returns to the UI thread, so the
        /// controls below can be set directly.
        /// </summary>
        private async void CommunicationDialog_Shown(object sender, EventArgs e)
        {
            Running = true;
            buttonClose.Text = ResourceDealer.Properties.Resources.Cancel;
            try
            {
                // Exceptions are logged rather than propagated, and the outcome is then judged
                // from the step and sequence states.
                await sequence.ExecuteAsync();
            }
            catch (Exception exception)
            {
                MLogger.WriteError("Communication sequence failed", exception, true);
            }

            Running = false;
            buttonClose.Text = ResourceDealer.Properties.Resources.OK;
            // Finds the first step still showing a failure state. Clear is filtered out, so failed
            // can equal Clear only when no step matched and the enum's default value came back.
            StepState failed = sequence.Steps.OfType<Step>().Select(a => a.StepState)
                .FirstOrDefault(a => a != StepState.FinishedOK && a != StepState.Skipped && a != StepState.Clear && a != StepState.InProgress);
            // When failed is Clear no step names a reason, so the label falls back to the
            // sequence's own state.
            if (sequence.SequenceState == StepState.FinishedOK)
            {
                // Setting DialogResult closes the modal form, and the caller's ShowDialog returns
                // OK.
                DialogResult = DialogResult.OK;
                return;
            }

            // A failed run stays open with its reason until the user closes it.
            labelResult.Text = failed == StepState.Clear ? sequence.SequenceState.ToString() : failed.Translate();
        }

        /// <summary>
        /// While running, a click only requests cancellation and the dialog waits for ExecuteAsync
        /// to return. Afterwards the dialog closes with Abort.
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            if (Running)
            {
                sequence.Cancel();
                return;
            }

            DialogResult = DialogResult.Abort;
        }

        private void Sequence_StateChanged(object sender, StateChangedEventArgs args)
        {
            // Sequence events can come from another thread, so the call is reposted to the UI
            // thread without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new StateChangedEventHandler(Sequence_StateChanged), sender, args);
                return;
            }

            foreach (ListViewItem item in listSteps.Items)
            {
                if (item.Tag == args.Step)
                {
                    item.SubItems[1].Text = args.Step.StepState.ToString();
                }
            }

            // Processes pending window messages so the new state is painted during the run.
            Application.DoEvents();
        }

        private void Sequence_Progress(object sender, ProgressEventArgs args)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ProgressEventHandler(Sequence_Progress), sender, args);
                return;
            }

            labelProgress.Text = args.ProgressName;
            // Clamps Total to 1..int.MaxValue before the cast; for example, Total 0 gives Maximum
            // 1.
            progressBar.Maximum = (int)Math.Max(1, Math.Min(int.MaxValue, args.Total));
            // Clamps Counter into the bar's range, since an out-of-range Value throws. Counter 12
            // with Maximum 10 gives Value 10.
            progressBar.Value = (int)Math.Max(0, Math.Min(progressBar.Maximum, args.Counter));
            Application.DoEvents();
        }

        /// <summary>
        /// An instrument of the older generation has no licence key stored on this computer: the user enters the key
        /// that came with it, which is stored for the instrument's serial number.
        /// </summary>
        private void Sequence_InfoNeeded(object sender, InfoNeededArgs args)
        {
            // Requests whose data is not a StructureInstrument get no answer.
            if (!(args.InData is StructureInstrument instrument))
                return;
            string key = Prompt.ShowDialog(ResourceDealer.Properties.Resources.EnterLicenseKey + " " + instrument.SerialNumber, Text);
            // A cancelled or blank prompt stores nothing.
            if (!string.IsNullOrWhiteSpace(key))
            {
                PomocnikZaDovoljenja.Licenses.AddAndStoreLicense(instrument.SerialNumber, key.Trim());
            }
        }
    }
}
