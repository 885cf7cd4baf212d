using System;
using System.ComponentModel;
using System.Linq;
using CommonControls.Cloud;
using RenleMex;
using RenleMex.Events;

namespace CommonControls.Forms.WinExplorer
{
    /// <summary>
    /// A cloud file the cache or the sync agent worked on, with its latest state; Error holds the message of the
    /// last sync error.
    /// </summary>
    public class CloudActivityLogItem
    {
        public CloudActivityLogItem(ICachedFile file, FileStatus status, string error)
        {
            File = file;
            Status = status;
            Error = error;
            Time = DateTime.Now;
        }

        public ICachedFile File { get; internal set; }

        public FileStatus Status { get; internal set; }

        public string Error { get; internal set; }

        public DateTime Time { get; internal set; }
    }

    /// <summary>
    /// The cloud files worked on since the start, one item per file (by its full cloud name) with its latest state, as
    /// the cache's and the sync agent's events tell it. The events come on any thread, and so does ListChanged, raised
    /// outside the log's lock.
    /// </summary>
    public class CloudActivityLog : BindingList<CloudActivityLogItem>
    {
        private readonly object sync = new object();

        public CloudActivityLog()
        {
            Event.Get<FileStatusChanged>().Subscribe(e => Update(e.Payload.Cachedfile, e.Payload.Status, null));
            // A full storage keeps its own state; other sync errors show as SyncError with their message.
            Event.Get<FileSyncError>().Subscribe(e => Update(e.Payload.Cachedfile,
                e.Payload.Error?.Status == CloudError.STATUS_EXCEEDED_QUOTA ? FileStatus.StorageQuotaExceeded : FileStatus.SyncError, e.Payload.Error?.Message));
        }

        /// <summary>
        /// The files that are not up to date, each with its state; "up to date" when there are none.
        /// </summary>
        public string ToolTip
        {
            get
            {
                CloudActivityLogItem[] open;
                lock (sync)
                {
                    open = this.Where(item => item.Status != FileStatus.UpToDate).ToArray();
                }

                return open.Length == 0
                    ? FileStatus.UpToDate.Translate()
                    : string.Join(Environment.NewLine, open.Select(item => item.File.Fullname + ": " + (item.Status == FileStatus.SyncError ? item.Error : item.Status.Translate())));
            }
        }

        private void Update(ICachedFile file, FileStatus status, string error)
        {
            if (file == null)
            {
                return;
            }

            ListChangedEventArgs change;
            lock (sync)
            {
                // The change is raised after the lock is left: a handler that waits for the UI thread must not hold it.
                RaiseListChangedEvents = false;
                CloudActivityLogItem item = this.FirstOrDefault(i => i.File.Fullname == file.Fullname);
                if (item == null)
                {
                    Add(new CloudActivityLogItem(file, status, error));
                    change = new ListChangedEventArgs(ListChangedType.ItemAdded, Count - 1);
                }
                else
                {
                    item.File = file;
                    item.Status = status;
                    item.Error = error;
                    item.Time = DateTime.Now;
                    change = new ListChangedEventArgs(ListChangedType.ItemChanged, IndexOf(item));
                }

                RaiseListChangedEvents = true;
            }

            OnListChanged(change);
        }
    }
}
