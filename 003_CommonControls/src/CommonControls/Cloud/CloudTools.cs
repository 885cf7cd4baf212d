/*
 * Holds static helpers for showing cloud state in the UI. It picks a status dot bitmap from the
 * agent's connection, activity log and sync state, and maps each FileStatus to a localized text, a
 * Color and a Brush. It checks whether the cloud can be used at all, and splits a backslash path
 * into its cumulative prefixes for a breadcrumb-style history.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Manager.AppUtility;
using Manager.Cloud;
using Manager.Util;
using RenleMex;
using ResourceDealer;

namespace CommonControls.Cloud
{
    public static class CloudTools
    {
        /// <summary>
        /// The checks run in priority order. Offline always shows grey. Any activity-log entry with
        /// a version conflict or an exceeded quota shows red, whatever the sync state. Otherwise
        /// the sync agent's state picks the colour, and any unlisted state falls back to grey.
        /// </summary>
        public static Bitmap GetCloudStatusInfoBitmap()
        {
            if (CloudAgent.CloudStatus == CloudStatus.Offline)
            {
                return CommonControls.Properties.Resources.greydot_8;
            }
            else if (CloudAgent.ActivityLog.Any(
                         item => item.Status == FileStatus.VersionConflict ||
                                 item.Status == FileStatus.StorageQuotaExceeded))
            {
                return Properties.Resources.functionDotRed;
            }
            else
            {
                return CloudAgent.SyncAgentStatus switch
                {
                    SyncAgentStatus.Idle => Properties.Resources.functionDotGreen,
                    SyncAgentStatus.Busy => CommonControls.Properties.Resources.yellowdot_8,
                    SyncAgentStatus.Error => CommonControls.Properties.Resources.functionDotRed,
                    _ => CommonControls.Properties.Resources.greydot_8,
                };
            }
        }

        /// <summary>
        /// Statuses without a mapping produce an empty string.
        /// </summary>
        public static string Translate(this FileStatus fileColor)
        {
            return fileColor switch
            {
                FileStatus.Downloading => ResourceDealer.Properties.Resources.Downloading,
                FileStatus.PendingDownload => ResourceDealer.Properties.Resources.PendingDownload,
                FileStatus.PendingUpload => ResourceDealer.Properties.Resources.PendingUpload,
                FileStatus.ResolvingConflict => ResourceDealer.Properties.Resources.ResolvingConflict,
                FileStatus.Uploading => ResourceDealer.Properties.Resources.Uploading,
                FileStatus.UpToDate => ResourceDealer.Properties.Resources.UpToDate,
                FileStatus.VersionConflict => ResourceDealer.Properties.Resources.VersionConflict,
                FileStatus.StorageQuotaExceeded => ResourceDealer.Properties.Resources.StorageQuotaExceeded,
                _ => "",
            };
        }

        /// <summary>
        /// Groups statuses into green for up to date, yellow for transfers in progress or pending,
        /// and red for conflicts and quota problems. Any other status is black.
        /// </summary>
        public static Color GetStatusColor(this FileStatus fileColor)
        {
            return fileColor switch
            {
                FileStatus.UpToDate => Color.Green,
                FileStatus.Downloading => Color.Yellow,
                FileStatus.PendingDownload => Color.Yellow,
                FileStatus.PendingUpload => Color.Yellow,
                FileStatus.Uploading => Color.Yellow,
                FileStatus.ResolvingConflict => Color.Red,
                FileStatus.VersionConflict => Color.Red,
                FileStatus.StorageQuotaExceeded => Color.Red,
                _ => Color.Black
            };
        }

        /// <summary>
        /// Uses the same grouping as GetStatusColor, except that transfer states use YellowGreen
        /// rather than Yellow.
        /// </summary>
        public static Brush GetStatusBrush(this FileStatus fileColor)
        {
            return fileColor switch
            {
                FileStatus.UpToDate => Brushes.Green,
                FileStatus.Downloading => Brushes.YellowGreen,
                FileStatus.PendingDownload => Brushes.YellowGreen,
                FileStatus.PendingUpload => Brushes.YellowGreen,
                FileStatus.Uploading => Brushes.YellowGreen,
                FileStatus.ResolvingConflict => Brushes.Red,
                FileStatus.VersionConflict => Brushes.Red,
                FileStatus.StorageQuotaExceeded => Brushes.Red,
                _ => Brushes.Black
            };
        }

        /// <summary>
        /// The strings passed to HumanReadable differ from some member names, for example
        /// ConnectionLost is tagged "ConnectionCloudLost".
        /// </summary>
        public enum CloudConnectivityStatus
        {
            [HumanReadable("NoApiKey")] NoApiKey,
            [HumanReadable("ConnectionCloudLost")] ConnectionLost,
            [HumanReadable("OK")] OK
        }

        /// <summary>
        /// The key is checked before the connection, so a missing password is reported as NoApiKey
        /// even while offline.
        /// </summary>
        public static CloudConnectivityStatus CheckIfAvailable()
        {
            // first check key
            if (string.IsNullOrEmpty(ApplicationSettings.ApplicationSettingsPoco.CloudPwd))
                return CloudConnectivityStatus.NoApiKey;

            if (CloudAgent.CloudStatus == CloudStatus.Offline)
                return CloudConnectivityStatus.ConnectionLost;

            return CloudConnectivityStatus.OK;
        }

        /// <summary>
        /// A null path is treated as empty, which gives an empty list.
        /// </summary>
        public static List<string> CreateHistoryListFromRootToEnd(string path)
        {
            var historyPaths = new List<string>();

            Ix(path ?? "", historyPaths);

            return historyPaths;
        }

        /// <summary>
        /// Recursively adds each cumulative prefix of a backslash path, each ending in a backslash.
        /// For "A\B\C" the result is "A\", then "A\B\", then "A\B\C\"; a trailing backslash adds no
        /// extra entry.
        /// </summary>
        internal static void Ix(string input, List<string> list, int index = 0)
        {
            // The recursion ends once the index passes the last character.
            if (index >= input.Length)
            {
                return;
            }

            // The search starts one past the index, so a backslash at the index is skipped. A
            // leading "\" is therefore not an entry of its own: "\A" yields only "\A\".
            var idx = input.IndexOf('\\', index + 1);
            if (idx == -1)
            {
                // With no further separator, the prefix runs to the end of the string.
                idx = input.Length - 1;
            }

            var partialPath = input.Substring(0, idx + 1);

            // Only the final segment lacks a trailing separator, and one is appended here.
            if (!partialPath.EndsWith("\\"))
            {
                partialPath += '\\';
            }

            list.Add(partialPath);

            // recursive call with the new index
            Ix(input, list, idx + 1);
        }
    }
}
