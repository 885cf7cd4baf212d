/*
 * Backs a naming dialog for a new project, folder or other item. The view model holds the item
 * type, the name being typed and a list of existing names to compare against, and the presenter
 * sits between the view and that model. The view pushes its edit value in through SetName, takes
 * its caption from GetFormName and can ask NameAlreadyExists whether the name is taken.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Manager.Database.FileSystemItem;

using ResourceDealer.Properties;


namespace CommonControls.Forms.WinExplorer
{
    public class NewItemViewModel
    {
        public string NewName { get; set; }
        public FileSystemItemType ItemType { get; set; }
        public IEnumerable<string> List { get; }

        public NewItemViewModel(FileSystemItemType itemtype, IEnumerable<string> lists)
        {
            ItemType = itemtype;
            List = lists;
        }
    }

    public class NewItemPresenter
    {
        public NewItemPresenter(INewItemView view, NewItemViewModel model)
        {
            _view = view;
            // The presenter registers itself on the view so that the view can call back into the
            // internal members below.
            _view.Presenter = this;
            _model = model;
        }

        #region Fields
        private INewItemView _view;
        private NewItemViewModel _model;
        #endregion

        #region Public Methods

        /// <summary>
        /// Any type other than Project or Folder gets the generic new-item caption.
        /// </summary>
        internal string GetFormName()
        {
            switch (_model.ItemType)
            {
                case FileSystemItemType.Project:
                    return Resources.NewProject;
                case FileSystemItemType.Folder:
                    return Resources.NewFolder;
                default:
                    return Resources.NewItem;
            }
        }

        internal string GetNewName()
        {
            return _model.NewName;
        }

        public DialogResult ShowDialog(Point location)
        {
            return _view.ShowDialog(location);
        }

        internal void SetName(string editValue)
        {
            _model.NewName = editValue;
        }

        internal bool NameAlreadyExists()
        {
            // This uses exact, case-sensitive string equality, so with a list of {"Docs"} the name
            // "docs" does not count as a duplicate. A null NewName matches only a null entry.
            return _model.List.Any(x => x == _model.NewName);
        }

        #endregion

    }
}
