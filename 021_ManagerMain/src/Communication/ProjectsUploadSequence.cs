using Manager.AppUtility;
using Manager.Database.GUIDataHelper;
using Manager.Main.Communication;
using Manager.Util;
using PhyInterface.StructureTranslator.Helpers;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Ion.Tools.Results;
using PhyInterface.StructureTranslator.Models.Connection.Serial;

namespace Manager.Main.Communication
{
    /// <summary>
    /// Stores a list of projects to send to the device.
    /// </summary>
    public class ProjectsUploadSequence : UploadSequence, IStepSequenceErrorInfo
    {
        /// <summary>
        /// The projects to send to the device.
        /// </summary>
        private readonly List<ProjectFile> files;

        /// <summary>
        /// File associated with each step.
        /// </summary>
        private readonly Dictionary<IStep, ProjectFile> filesByStep = new Dictionary<IStep, ProjectFile>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectsUploadSequence"/> class.
        /// The data that the instance stores must not be null and must contain at least one valid project file.
        /// </summary>
        /// <param name="files">The project files to store in the instance.</param>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        public ProjectsUploadSequence(IEnumerable<ProjectFile> files)
        {
            // Sanitize the arguments.
            if (files == null) { throw new ArgumentNullException("files"); }
            // The list is copied once so the sequence does not depend on later changes to the
            // caller's collection, and the emptiness check runs on the copy.
            this.files = new List<ProjectFile>(files);
            if (!this.files.Any()) { throw new ArgumentOutOfRangeException("files", "Sequence does not define any files"); }

            // Any steps the base constructor may have added are discarded so the sequence starts
            // with exactly the common steps below.
            steps.Clear();
            #region Common steps

            // Readiness and instrument data come first because the region and compatibility checks
            // later read InstrumentData.
            steps.Add(new Func<IStep, StepState>(IsInstrumentReady), Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful,
                            "");
            steps.Add(new Func<IStep, StepState>(ReadInstrumentData), Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful,
                            "");
            steps.Add(new Func<IStep, StepState>(checkUploadSupport), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "");
            steps.Add(new Func<IStep, StepState>(PreveriDovoljenja), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "");
            #endregion

            // Each existing file adds five steps in a fixed order: open, check region, check
            // compatibility, send, close. Files missing at construction add no steps at all.
            foreach (ProjectFile p in this.files)
            {
                if (p.Exists())
                {
                    string fileName = p.FilenameWithPath;

                    #region File steps

                    steps.Add(new Func<IStep, StepState>(OpenFile), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful,
                        fileName);
                    // Steps look up their file through this map, so every per-file step must be
                    // registered right after it is added, or the lookup in OpenFile throws.
                    filesByStep[steps.Last()] = p;

                    #region Check steps

                    steps.Add(new Func<IStep, StepState>(CheckRegion), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful,
                        fileName);
                    filesByStep[steps.Last()] = p;

                    steps.Add(new Func<IStep, StepState>(CheckInstrumentCompatibility), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, 
                        fileName);
                    filesByStep[steps.Last()] = p;

                    #endregion Check steps

                    #region Send steps

                    // SendList is async, so it is wrapped as a function that returns a task rather
                    // than a plain state.
                    steps.Add(new Func<IStep, Task<StepState>>(SendList), Resources.SendingDataToInstrument, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction,
                                    ExecuteCondition.SequenceSuccessful, fileName);
                    filesByStep[steps.Last()] = p;

                    #endregion Send steps

                    // Close runs under the same condition as the other steps, so a failed step
                    // earlier in the sequence leaves the archive undisposed.
                    steps.Add(new Func<IStep, StepState>(CloseFile), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "");
                    filesByStep[steps.Last()] = p;

                    #endregion File steps
                }
            }

            // Finish is added even when no file existed at construction, so a sequence of only
            // missing files still reports completion.
            steps.Add(new Func<IStep, StepState>(Finish), null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "");
        }

        #region Functions and Callbacks

        /// <summary>
        /// Step to check that the data being sent to the instrument is compatible with the instrument region.
        /// </summary>
        /// <param name="step">The step to inspect.</param>
        /// <returns>The resulting state of the step.</returns>
        protected override StepState CheckRegion(IStep step)
        {
            // Do not perform check if file missing.
            if (DatasourceTV == null)
            {
                // A file that vanished between construction and OpenFile leaves DatasourceTV null;
                // the file is skipped as a success instead of failing the whole upload.
                step.StepState = StepState.FinishedOK;
                return step.StepState;
            }

            // The instrument region must match the region stored in the file header, or the file
            // is rejected as WrongRegion.
            if (!RegionHelper.Equal(InterlayerUtils.GetInstrumentRegion(InstrumentData), DatasourceTV.Header.DatabaseRegion))
            {
                step.StepState = StepState.WrongRegion;
            }
            else
            {
                step.StepState = StepState.FinishedOK;
            }
            return step.StepState;
        }

        /// <summary>
        /// Verifies that this instance is compatible with the instrument.
        /// </summary>
        /// <param name="step">The step being executed.</param>
        /// <returns>The resulting state of this step.</returns>
        protected override StepState CheckInstrumentCompatibility(IStep step)
        {
            // Do not perform check if file missing.
            if (DatasourceTV == null)
            {
                // Follows the same skip rule as CheckRegion when the file could not be opened.
                step.StepState = StepState.FinishedOK;
                return step.StepState;
            }
            return base.CheckInstrumentCompatibility(step);
        }

        /// <summary>
        /// Execution step to send the current list.
        /// </summary>
        /// <param name="step">The step to execute.</param>
        /// <returns>The resulting state of this execution step.</returns>
        protected override async Task<StepState> SendList(IStep step)
        {
            // Do not perform step if file missing.
            if (DatasourceTV == null)
            {
                // Nothing is sent for a missing file, but the step still reports success so the
                // sequence moves on to the next file.
                step.StepState = StepState.FinishedOK;
                return step.StepState;
            }
            return await base.SendList(step);
        }

        /// <summary>
        /// Executes the step that opens the corresponding project file.
        /// </summary>
        /// <param name="step">Step that must be executed.</param>
        /// <returns>State of the execution of the step</returns>
        private StepState OpenFile(IStep step)
        {
            // Retrieve the project file and verify that it references an existing file.
            ProjectFile file = filesByStep[step];
            // The file is checked again here because it may have been deleted after the sequence
            // was built; clearing DatasourceTV makes the later steps for this file skip.
            if (!file.Exists())
            {
                DatasourceTV = null;
                step.StepState = StepState.FinishedOK;
                return step.StepState;
            }

            // Verify that the project name is valid.
            if (!MString.AllCharactersAreLegal(file.ProjectName))
            {
                // An illegal project name fails this step, and the SequenceSuccessful condition
                // then stops the remaining steps.
                step.StepState = StepState.IllegalCharacters;
                return step.StepState;
            }
            

            // Update message.
            MessageText = Resources.UploadingProject + ": " + file.ProjectName;

            // Open the file and store its information.
            var tmp = new ListTreeViewData(new ZipFileInfo(new FileInfo(file.FilenameWithPath)));
            // Some files are converted in memory before they are published to the later steps
            // through DatasourceTV.
            if (tmp.ShouldConvertFileUsingFormulas())
            {
                tmp.ConvertFileUsingFormulas();
            }
            DatasourceTV = tmp;

            step.StepState = StepState.FinishedOK;
            return step.StepState;
        }

        /// <summary>
        /// Step to close the current file.
        /// </summary>
        /// <param name="step">Step to close the file on.</param>
        /// <returns>The state of the execution of this step.</returns>
        private StepState CloseFile(IStep step)
        {
            // Only the archive handle is released; DatasourceTV keeps its reference until the next
            // OpenFile replaces it.
            if (DatasourceTV?.FileArchiveInfo != null)
            {
                DatasourceTV.FileArchiveInfo.Dispose();
            }

            step.StepState = StepState.FinishedOK;
            return step.StepState;
        }

        /// <summary>
        /// Executes the step that finishes the upload.
        /// </summary>
        /// <param name="step">Step that must be executed.</param>
        /// <returns>State of the execution of the step</returns>
        private StepState Finish(IStep step)
        {
            // Update message.
            this.MessageText = Resources.UploadComplete ?? "";

            step.StepState = StepState.FinishedOK;
            return step.StepState;
        }
        #endregion Functions and Callbacks

        /// <summary>
        /// Stores an error.
        /// </summary>
        /// <param name="step">Step that that contains the error.</param>
        /// <param name="error">String representation of the error.</param>
        void IStepSequenceErrorInfo.SetErrorText(IStep step, string error)
        {
            // Common steps have no file, so errors from them are not attached to any project.
            if (this.filesByStep.ContainsKey(step))
            {
                this.filesByStep[step].SetError("ProjectName", error);
            }
        }
    }
}
