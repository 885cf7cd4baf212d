using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoSequenceEditor.Autotests;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Manager.AppUtility;
using Manager.AppUtility.InstrumentFilter;
using Manager.Autotests.HelperClasses;
using Manager.Database;
using Manager.Database.Autotests;
using Manager.Util.UndoRedo;

namespace Manager.Autotests
{
    /// <summary>
    /// The steps of an autotest (each with its commands), the flow commands to drag into them and the measurements
    /// and inspections of the template's region to add as steps.
    /// </summary>
    public partial class ATView
    {
        private System.ComponentModel.IContainer components;
        private XtraScrollableControl xtraScrollableControl2;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridView gridView2;
        private GridColumn colStepName;
        private GridColumn colSettings;
        private GroupControl FlowCommandsGroupControl;
        private GridControl gridControl2;
        private GridView gridCommandsDefinitions;
        private XtraTabControl tabControlTests;
        private XtraTabPage tabMeasurement;
        private XtraTabPage tabInspection;
        private GridControl measurementsGridControl;
        private GridView measurementsGridView;
        private GridControl inspectionsGridControl;
        private GridView inspectionsGridView;
        private PopupMenu pmRightClick;
        private BarButtonItem bbiDelete;
        private BarButtonItem bbiCopy;
        private BarButtonItem bbiPastebefore;
        private BarButtonItem bbiPasteAfter;
        private PopupMenu pmRightClickCommand;
        private BarButtonItem bbiDeleteCommand;
        private BarButtonItem bbiCopyCommand;
        private BarButtonItem bbitPasteCommandBefore;
        private BarButtonItem bbiPasteCommandAfter;
        private PopupControlContainer SummaryPopupContainer;
        private StepSettingsPopup _stepSettingsPopup;
        private ToolTipController toolTipController1;

        private Autotest focusedAutotest;
        private IATCommand focusedCommand;
        private IATStep copiedStep;
        private bool initialized;
        private readonly UserActionManager userActionManager;
        private readonly DealerSpecificPropertiesBase DealerSpecificProperties;
        private readonly AutotestTemplate AutotestTemplate;
        private AreaGroupGridHandler measurementsAreaGroupGridHandler;
        private AreaGroupGridHandler inspectionsGroupGridHandler;

        public ATView(AutotestTemplate autotestTemplate, UserActionManager userActionManager)
        {
            AutotestTemplate = autotestTemplate;
            this.userActionManager = userActionManager;
            DealerSpecificProperties = DealerSpecificPropertiesBase.Current;
            InitializeComponent();
            FillWithDataDisplay();
            initialized = true;
        }

        /// <summary>
        /// A step's action asks for another autotest of the template to be shown.
        /// </summary>
        public event EventHandler<AutotestChangeRequestedEventArgs> AutotestChangeRequested;

        public Autotest FocusedAutotest => focusedAutotest;

        /// <summary>
        /// Shows the steps of the autotest.
        /// </summary>
        public void ShowAutotest(Autotest autotest)
        {
            focusedAutotest = autotest;
            gridControl1.DataSource = autotest.Steps;
            ExpandAllRows(gridView1);
            ResetScrollableControl();
        }

        protected virtual void OnAutotestChangeRequested(AutotestChangeRequestedEventArgs e)
        {
            AutotestChangeRequested?.Invoke(this, e);
        }

        private void ExpandAllRows(GridView view)
        {
            for (int i = 0; i < view.RowCount; i++)
                view.SetMasterRowExpanded(i, true);
        }

        /// <summary>
        /// Adds a step with the custom inspection before the footer step, or at the index.
        /// </summary>
        private void CreateCustomInspection(CustomInspectionDefinition definition, int index, bool insert)
        {
            if (focusedAutotest.Readonly)
                return;

            var step = new GeneralStep(focusedAutotest, true) { Name = definition.Name };
            var customInspection = new TVDCustomInspection();
            customInspection.CreateEmptyXMLElement();
            customInspection.Name = definition.Name;
            step.Commands.Add(new ATCCustomInspection(AutotestDataDisplay.Commands.GetById(10), step.Commands) { CustomInspection = customInspection });
            step.Commands.Add(new ATCOperationAfterEndTest(step.Commands));
            DoStepInsert(step, insert ? index : focusedAutotest.Steps.Count - 1);
        }

        /// <summary>
        /// Inserts the step at the index as one undoable action.
        /// </summary>
        private void DoStepInsert(IATStep step, int index)
        {
            Autotest autotest = focusedAutotest;
            userActionManager.Do(new UserActionWithSavedValues<IATStep, IATStep>(step, step,
                value =>
                {
                    autotest.Steps.Insert(index, value);
                    autotest.Modified = true;
                    ExpandAllRows(gridView1);
                    ResetScrollableControl();
                    return true;
                },
                value =>
                {
                    autotest.Steps.Remove(value);
                    autotest.Modified = true;
                    ResetScrollableControl();
                    return true;
                }));
        }

        private IATStep FocusedStep => gridView1.GetFocusedRow() as IATStep;

        private void bbiDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            IATStep step = FocusedStep;
            if (!(step is GeneralStep))
                return;
            Autotest autotest = focusedAutotest;
            int index = autotest.Steps.IndexOf(step);
            userActionManager.Do(new UserActionWithSavedValues<IATStep, IATStep>(step, step,
                value =>
                {
                    autotest.Steps.Remove(value);
                    autotest.Modified = true;
                    ResetScrollableControl();
                    return true;
                },
                value =>
                {
                    autotest.Steps.Insert(index, value);
                    autotest.Modified = true;
                    ExpandAllRows(gridView1);
                    ResetScrollableControl();
                    return true;
                }));
        }

        private void bbiCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            copiedStep = FocusedStep;
        }

        private void bbiPastebefore_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteStep(0);
        }

        private void bbiPasteAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            PasteStep(1);
        }

        /// <summary>
        /// A copy of the copied step (its name, settings and a copy of each command) before (0) or after (1) the
        /// focused step.
        /// </summary>
        private void PasteStep(int position)
        {
            IATStep target = FocusedStep;
            if (copiedStep == null || target == null)
                return;
            var step = new GeneralStep(focusedAutotest, true) { Name = copiedStep.Name };
            step.StepSettings.SwitchChannels = copiedStep.StepSettings.SwitchChannels;
            foreach (IATCommand command in copiedStep.Commands)
            {
                IATCommand copy = command.DeepCopy();
                copy.Commands = step.Commands;
                step.Commands.Add(copy);
            }
            DoStepInsert(step, focusedAutotest.Steps.IndexOf(target) + position);
        }

        private void gridControl1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = !focusedAutotest.Readonly && e.Data.GetDataPresent(typeof(int[])) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// A flow command dropped on a step goes first in the step's commands.
        /// </summary>
        private void gridControl1_DragDrop(object sender, DragEventArgs e)
        {
            Point point = gridControl1.PointToClient(new Point(e.X, e.Y));
            var hitInfo = (GridHitInfo)gridView1.CalcHitInfo(point);
            if (hitInfo.RowHandle < 0)
                return;
            hitInfo.HitTest = GridHitTest.RowDetail;
            dropCommandDefintion(new DragDropEventArgs(e.Data.GetData(typeof(int[])), InsertType.After), gridView1, gridCommandsDefinitions, hitInfo);
        }

        private void gridControl2_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = gridControl2.HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.RowIndex >= 0)
                gridControl2.DoDragDrop(new[] { hit.RowIndex }, DragDropEffects.Copy);
        }

        private void measurementsGridView_DoubleClick(object sender, EventArgs e)
        {
            if (measurementsGridView.GetFocusedRow() is AreaGroupItem<InterLayer.Measurements.DataSets.Measurement.Measurement> item)
                FunctionButtonItem_ItemClick(item.Item.Id);
        }

        private void inspectionsGridView_DoubleClick(object sender, EventArgs e)
        {
            if (inspectionsGridView.GetFocusedRow() is AreaGroupItem<InterLayer.Measurements.DataSets.Inspections.Inspection> item)
                inspectionButtonItem_ItemClick(item.Item.Id);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xtraScrollableControl2 = new XtraScrollableControl();
            gridControl1 = new GridControl();
            gridView1 = new GridView();
            gridView2 = new GridView();
            colStepName = new GridColumn();
            colSettings = new GridColumn();
            FlowCommandsGroupControl = new GroupControl();
            gridControl2 = new GridControl();
            gridCommandsDefinitions = new GridView();
            tabControlTests = new XtraTabControl();
            tabMeasurement = new XtraTabPage();
            tabInspection = new XtraTabPage();
            measurementsGridControl = new GridControl();
            measurementsGridView = new GridView();
            inspectionsGridControl = new GridControl();
            inspectionsGridView = new GridView();
            pmRightClick = new PopupMenu(components);
            bbiDelete = new BarButtonItem();
            bbiCopy = new BarButtonItem();
            bbiPastebefore = new BarButtonItem();
            bbiPasteAfter = new BarButtonItem();
            pmRightClickCommand = new PopupMenu(components);
            bbiDeleteCommand = new BarButtonItem();
            bbiCopyCommand = new BarButtonItem();
            bbitPasteCommandBefore = new BarButtonItem();
            bbiPasteCommandAfter = new BarButtonItem();
            SummaryPopupContainer = new PopupControlContainer();
            _stepSettingsPopup = new StepSettingsPopup();
            toolTipController1 = new ToolTipController(components);
            var panelRight = new Panel();
            SuspendLayout();
            //
            // gridControl1: the steps; each step's commands in its detail view (gridView2)
            //
            gridControl1.Name = "gridControl1";
            gridControl1.Dock = DockStyle.Top;
            gridControl1.Height = 400;
            gridControl1.MainView = gridView1;
            gridControl1.AllowDrop = true;
            gridControl1.ToolTipController = toolTipController1;
            gridControl1.LevelTree.Nodes.Add(new GridLevelNode { RelationName = "Commands", LevelTemplate = gridView2 });
            gridControl1.FocusedViewChanged += gridControl1_FocusedViewChanged;
            gridControl1.DragOver += gridControl1_DragOver;
            gridControl1.DragDrop += gridControl1_DragDrop;
            gridView1.Name = "gridView1";
            gridView1.GridControl = gridControl1;
            colStepName.Name = "colStepName";
            colStepName.FieldName = "Name";
            colStepName.Caption = "Step";
            colStepName.VisibleIndex = 0;
            colStepName.Width = 300;
            colSettings.Name = "colSettings";
            colSettings.Caption = " ";
            colSettings.VisibleIndex = 1;
            colSettings.Width = 24;
            gridView1.Columns.AddRange(new[] { colStepName, colSettings });
            gridView1.CustomDrawCell += gridView1_CustomDrawCell;
            gridView1.MouseUp += gridView1_MouseUp;
            gridView1.DoubleClick += gridView1_DoubleClick;
            gridView1.Attach();
            gridView2.Name = "gridView2";
            gridView2.Columns.AddRange(new[]
            {
                new GridColumn { Name = "colCommandName", FieldName = "Caption", Caption = "Command", VisibleIndex = 0, Width = 300 },
                new GridColumn { Name = "colUp", Caption = " ", VisibleIndex = 1, Width = 20, Visible = false },
                new GridColumn { Name = "colDown", Caption = " ", VisibleIndex = 2, Width = 20, Visible = false }
            });
            gridView2.CustomDrawCell += gridView2_CustomDrawCell;
            gridView2.DoubleClick += gridView2_DoubleClick;
            gridView2.MouseUp += gridView2_MouseUpClick;
            gridView2.RowCountChanged += gridView2_RowCountChanged;
            gridView2.MouseWheel += gridView2_MouseWheel;
            //
            // xtraScrollableControl2
            //
            xtraScrollableControl2.Name = "xtraScrollableControl2";
            xtraScrollableControl2.Dock = DockStyle.Fill;
            xtraScrollableControl2.Controls.Add(gridControl1);
            //
            // FlowCommandsGroupControl: the flow commands of the region, dragged onto a step
            //
            gridControl2.Name = "gridControl2";
            gridControl2.Dock = DockStyle.Fill;
            gridControl2.MainView = gridCommandsDefinitions;
            gridControl2.MouseDown += gridControl2_MouseDown;
            gridCommandsDefinitions.Name = "gridCommandsDefinitions";
            gridCommandsDefinitions.GridControl = gridControl2;
            gridCommandsDefinitions.Columns.Add(new GridColumn { Name = "colCommandCaption", FieldName = "Caption", Caption = "Flow commands", Width = 200 });
            gridCommandsDefinitions.Attach();
            FlowCommandsGroupControl.Name = "FlowCommandsGroupControl";
            FlowCommandsGroupControl.Text = "Flow commands";
            FlowCommandsGroupControl.Dock = DockStyle.Top;
            FlowCommandsGroupControl.Height = 200;
            FlowCommandsGroupControl.Controls.Add(gridControl2);
            //
            // tabControlTests: measurements and inspections, a double click adds a step
            //
            measurementsGridControl.Name = "measurementsGridControl";
            measurementsGridControl.Dock = DockStyle.Fill;
            measurementsGridControl.MainView = measurementsGridView;
            measurementsGridView.Name = "measurementsGridView";
            measurementsGridView.GridControl = measurementsGridControl;
            measurementsGridView.DoubleClick += measurementsGridView_DoubleClick;
            measurementsGridView.CustomDrawEmptyForeground += measurementsGridView_CustomDrawEmptyForeground;
            inspectionsGridControl.Name = "inspectionsGridControl";
            inspectionsGridControl.Dock = DockStyle.Fill;
            inspectionsGridControl.MainView = inspectionsGridView;
            inspectionsGridView.Name = "inspectionsGridView";
            inspectionsGridView.GridControl = inspectionsGridControl;
            inspectionsGridView.DoubleClick += inspectionsGridView_DoubleClick;
            inspectionsGridView.CustomDrawEmptyForeground += inspectionsGridView_CustomDrawEmptyForeground;
            tabMeasurement.Name = "tabMeasurement";
            tabMeasurement.Text = "Measurements";
            tabMeasurement.Controls.Add(measurementsGridControl);
            tabInspection.Name = "tabInspection";
            tabInspection.Text = "Inspections";
            tabInspection.Controls.Add(inspectionsGridControl);
            tabControlTests.Name = "tabControlTests";
            tabControlTests.Dock = DockStyle.Fill;
            tabControlTests.TabPages.AddRange(new TabPage[] { tabMeasurement, tabInspection });
            panelRight.Name = "panelRight";
            panelRight.Dock = DockStyle.Right;
            panelRight.Width = 300;
            panelRight.Controls.Add(tabControlTests);
            panelRight.Controls.Add(FlowCommandsGroupControl);
            //
            // pmRightClick, pmRightClickCommand
            //
            bbiDelete.Name = "bbiDelete";
            bbiDelete.Caption = "Delete";
            bbiDelete.ItemClick += bbiDelete_ItemClick;
            bbiCopy.Name = "bbiCopy";
            bbiCopy.Caption = "Copy";
            bbiCopy.ItemClick += bbiCopy_ItemClick;
            bbiPastebefore.Name = "bbiPastebefore";
            bbiPastebefore.Caption = "Paste before";
            bbiPastebefore.ItemClick += bbiPastebefore_ItemClick;
            bbiPasteAfter.Name = "bbiPasteAfter";
            bbiPasteAfter.Caption = "Paste after";
            bbiPasteAfter.ItemClick += bbiPasteAfter_ItemClick;
            pmRightClick.Name = "pmRightClick";
            pmRightClick.ItemLinks.AddRange(new BarItem[] { bbiDelete, bbiCopy, bbiPastebefore, bbiPasteAfter });
            bbiDeleteCommand.Name = "bbiDeleteCommand";
            bbiDeleteCommand.Caption = "Delete";
            bbiDeleteCommand.ItemClick += bbiDeleteCommand_ItemClick;
            bbiCopyCommand.Name = "bbiCopyCommand";
            bbiCopyCommand.Caption = "Copy";
            bbiCopyCommand.ItemClick += bbiCopyCommand_ItemClick;
            bbitPasteCommandBefore.Name = "bbitPasteCommandBefore";
            bbitPasteCommandBefore.Caption = "Paste before";
            bbitPasteCommandBefore.ItemClick += bbitPasteCommandBefore_ItemClick;
            bbiPasteCommandAfter.Name = "bbiPasteCommandAfter";
            bbiPasteCommandAfter.Caption = "Paste after";
            bbiPasteCommandAfter.ItemClick += bbiPasteCommandAfter_ItemClick;
            pmRightClickCommand.Name = "pmRightClickCommand";
            pmRightClickCommand.ItemLinks.AddRange(new BarItem[] { bbiDeleteCommand, bbiCopyCommand, bbitPasteCommandBefore, bbiPasteCommandAfter });
            //
            // SummaryPopupContainer, _stepSettingsPopup
            //
            SummaryPopupContainer.Name = "SummaryPopupContainer";
            SummaryPopupContainer.AutoScroll = true;
            _stepSettingsPopup.Name = "_stepSettingsPopup";
            toolTipController1.GetActiveObjectInfo += toolTipController1_GetActiveObjectInfo;
            //
            // ATView
            //
            Controls.Add(xtraScrollableControl2);
            Controls.Add(panelRight);
            Name = "ATView";
            Size = new Size(900, 600);
            ResumeLayout(false);
        }
    }

    public class AutotestChangeRequestedEventArgs : EventArgs
    {
        public AutotestChangeRequestedEventArgs(Autotest autotest)
        {
            Autotest = autotest;
        }

        public Autotest Autotest { get; }
    }
}
