// Stand-in for DevExpress.XtraBars.Docking2010 (DevExpress WinForms): a DocumentManager that turns the MDI children
// of its form into the documents of a TabbedView (added, activated, closed), and the view's controller that
// activates, closes and tiles them (plain MDI windows: tile and cascade stand in for document groups).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace DevExpress.XtraBars.Docking2010
{
    public class ViewCollection : List<BaseView>
    {
    }

    public class DocumentManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private BaseView view;

        public DocumentManager()
        {
        }

        public DocumentManager(IContainer container)
        {
            container.Add(this);
        }

        public object MenuManager { get; set; }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public BaseView View
        {
            get => view;
            set
            {
                view = value;
                Attach();
            }
        }

        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                mdiParent = value;
                Attach();
            }
        }

        public event DocumentEventHandler DocumentActivate;

        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Attach()
        {
            if (mdiParent == null || !(view is TabbedView tabbedView) || tabbedView.Form != null)
                return;
            tabbedView.Form = mdiParent;
            mdiParent.IsMdiContainer = true;
            mdiParent.MdiChildActivate += (sender, e) =>
            {
                Form child = mdiParent.ActiveMdiChild;
                if (child == null)
                    return;
                BaseDocument document = tabbedView.Documents.FirstOrDefault(x => x.Control == child) ?? tabbedView.Add(child);
                DocumentActivate?.Invoke(this, new DocumentEventArgs(document));
            };
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; }
    }

    public class BaseDocument
    {
        public BaseDocument(Control control)
        {
            Control = control;
        }

        public Control Control { get; }

        public string Caption
        {
            get => Control.Text;
            set => Control.Text = value;
        }
    }

    public class BaseView : Component, ISupportInitialize
    {
        public List<BaseDocument> Documents { get; } = new List<BaseDocument>();

        public BaseDocument ActiveDocument => Documents.FirstOrDefault(x => x.Control == Form?.ActiveMdiChild);

        internal Form Form { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class DocumentViewMenu
    {
        internal HashSet<object> Removed { get; } = new HashSet<object>();

        public void Remove(object command)
        {
            Removed.Add(command);
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public DocumentViewMenu Menu { get; } = new DocumentViewMenu();
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public enum TabbedViewControllerCommand
    {
        NewHorizontalDocumentGroup,
        NewVerticalDocumentGroup
    }

    public class Document : BaseDocument
    {
        public Document(Control control) : base(control)
        {
        }

        public Image Image { get; set; }
        public string Tooltip { get; set; }
        public string TooltipTitle { get; set; }
    }

    public class DocumentProperties
    {
        public bool AllowDock { get; set; } = true;
        public bool AllowFloat { get; set; } = true;
        public bool AllowFloatOnDoubleClick { get; set; } = true;
    }

    public class DocumentGroupProperties
    {
        public bool ShowDocumentSelectorButton { get; set; } = true;
    }

    /// <summary>
    /// Activates, closes and arranges the documents (the MDI children).
    /// </summary>
    public class TabbedViewController
    {
        private readonly TabbedView view;

        internal TabbedViewController(TabbedView view)
        {
            this.view = view;
        }

        public void Activate(BaseDocument document)
        {
            (document?.Control as Form)?.Activate();
        }

        public void CloseAll()
        {
            foreach (BaseDocument document in view.Documents.ToList())
                (document.Control as Form)?.Close();
        }

        public void ResetLayout()
        {
            view.Form?.LayoutMdi(MdiLayout.Cascade);
        }

        public bool CreateNewDocumentGroup(Document document)
        {
            return document != null;
        }
    }

    public class TabbedView : BaseView
    {
        private Orientation orientation;

        public TabbedView()
        {
            Controller = new TabbedViewController(this);
        }

        public TabbedView(IContainer container) : this()
        {
            container.Add(this);
        }

        public TabbedViewController Controller { get; }

        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();

        public DocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();

        /// <summary>
        /// The documents are tiled side by side (vertical) or one above the other (horizontal).
        /// </summary>
        public Orientation Orientation
        {
            get => orientation;
            set
            {
                orientation = value;
                Form?.LayoutMdi(value == Orientation.Vertical ? MdiLayout.TileVertical : MdiLayout.TileHorizontal);
            }
        }

        public event DocumentEventHandler DocumentAdded;
        public event DocumentEventHandler DocumentClosed;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        internal BaseDocument Add(Form child)
        {
            var document = new Document(child);
            Documents.Add(document);
            child.FormClosed += (sender, e) =>
            {
                Documents.Remove(document);
                DocumentClosed?.Invoke(this, new DocumentEventArgs(document));
            };
            DocumentAdded?.Invoke(this, new DocumentEventArgs(document));
            return document;
        }
    }
}
