/*
 * Runs a step sequence that checks the instrument and its licenses, downloads the instrument's log
 * archive to a local file, uploads that file to the customer support service, and then opens the
 * user's mail client with a prefilled message containing the returned link. The constructor
 * registers the steps in that order, each with ExecuteCondition.SequenceSuccessful. Data passes
 * between steps through two fields. DownloadLogs stores the archive path, UploadLogsArchiveAsync
 * reads that path and stores the upload link, and OpenDefaultMailClient reads the link. Each step
 * writes its outcome to step.StepState and returns it.
 */
using AppUtility.Licenses;
using Ion.Tools.CustomerSupport;
using Ion.Tools.Results;
using Manager.AppUtility;
using static Manager.AppUtility.ApplicationSettings;
using Manager.AppUtility.Licenses;
using Manager.Util;
using Microsoft.Extensions.DependencyInjection;
using PhyInterface.StructureTranslator.Models.Connection;
using PhyInterface.StructureTranslator.Models.Enums;
using PhyInterface.StructureTranslator.SdkAggregator;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;

namespace Manager.Main.Communication
{
	public class DownloadLogsSequence : StepSequence
	{
		/// <summary>
		/// Set by DownloadLogs and empty until a download returns a path. UploadLogsArchiveAsync
		/// treats empty, or a path with no file behind it, as nothing to upload.
		/// </summary>
		private string logsArchivePath = string.Empty;

		/// <summary>
		/// Link returned by the upload service. OpenDefaultMailClient sends nothing while this is
		/// empty.
		/// </summary>
		private string linkToFileOnSupport = string.Empty;

		public DownloadLogsSequence()
		{
			// The order matters because later steps read fields set by earlier ones. If
			// DownloadLogs, UploadLogsArchiveAsync or OpenDefaultMailClient are moved ahead of the
			// step that feeds them, they find empty strings and return Cancelled.
			steps.Add(IsInstrumentReady, Resources.InstrumentChecking, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful, "", "IsInstrumentReady");
			steps.Add(ReadInstrumentData, Resources.ReadingInstrumentData, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful, "", "ReadInstrumentData");
			steps.Add(CheckInstrumentCompatibility, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "", "CheckInstrumentCompatibility");
			steps.Add(CheckLicenses, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "", "CheckLicenses");
			steps.Add(DownloadLogs, Resources.Downloading, StepControlType.DescriptionWithProgressBar, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful, "", "DownloadLogs");
			steps.Add(UploadLogsArchiveAsync, Resources.PleaseWait, StepControlType.Description, StepActionType.SingleAction, ExecuteCondition.SequenceSuccessful, "", "UploadLogsArchiveAsync");
			steps.Add(OpenDefaultMailClient, null, StepControlType.None, StepActionType.BackgroundAction, ExecuteCondition.SequenceSuccessful, "", "OpenDefaultMailClient");
		}

		/// <summary>
		/// Checks the instrument's serial number, profile code and region against the license
		/// table. It gives FinishedNotLicensed when the check is refused and FinishedFailed when
		/// the check throws.
		/// </summary>
		protected virtual StepState CheckLicenses(IStep step)
        {
			// With licensing disabled the step returns OK without writing step.StepState.
			if (DealerSpecificProperties.LicensingDisabled)
			{
				return StepState.FinishedOK;
			}

			using (LicenseTable lt = new LicenseTable(FeatureName.None))
			{
				try
				{
					if (!lt.PreveriNaborDovoljenj(InstrumentData.SerialNumber, InstrumentData.ProfileCode, Manager.AppUtility.InterlayerUtils.GetInstrumentRegion(InstrumentData)))
						step.StepState = StepState.FinishedNotLicensed;
					else
						step.StepState = StepState.FinishedOK;
				}
				catch (Exception x)
				{
					step.StepState = StepState.FinishedFailed;
					// Only the stack trace is logged, not the exception message.
					MLogger.WriteError(x.StackTrace, true);    // Log error
				}
			}

			return step.StepState;
		}

		/// <summary>
		/// Downloads the archive through an aggregator built on the saved connection. It forwards
		/// the aggregator's action-state and progress events to this step so the progress bar can
		/// follow. The outcomes are OK with a non-empty path, NoDownloadedData when the call
		/// succeeds but the path is null or empty, and FinishedFailed on a failed result or an
		/// exception.
		/// </summary>
		protected virtual StepState DownloadLogs(IStep step)
		{
			try
			{
				using (SdkInstrumentAggregatorFactory aggregatorInterface = new SdkInstrumentAggregatorFactory(CommunicationHelper.GetConnectionHelper().LoadConnection()))
				{
					// The handlers capture the step so the counts land on the step that is
					// running. The aggregator is disposed when the using block ends.
					aggregatorInterface.ActionStateEvent += (FactoryEnumActions numberOfItems, ActionStateEnum events) => { AggregatorInterface_CountReset(numberOfItems, events, step); };
					aggregatorInterface.ProgressUpdateEvent += (long stepCount, long stepMax) => { AggregatorInterface_StepProgress(stepCount, stepMax, step); };

					Result<string> filePathResult = aggregatorInterface.DownloadLogs();
					if (filePathResult.IsFailed)
					{
						// Only the first error is reported. It is null when Errors is empty, which
						// is why the accesses below are null-conditional.
						Error error = filePathResult.Errors.FirstOrDefault();

                        // Message, stack trace and one level of inner message are logged only when
                        // Constants.Nadstandard is set. The MessageCode line below is written in
                        // every case.
                        if (Constants.Nadstandard)
                        {
                            if (error?.Exception is not null)
                            {
                                MLogger.WriteError(error.Exception.Message, true);
                                MLogger.WriteError(error.Exception.StackTrace, true);

                                if (error.Exception.InnerException is not null)
                                {
                                    MLogger.WriteError(error.Exception.InnerException.Message, true);
                                }
                            }
                        }

                        MLogger.WriteError("Failed to download logs: " + error?.MessageCode, true);
						step.StepState = StepState.FinishedFailed;
					}
					else
					{
						logsArchivePath = filePathResult.Value;
						if (!string.IsNullOrEmpty(logsArchivePath))
						{
							step.StepState = StepState.FinishedOK;
						}
						else
						{
							step.StepState = StepState.NoDownloadedData;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MLogger.WriteError(ex.StackTrace, true);    // Log error
				step.StepState = StepState.FinishedFailed;
			}

			return step.StepState;
		}

		/// <summary>
		/// Requests an access token and then uploads the archive under FileCategory.Logs. If either
		/// call fails, all of its errors are logged and the step returns FinishedFailed. If the
		/// path is empty or the file no longer exists, the step returns Cancelled without
		/// contacting the service.
		/// </summary>
		protected virtual async Task<StepState> UploadLogsArchiveAsync(IStep step)
		{
			if (!string.IsNullOrEmpty(logsArchivePath) && File.Exists(logsArchivePath))
			{
				// GetRequiredService throws when no ICustomerSupportFileService is registered.
				// That exception is not caught here.
				IServiceProvider serviceProvider = ((AppUtility.ApplicationInfoBase)AppUtility.ApplicationInfoBase.Current).ServiceProvider;
				var customerSupportFileService = serviceProvider.GetRequiredService<ICustomerSupportFileService>();

				// Uses the first key of the first license. With no licenses, or a license with no
				// keys, an empty string is sent as the key.
				string key = PomocnikZaDovoljenja.Licenses.FirstOrDefault()?.LicenseKeys.FirstOrDefault()?.Key ?? string.Empty;

				Result<IAccessToken> tokenResult = await customerSupportFileService.AcquireAccessTokenAsync(key, cancellationToken);
				if(tokenResult.IsFailed)
				{
					LogErrors(tokenResult.Errors);

					step.StepState = StepState.FinishedFailed;
					return step.StepState;
				}

				Result<string> uploadResult = await customerSupportFileService.UploadFileAsync(logsArchivePath, tokenResult.Value, FileCategory.Logs, cancellationToken: cancellationToken);
				if(uploadResult.IsFailed)
				{
					LogErrors(uploadResult.Errors);

					step.StepState = StepState.FinishedFailed;
					return step.StepState;
				}

				// Stored for OpenDefaultMailClient, the next step.
				linkToFileOnSupport = uploadResult.Value;				
				step.StepState = StepState.FinishedOK;
			}
			else
			{
				step.StepState = StepState.Cancelled;
			}

			return step.StepState;
		}

        /// <summary>
        /// Builds a mailto URI whose subject and body are percent-encoded with
        /// Uri.EscapeDataString. UseShellExecute hands the URI to the operating system, which opens
        /// the default mail handler. With no link the step returns Cancelled.
        /// </summary>
        protected virtual StepState OpenDefaultMailClient(IStep step)
        {
            if (!string.IsNullOrEmpty(linkToFileOnSupport))
            {
                string mailMsg = "Hello,\n\nI'm sending you instrument log files for further analysis.\n\nFile to anaylze: " + linkToFileOnSupport + ".\n\nRegards";
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo($"mailto:support@instrument-maker.example?subject={Uri.EscapeDataString("Log files from instrument")}&body={Uri.EscapeDataString(mailMsg)}") { UseShellExecute = true });
				step.StepState = StepState.FinishedOK;
            } 
			else
			{
				step.StepState = StepState.Cancelled;
            }

            return step.StepState;
        }

		/// <summary>
		/// Writes each error's Message as a separate log entry, passing false as the second
		/// argument where the other calls in this class pass true.
		/// </summary>
		internal static void LogErrors(IEnumerable<Error> errors)
		{
			foreach (var error in errors)
				MLogger.WriteError(error.Message, false);
		}
    }
}
