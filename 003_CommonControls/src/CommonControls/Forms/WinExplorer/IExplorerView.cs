/*
 * Explorer window contract built on the basic view. A presenter and a cloud file system are
 * attached through settable properties. The view loads, filters and lists file-system items,
 * tracks the focused item, shows messages, clears the selected note and can close itself. Its data
 * source items can be read back as a whole or updated one at a time.
 */
using System.Collections.Generic;
using CommonControls.Forms.MVP;
using Ion.Cloud.Service.Models;
using Manager.Cloud;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.Database.Properties;
using Manager.Util;
using RenleMex;
using RenleMex.Events;

namespace CommonControls.Forms.WinExplorer
{
    public interface IExplorerView : IMvpView
    {
        void Exit();
        string Filter { get; }
        IFileSystemItem FocusedItem { get; set; }
        void DisplayMessage(string title, string message);
        void ClearSelectedNote();
        void LoadItems(List<IFileSystemItem> items);
        IEnumerable<IFileSystemItem> GetFilteredItems(List<IFileSystemItem> items);
        ExplorerFormPresenter Presenter { get; set; }
        CloudFileSystem CloudFileSystem { get; set; }
        List<IFileSystemItem> GetDataSourceItems();
        void UpdateDataSourceItem(IFileSystemItem item);
    }
}
