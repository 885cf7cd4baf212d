/*
 * Event data that carries one transfer action, either an upload or a download or the finishing of
 * one of them.
 */
using System;

namespace CommonControls.Controls
{
    public class PvEventArgs : EventArgs
    {
        public enum PvAction
        {
            Upload,
            Download,
            UploadFinish,
            DownloadFinish
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public PvEventArgs()
        {
        }

        /// <summary>
        /// Constructor with program values
        /// </summary>
        /// <param name="action">Action</param>
        public PvEventArgs(PvAction action = PvAction.Upload)
        {
            // Upload is also the enum's zero value, so both constructors leave Action as Upload
            // unless another action is passed.
            Action = action;
        }

        public PvAction Action { get; set; }
    }
}
