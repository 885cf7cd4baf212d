/*
 * Uploads several autotest project files to the instrument in one sequence. After common
 * readiness, instrument-data, upload-support and license steps, it appends open, region,
 * compatibility, send and close steps for each file that exists at construction time, followed by
 * one finishing step. A dictionary maps each per-file step to its ProjectFile. OpenFile uses that
 * map to load the file into the inherited autotestTemplate field shared by the following steps,
 * and SetErrorText uses it to attach an error to the right file. The overridden checks pass
 * through when autotestTemplate is null, which OpenFile causes when a file has vanished since
 * construction.
 */
using Manager.AppUtility;
using Manager.Database.Autotests;
using PhyInterface.StructureTranslator.Helpers.Ethernet;
using PhyInterface.StructureTranslator.Models.Device.Protocol;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Manager.Main.Communication
{
	public class MultipleUploadAutotestSequence : UploadAutotestSequence, IStepSequenceErrorInfo
	{
		/// <summary>
		/// Private copy of the input, so later changes to the caller's collection do not affect it.
		/// </summary>
		private readonly List<ProjectFile> files;
		/// <summary>
		/// Keyed by step object. Only per-file steps are entries; the common steps and Finish are
		/// not.
		/// </summary>
		private readonly Dictionary<IStep,ProjectFile> filesByStep = new Dictionary<IStep, ProjectFile>();

		public MultipleUploadAutotestSequence(IEnumerable<ProjectFile> files)
		{
			if( files == null )
				throw new ArgumentNullException("files");

			this.files = new List<ProjectFile>(files);
			if( !this.files.Any() )
				throw new ArgumentOutOfRangeException("files","Sequence does not define any files");

			// Discards the steps the base constructor registered so that only the sequence below
			// runs.
			steps.Clear();
			
			steps.Add( IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction );
			steps.Add( ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction);
			steps.Add( checkUploadSupport, null, StepControlType.None, StepActionType.BackgroundAction );
			steps.Add( PreveriDovoljenja, null, StepControlType.None, StepActionType.BackgroundAction );

			foreach( var prj in this.files )
			{
				// A file missing at construction gets no steps at all.
				if( !prj.Exists() )
					continue;

				string filenameWithPath = prj.FilenameWithPath;
				steps.Add( OpenFile, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, filenameWithPath );
				// steps.Last() is the step just added, so each mapping must follow its Add
				// immediately.
				filesByStep[steps.Last()] = prj;
				steps.Add( CheckRegion, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, filenameWithPath );
				filesByStep[steps.Last()] = prj;
				steps.Add( CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, filenameWithPath );
				filesByStep[steps.Last()] = prj;
				steps.Add( SendList, Resources.SendingDataToInstrument, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful, filenameWithPath );
				filesByStep[steps.Last()] = prj;
				// Uses the overload without a filename, unlike the other per-file steps.
				steps.Add( CloseFile, null, StepControlType.None, StepActionType.BackgroundAction );
				filesByStep[steps.Last()] = prj;
			}

			steps.Add( Finish, null, StepControlType.None, StepActionType.BackgroundAction );
		}

		/// <summary>
		/// With no template loaded the check passes. Otherwise it compares the instrument's region
		/// with the template header's DatabaseRegion using RegionHelper.Equal.
		/// </summary>
		protected override StepState CheckRegion(IStep step)
		{
			if( autotestTemplate == null )
			{
				step.StepState = StepState.FinishedOK;
				return step.StepState;
			}

			if( !RegionHelper.Equal( Manager.AppUtility.InterlayerUtils.GetInstrumentRegion(InstrumentData), autotestTemplate.Header.DatabaseRegion ) )
			{
				step.StepState = StepState.WrongRegion;
			}
			else
			{
				step.StepState = StepState.FinishedOK;
			}

			return step.StepState;
		}

		protected override StepState CheckInstrumentCompatibility(IStep step)
		{
			if( autotestTemplate == null )
			{
				step.StepState = StepState.FinishedOK;
				return step.StepState;
			}

			return base.CheckInstrumentCompatibility(step);
		}

		protected override async Task<StepState> SendList(IStep step)
		{
			if( autotestTemplate == null )
			{
				step.StepState = StepState.FinishedOK;
				return step.StepState;
			}

			return await base.SendList(step);
		}

		/// <summary>
		/// Looks up this step's file. If the file has vanished it clears the template so the
		/// remaining steps for that file pass through. A project name with illegal characters gives
		/// IllegalCharacters. Otherwise it shows the project name and loads the template from the
		/// archive's full path.
		/// </summary>
		private StepState OpenFile(IStep step)
		{
			var file = filesByStep[step];
			if( !file.Exists() )
			{
				autotestTemplate = null;
				step.StepState = StepState.FinishedOK;
				return step.StepState;
			}

			if( !Util.MString.AllCharactersAreLegal( file.ProjectName ) )
			{
				step.StepState = StepState.IllegalCharacters;
				return step.StepState;
			}
			
			MessageText = Resources.UploadingProject + ": " + file.ProjectName;

			var newAutotestTemplate = new AutotestTemplate( new Database.GUIDataHelper.ZipFileInfo( new System.IO.FileInfo( file.FilenameWithPath ) ).FileInfo.FullName );
			// Replaces the previous file's template. CloseFile has already disposed that
			// template's archive info.
			this.autotestTemplate = newAutotestTemplate;
				
			step.StepState = StepState.FinishedOK;
			return step.StepState;
		}

		private StepState CloseFile(IStep step)
		{
			// Null-safe in both places, so closing after a vanished file does nothing.
			autotestTemplate?.FileArchiveInfo?.Dispose();

			step.StepState = StepState.FinishedOK;
			return step.StepState;
		}

		private StepState Finish(IStep step)
		{
			MessageText = Resources.UploadComplete ?? "";
			step.StepState = StepState.FinishedOK;
			return step.StepState;
		}

		/// <summary>
		/// Steps without a file entry are ignored. For a per-file step, the error is set on that
		/// file's "ProjectName" through DataErrorInfo.
		/// </summary>
		void IStepSequenceErrorInfo.SetErrorText(IStep step, string error)
		{
			if( filesByStep.ContainsKey( step ) )
				((DataErrorInfo)filesByStep[step]).SetError( "ProjectName", error );
		}
	}
}
