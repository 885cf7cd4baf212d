/*
 * Every change of place (first load, opening a project or folder, going up, creating an item) goes
 * through Reload. Reload runs a step that edits CloudFileSystem, then asks the presenter to load
 * that place. LoadItems takes a new list of items, filters and sorts it, rebuilds the rows and
 * refreshes the path label. shownItems and the list rows share the same order, which
 * UpdateDataSourceItem and SetRowFocus rely on. Selection flows through FocusedItem, which keeps
 * the previous item and raises SelectedItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Ion.Cloud.Service.Models;
using Ion.Tools.Results;
using Manager.Database.FileSystemItem;
using Manager.Util;
using Manager.WindowsComponents;

namespace CommonControls.Forms.WinExplorer
{
    /// <summary>
    /// The cloud as a list: the place shown (CloudFileSystem: a project or none, and the folder path below it, '/'
    /// between folders), an up button with the place's path, and its items: projects and folders, and the files whose
    /// names end with Filter. Double-click opens a project or folder, or raises FileDoubleClicked for a file. The
    /// presenter reads the items; the view asks it to when first shown and whenever the place changes.
    /// </summary>
    public class ExplorerView : XtraUserControl, IExplorerView
    {
        private readonly SimpleButton btnUp = new SimpleButton { Name = "btnUp", Text = "Up", Width = 60, Dock = DockStyle.Left };
        private readonly LabelControl lblPath = new LabelControl { Name = "lblPath", AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0) };
        private readonly ListView listItems = new ListView
        {
            Name = "listItems",
            Dock = DockStyle.Fill,
            View = View.Details,
            FullRowSelect = true,
            MultiSelect = false,
            HideSelection = false,
            HeaderStyle = ColumnHeaderStyle.Nonclickable
        };
        private readonly ImageList images = new ImageList();
        /// <summary>
        /// Row i of listItems always holds shownItems[i]; LoadItems and UpdateDataSourceItem keep
        /// the two in step.
        /// </summary>
        private List<IFileSystemItem> shownItems;
        /// <summary>
        /// Read only in OnLoad, so InitializeStartProject has an effect only when it is called
        /// before the view loads.
        /// </summary>
        private string startProjectName;
        private IFileSystemItem focusedItem;

        public ExplorerView()
        {
            listItems.SmallImageList = images;
            listItems.Columns.Add("Name", 300);
            listItems.Columns.Add("Modified", 140);
            listItems.Columns.Add("Size", 90, HorizontalAlignment.Right);
            // Each row's Tag holds its item (set in CreateRow); when no row is selected,
            // FocusedItem becomes null.
            listItems.SelectedIndexChanged += (sender, e) => FocusedItem = listItems.SelectedItems.Count == 0 ? null : (IFileSystemItem)listItems.SelectedItems[0].Tag;
            listItems.ItemActivate += async (sender, e) => await OpenFocusedItem();
            btnUp.Click += async (sender, e) => await GoUp();

            Panel pathPanel = new Panel { Name = "pathPanel", Dock = DockStyle.Top, Height = 30, Padding = new Padding(3) };
            pathPanel.Controls.Add(lblPath);
            // Added after lblPath so that the left-docked button is laid out first and the filling
            // label takes the rest; pathPanel is added after listItems for the same reason.
            pathPanel.Controls.Add(btnUp);
            Controls.Add(listItems);
            Controls.Add(pathPanel);
            // Before any load this shows just "Cloud" with the up button disabled.
            ShowPlace();
        }

        public event EventHandler<IFileSystemItem> SelectedItemChanged;

        public event EventHandler FileDoubleClicked;

        public event EventHandler ItemsLoaded;

        /// <summary>
        /// The extension of the files shown (e.g. ".padfx"); all files when empty.
        /// </summary>
        public string Filter { get; set; }

        public IFileSystemItem FocusedItem
        {
            get => focusedItem;
            set
            {
                // Setting the same item raises no event and leaves OldFocusedItem as it was.
                if (value == focusedItem)
                {
                    return;
                }

                OldFocusedItem = focusedItem;
                focusedItem = value;
                SelectedItemChanged?.Invoke(this, value);
            }
        }

        /// <summary>
        /// The item that had the focus before the present one.
        /// </summary>
        public IFileSystemItem OldFocusedItem { get; set; }

        public object TaskHelper { get; set; }

        public ExplorerFormPresenter Presenter { get; set; }

        public CloudFileSystem CloudFileSystem { get; set; } = new CloudFileSystem();

        /// <summary>
        /// The view opens in the project of that name (at the cloud's root when there is none).
        /// </summary>
        public void InitializeStartProject(string projectName)
        {
            startProjectName = projectName;
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without a presenter nothing is loaded, because Reload calls the presenter's load.
            if (DesignMode || Presenter == null)
            {
                return;
            }

            // Looking up the start project is the step, so the first list read is already that
            // project's; with no name the cloud's root is read.
            await Reload(async () =>
            {
                if (!string.IsNullOrEmpty(startProjectName))
                {
                    CloudFileSystem.SelectedProject = await Presenter.GetSelectedProject(startProjectName);
                }
            });
        }

        public void LoadItems(List<IFileSystemItem> items)
        {
            // A null list counts as empty. Items sort by ItemType first, then by name ignoring
            // case, so each type forms a block; e.g. "b" and "A" of the same type show as "A",
            // "b".
            shownItems = GetFilteredItems(items ?? new List<IFileSystemItem>())
                .OrderBy(item => item.ItemType)
                .ThenBy(item => item.Name, StringComparer.CurrentCultureIgnoreCase)
                .ToList();
            listItems.BeginUpdate();
            listItems.Items.Clear();
            foreach (IFileSystemItem item in shownItems)
            {
                listItems.Items.Add(CreateRow(item));
            }

            listItems.EndUpdate();
            // The old item is gone from the list, so focus is cleared; this raises
            // SelectedItemChanged with null if something was focused.
            FocusedItem = null;
            // The label is refreshed here, so it changes only when the new place's items arrive,
            // not when a step edits CloudFileSystem.
            ShowPlace();
            ItemsLoaded?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerable<IFileSystemItem> GetFilteredItems(List<IFileSystemItem> items)
        {
            // Nulls are dropped and projects and folders always pass. A file passes when Filter is
            // empty or its name ends with it, ignoring case: with ".padfx", "A.PADFX" passes and
            // "a.txt" does not.
            return items.Where(item => item != null && (item.ItemType != FileSystemItemType.File || string.IsNullOrEmpty(Filter)
                || item.Name.EndsWith(Filter, StringComparison.OrdinalIgnoreCase)));
        }

        /// <summary>
        /// The items shown; null until the first list has been read.
        /// </summary>
        public List<IFileSystemItem> GetDataSourceItems()
        {
            return shownItems;
        }

        public void UpdateDataSourceItem(IFileSystemItem item)
        {
            // Matched by Id, so a fresh object for a shown item replaces it in place; null, an
            // unknown Id or no list yet changes nothing.
            int index = item == null || shownItems == null ? -1 : shownItems.FindIndex(i => i.Id == item.Id);
            if (index < 0)
            {
                return;
            }

            shownItems[index] = item;
            listItems.Items[index] = CreateRow(item);
        }

        /// <summary>
        /// Selects the item's row; with null (or an item not shown) no row is selected.
        /// </summary>
        public void SetRowFocus(IFileSystemItem item)
        {
            listItems.SelectedItems.Clear();
            // IndexOf uses the item's own equality, unlike the Id match in UpdateDataSourceItem.
            int index = item == null || shownItems == null ? -1 : shownItems.IndexOf(item);
            if (index >= 0)
            {
                listItems.Items[index].Selected = true;
                listItems.Items[index].EnsureVisible();
            }
        }

        /// <summary>
        /// Asks for the name of a new project or folder and creates it (a folder in the place shown), then reads the
        /// place again.
        /// </summary>
        public async void CreateNew(CreateItemType type)
        {
            FileSystemItemType itemType = type == CreateItemType.Project ? FileSystemItemType.Project : FileSystemItemType.Folder;
            NewItemPresenter newItem;
            using (NewItemView view = new NewItemView())
            {
                // Duplicates are checked against the names shown; before the first load that list
                // is empty.
                newItem = new NewItemPresenter(view, new NewItemViewModel(itemType, (shownItems ?? new List<IFileSystemItem>()).Select(i => i.Name).ToList()));
                // The dialog opens at a third of the view's width and height, in screen
                // coordinates; any result other than OK ends here.
                if (newItem.ShowDialog(PointToScreen(new Point(Width / 3, Height / 3))) != DialogResult.OK)
                {
                    return;
                }
            }

            await Reload(async () =>
            {
                // A project is created at the cloud's top level; a folder goes into the place held
                // in CloudFileSystem.
                Result result = type == CreateItemType.Project
                    ? await Presenter.NewProject(newItem.GetNewName())
                    : await Presenter.NewFolder(CloudFileSystem, newItem.GetNewName());
                // On a null or failed result the errors are shown one per line. The step does not
                // throw, so Reload still reads the place again.
                if (result == null || result.IsFailed)
                {
                    DisplayMessage(newItem.GetFormName(), string.Join(Environment.NewLine, result?.Errors.Select(error => error.Message) ?? Enumerable.Empty<string>()));
                }
            });
        }

        public void DisplayMessage(string title, string message)
        {
            Prompt.ShowMessageBoxError(title, message, FindForm());
        }

        public void ClearSelectedNote()
        {
            listItems.SelectedItems.Clear();
            FocusedItem = null;
        }

        public void Exit()
        {
            FindForm()?.Close();
        }

        public DialogResult ShowDialog()
        {
            return FindForm()?.ShowDialog() ?? DialogResult.None;
        }

        private async Task OpenFocusedItem()
        {
            // Only the three item types react; null or any other item does nothing.
            switch (FocusedItem)
            {
                case CloudProjectItem project:
                    await Reload(() =>
                    {
                        CloudFileSystem.SelectedProject = project.Project;
                        // Opening a project starts at its top folder.
                        CloudFileSystem.FolderPath = "";
                        return Task.CompletedTask;
                    });
                    break;
                case CloudFolderItem folder:
                    await Reload(() =>
                    {
                        // For example, "" and folder "A" give "A"; "A" and folder "B" give "A/B".
                        CloudFileSystem.FolderPath = string.IsNullOrEmpty(CloudFileSystem.FolderPath) ? folder.Name : CloudFileSystem.FolderPath + "/" + folder.Name;
                        return Task.CompletedTask;
                    });
                    break;
                case CloudFileItem _:
                    FileDoubleClicked?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }

        /// <summary>
        /// One folder up; from a project's top to the cloud's root.
        /// </summary>
        private async Task GoUp()
        {
            await Reload(() =>
            {
                string path = CloudFileSystem.FolderPath ?? "";
                if (path.Length > 0)
                {
                    // "A/B" becomes "A" and "A" becomes ""; the project is left only when the path
                    // is already empty.
                    int separator = path.LastIndexOf('/');
                    CloudFileSystem.FolderPath = separator < 0 ? "" : path.Substring(0, separator);
                }
                else
                {
                    CloudFileSystem.SelectedProject = null;
                }

                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Does the step, then reads the place shown again; the view waits meanwhile, and a failure is logged and told.
        /// </summary>
        private async Task Reload(Func<Task> step)
        {
            // The view is disabled while it waits, so no second navigation can start before the
            // load ends.
            Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                await step();
                // Runs only after the step succeeds, so it reads the place the step set; if the
                // step throws, the load is skipped.
                await Presenter.LoadItemsFromCloud();
            }
            catch (Exception ex)
            {
                MLogger.WriteError($"{nameof(ExplorerView)}.{nameof(Reload)}", ex, true);
                // The title is the path still shown, that is, the last place that was loaded.
                DisplayMessage(lblPath.Text, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
                Enabled = true;
            }
        }

        private void ShowPlace()
        {
            // For example, project "P" with folder "A/B" shows "Cloud / P / A / B".
            string path = "Cloud";
            if (CloudFileSystem.SelectedProject != null)
            {
                path += " / " + CloudFileSystem.SelectedProject.Name;
            }

            if (!string.IsNullOrEmpty(CloudFileSystem.FolderPath))
            {
                path += " / " + CloudFileSystem.FolderPath.Replace("/", " / ");
            }

            lblPath.Text = path;
            // Up is enabled only when there is somewhere to go: inside a project or a folder.
            btnUp.Enabled = CloudFileSystem.SelectedProject != null || !string.IsNullOrEmpty(CloudFileSystem.FolderPath);
        }

        private ListViewItem CreateRow(IFileSystemItem item)
        {
            // One image per item type, stored in the ImageList under the type's name; the first
            // item of a type supplies the image for all later ones.
            string imageKey = item.ItemType.ToString();
            if (!images.Images.ContainsKey(imageKey))
            {
                images.Images.Add(imageKey, item.Image);
            }

            // Projects show no date; files and folders show their modification time converted to
            // local time.
            DateTime? modified = (item as CloudFileItem)?.IonFile.Modified ?? (item as CloudFolderItem)?.Folder.Modified;
            // The size is shown in KB with one decimal, so 1536 bytes shows as "1.5 KB"; anything
            // that is not a file shows no size.
            string size = item is CloudFileItem file ? (file.IonFile.Size / 1024.0).ToString("0.0") + " KB" : "";
            return new ListViewItem(new[] { item.Name, modified?.ToLocalTime().ToString("g") ?? "", size }, imageKey) { Tag = item };
        }
    }
}
