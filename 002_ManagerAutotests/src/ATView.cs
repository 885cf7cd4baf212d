/*
 * Handles the events of a two-level autotest editor: an outer grid of steps (gridView1) and an
 * inner grid of each step's commands (gridView2). Custom drawing adds settings icons and up/down
 * arrows, and mouse handlers open context menus, a summary popup and a settings popup, or move a
 * command within its list. Double-click opens the editor dialog that matches the command's type.
 * The command menu handlers act on focusedCommand, which is set on mouse up in the command grid,
 * and they share copied commands through AutotestClipboard and CopyPasteManager. After rows are
 * added or removed, ResetScrollableControl resizes the outer grid to its full height so the
 * surrounding scrollable control does the scrolling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AutoSequenceEditor.AutotestEditors;
using Manager.Database.Autotests;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Manager.DevHelper;
using Manager.Helpers;
using Manager.WindowsComponents;

namespace Manager.Autotests
{
    public partial class ATView : XtraUserControl
    {
        /// <summary>
        /// Paints the settings icon only in GeneralStep rows and replaces the name text of
        /// HeaderStep rows; all other cells are drawn as usual.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            var v = (sender as GridView).GetRow(e.RowHandle) as IATStep;

            if(e.Column == colSettings)
            {
                if(v is GeneralStep)
                {
                    Image image = AutoSequenceEditor.Properties.Resources.Settings_black_16;
                    e.Cache.DrawImage(image, e.Bounds.Location);
                }
            }
            else if(e.Column == colStepName && v is HeaderStep)
            {
                e.DisplayText = ResourceDealer.Properties.Resources.Header;
            }
        }

        /// <summary>
        /// Draws an arrow only where the matching move in gridView2_MouseUpClick would succeed, so
        /// the same conditions appear in both places and must be changed together. Nothing is drawn
        /// for a read-only autotest or for a detail view that is not focused.
        /// </summary>
        private void gridView2_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if(this.focusedAutotest.Readonly) return;

            var v = sender as GridView;
            if(!v.IsFocusedView)
                return;

            var s = v.GetRow(e.RowHandle) as IATCommand;
            // index is the command's position in its own parent list (Commands), not its grid row
            // handle.
            var index = s.Commands.IndexOf(s);
            if(e.Column.Name == "colDown")
            {
                if(index >= s.Commands.Count - 1)
                {
                    return;
                }
                else if((s is ATCSingleTest && s.Commands[index + 1].Id == 7) || s.Commands[index + 1] is ATCResultScreenCommand)
                {
                    return;
                }
                else
                {
                    Image image = AutoSequenceEditor.Properties.Resources.arrowhead_down_16;
                    e.Cache.DrawImage(image, e.Bounds.Location);
                }
            }
            else if(e.Column.Name == "colUp")
            {
                if(index <= 0) return;

                // No up arrow is drawn at index 0, for an Id 7 command that sits directly after an
                // ATCSingleTest, or for an ATCResultScreenCommand itself.
                if((s.Id == 7 && s.Commands[index - 1] is ATCSingleTest) || s is ATCResultScreenCommand)
                    return;

                Image image = AutoSequenceEditor.Properties.Resources.arrowhead_up_16;
                e.Cache.DrawImage(image, e.Bounds.Location);
            }
        }

        /// <summary>
        /// A right click on an editable step opens the step menu. A left click on the name cell
        /// opens a summary popup, and a left click on the settings cell of a GeneralStep opens the
        /// settings popup. Every popup is anchored at the top-right corner of the clicked row.
        /// </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            var view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(e.Location);
            var focusedStep = view.GetRow(info.RowHandle) as IATStep;

            if(!info.InRowCell)
                return;

            // Gets position of popup
            Point p = view.GridControl.PointToScreen(new Point(info.RowInfo.Bounds.Right, info.RowInfo.Bounds.Top));

            // Comparing the nullable result with false keeps the menu closed when the step or its
            // autotest item is null.
            if(((Autotest)focusedStep?.IAutotestItem)?.Readonly == false && e.Button == MouseButtons.Right)
            {
                // Header and footer steps cannot be deleted, and only a GeneralStep can be copied.
                // Pasting is blocked before the header and after the footer, which keeps these two
                // steps at the ends of the list.
                bbiDelete.Enabled = !(focusedStep is HeaderStep) && !(focusedStep is FooterStep) && !this.focusedAutotest.Readonly;

                bbiCopy.Enabled = focusedStep is GeneralStep && !this.focusedAutotest.Readonly;
                this.bbiPastebefore.Enabled = this.copiedStep != null && !(focusedStep is HeaderStep) && !this.focusedAutotest.Readonly;
                this.bbiPasteAfter.Enabled = this.copiedStep != null && !(focusedStep is FooterStep) && !this.focusedAutotest.Readonly;

                this.pmRightClick.ShowPopup(p);
            }

            if(e.Button == MouseButtons.Left && info.Column == colStepName)
            {
                using(new WaitCursor())
                {
                    this.SummaryPopupContainer.SuspendLayout();
                    try
                    {
                        // The previous summary control is removed and disposed each time, so the
                        // container holds at most one StepSummary.
                        this.SummaryPopupContainer.Controls.ClearAndDispose();
                        // The container is shown once if its handle does not exist yet, before any
                        // content is added and sized.
                        if(!this.SummaryPopupContainer.IsHandleCreated)
                            this.SummaryPopupContainer.Show();

                        var v = new StepSummary(focusedStep);
                        // A step whose summary has no data opens no popup.
                        if(v.HasData)
                        {
                            this.SummaryPopupContainer.Controls.Add(v);
                            var screen = Screen.FromHandle(this.Handle);
                            // A summary at least as tall as the screen's working area is clipped
                            // to that height, together with its container. For example, a summary
                            // 1200 pixels tall on a 1040-pixel working area becomes 1040 tall.
                            // Shorter summaries set the container size directly.
                            if(screen.WorkingArea.Size.Height <= v.Size.Height)
                            {
                                this.SummaryPopupContainer.ClientSize = new Size(v.Width, screen.WorkingArea.Height);
                                v.Size = new Size(v.Size.Width, screen.WorkingArea.Height);
                            }
                            else
                            {
                                this.SummaryPopupContainer.ClientSize = v.Size;
                            }

                            this.SummaryPopupContainer.MaximumSize = Screen.FromHandle(this.Handle).WorkingArea.Size;
                            this.SummaryPopupContainer.ShowPopup(p);
                            // The anchors are set after sizing, so the summary then follows later
                            // resizes of the container.
                            v.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        }
                    }
                    finally
                    {
                        this.SummaryPopupContainer.ResumeLayout();
                    }
                }
            }

            if(e.Button == MouseButtons.Left && info.Column == colSettings && focusedStep is GeneralStep)
            {
                using(new WaitCursor())
                {
                    _stepSettingsPopup.SuspendLayout();
                    try
                    {
                        // The popup is filled with the clicked step before it is shown; exceptions
                        // are rethrown after layout resumes.
                        this._stepSettingsPopup.SetData(focusedStep);
                        _stepSettingsPopup.ShowPopup(p);
                    }
                    catch(Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        this._stepSettingsPopup.ResumeLayout();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the outer grid's view info for the height needed to show every row inside a
        /// 100000-pixel-tall rectangle, then sets the grid to that height so the enclosing
        /// scrollable control scrolls instead of the grid. Any exception is written to the console
        /// and not rethrown.
        /// </summary>
        private void ResetScrollableControl()
        {
            try
            {
                this.gridControl1.Update();
                this.gridControl1.BeginUpdate();
                this.gridControl1.Update();
                var tempView = this.gridView1.GetViewInfo() as GridViewInfo;
                if(tempView == null)
                    return;
                int tempHeight = tempView.CalcRealViewHeight(new Rectangle(this.gridControl1.Location.X, this.gridControl1.Location.Y, this.gridControl1.Width, 100000), true);
                this.gridControl1.Height = tempHeight;
                this.gridControl1.EndUpdate();
            }
            catch(Exception e)
            {

                Console.Write("Reset scrollable control" + e.Message);
            }
        }

        /// <summary>
        /// A double-click on the command name cell opens an editor chosen by the command's type.
        /// The measurement and flow/control dialogs open read-only for a read-only autotest, while
        /// both inspection editors always open in UserRole mode. Other command types do nothing.
        /// </summary>
        private void gridView2_DoubleClick(object sender, EventArgs e)
        {
            var view = (sender as GridView);
            var ev = e as DXMouseEventArgs;

            if(ev?.Button != MouseButtons.Left)
            {
                return;
            }

            var info = view.CalcHitInfo(ev.Location);
            if(info?.Column==null || info.Column.Name != "colCommandName")
                return;

            var command = view.GetRow(info.RowHandle) as IATCommand;
            if(command == null)
                return;

            FunctionControlEditMode editMode = FunctionControlEditMode.Normal;
            if(this.focusedAutotest?.Readonly ?? false)
            {
                editMode = FunctionControlEditMode.ReadOnly;
            }
            using (new WaitCursor())
            {

                if (command is ATCMeasurement)
                {
                    using (var f = new EditFunctionNew(((ATCMeasurement)command).Measurement, command,
                        command.Commands.IStep, true, editMode))
                    {
                        f.FilterParameterItems(1, 2, 3);
                        if (f.ShowDialog() != DialogResult.Cancel)
                        {
                            // The OR leaves the autotest modified if it already was; the
                            // measurement's flag can only add to it.
                            focusedAutotest.Modified |= ((ATCMeasurement)command).Measurement.Modified;
                            ((ATCMeasurement)command).Measurement.LoadXMLData();
                            command.Commands.IStep.IAutotestItem.AutotestTemplate.Modified = true;
                            using (SwithAdapterHelper helper =
                                   new SwithAdapterHelper(((ATCMeasurement)command).Measurement.FunctionDefinition,
                                    command.Commands.IStep))
                            {
                                // Switch channels are copied to the step settings only when the
                                // helper reports that no drop-down is allowed.
                                if (!helper.AllowDropDown)
                                {
                                    command.Commands.IStep.StepSettings.SwitchChannels = helper.SwitchChannels;
                                }
                            }
                        }
                    }
                }
                else if (command is ATCInspection)
                {
                    using (var f = new EditInspection(((ATCInspection)command).Inspection, FunctionControlEditMode.UserRole))
                    {
                        if (f.ShowDialog() != DialogResult.Cancel)
                            command.Commands.IStep.IAutotestItem.AutotestTemplate.Modified = true;
                    }
                }
                else if (command is ATCCustomInspection)
                {
                    using (var f = new EditCustomInspection(((ATCCustomInspection)command).CustomInspection, FunctionControlEditMode.UserRole))
                    {
                        if (f.ShowDialog() != DialogResult.Cancel)
                            command.Commands.IStep.IAutotestItem.AutotestTemplate.Modified = true;
                    }
                }
                else if (command is ATCFlowCommand || command is ATCControl)
                {
                    using (var f = new AutotestCommandDetailForm(command.Commands.IStep.IAutotestItem.AutotestTemplate, command, editMode))
                    {
                        // Unlike the other dialogs, which accept any result except Cancel, this
                        // one commits its values only on OK.
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            f.CommitValues();
                            command.Commands.IStep.IAutotestItem.AutotestTemplate.Modified = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the row under the mouse in focusedCommand before the InRowCell check, so the menu
        /// handlers act on it. A right click opens the command menu, and a left click in colUp or
        /// colDown moves the command one place within its parent list. Columns 1 and 2 are made
        /// visible here and are hidden again in gridControl1_FocusedViewChanged.
        /// </summary>
        private void gridView2_MouseUpClick(object sender, MouseEventArgs e)
        {
            if(this.focusedAutotest.Readonly)
                return;

            var view1 = sender as GridView;
            GridHitInfo info = view1.CalcHitInfo(e.Location);
            this.focusedCommand = (view1.GetRow(info.RowHandle) as IATCommand);

            if(!info.InRowCell)
                return;

            // Gets position of popup
            Point p = view1.GridControl.PointToScreen(new Point(info.RowInfo.Bounds.Right, info.RowInfo.Bounds.Top));


            if(this.focusedCommand?.Commands.IStep.IAutotestItem is Autotest && ((Autotest)this.focusedCommand.Commands.IStep.IAutotestItem).Readonly == false && e.Button == MouseButtons.Right)
            {
                bbiDeleteCommand.Enabled = this.focusedCommand.AllowCopyDelete && !this.focusedAutotest.Readonly;
                bbiCopyCommand.Enabled = this.focusedCommand.AllowCopyDelete && !this.focusedAutotest.Readonly;
                bbitPasteCommandBefore.Enabled = AutotestClipboard.ClipboardData is IATCommand && !this.focusedAutotest.Readonly;
                // Paste-after is disabled on a result screen command, so nothing can be placed
                // after it.
                bbiPasteCommandAfter.Enabled = AutotestClipboard.ClipboardData is IATCommand && !(this.focusedCommand is ATCResultScreenCommand) && !this.focusedAutotest.Readonly;

                pmRightClickCommand.ShowPopup(p);
            }

            DXMouseEventArgs mouseEventArgs = e as DXMouseEventArgs;
            GridHitInfo info1 = (sender as GridView).CalcHitInfo(mouseEventArgs.Location);

            (sender as GridView).Columns[1].Visible = true;
            (sender as GridView).Columns[2].Visible = true;

            // The hit is recalculated from the DX event arguments; a click on a row without a key
            // ends here.
            if(info1 == null || info1.RowInfo?.RowKey == null)
            {
                return;
            }
            var s = info1.RowInfo.RowKey as IATCommand;
            var index = s.Commands.IndexOf(s);
            if(info1.Column.Name == "colUp")
            {
                if(index <= 0) return;
                if((s.Id == 7 && s.Commands[index - 1] is ATCSingleTest) || s is ATCResultScreenCommand)
                    return;
                // A move is a remove followed by an insert, so a command at index 3 ends up at
                // index 2. The guards match those in gridView2_CustomDrawCell.
                s.Commands.RemoveAt(index);
                s.Commands.Insert(index - 1, s);
                (sender as GridView).FocusedRowHandle = index;
            }
            else if(info1.Column.Name == "colDown")
            {
                if(index >= s.Commands.Count - 1)
                    return;
                if((s is ATCSingleTest && s.Commands[index+1].Id == 7) || s.Commands[index + 1] is ATCResultScreenCommand)
                    return;
                s.Commands.RemoveAt(index);
                s.Commands.Insert(index + 1, s);
                (sender as GridView).FocusedRowHandle = index;
            }
        }

        /// <summary>
        /// When focus leaves the detail view named gridView2, columns 1 and 2, shown on click in
        /// gridView2_MouseUpClick, are hidden again. The Count check guards the indexing.
        /// </summary>
        private void gridControl1_FocusedViewChanged(object sender, ViewFocusEventArgs e)
        {
            try
            {
                if(e.PreviousView?.Name == "gridView2")
                {
                    if((e.PreviousView as GridView).Columns.Count >=3)
                    {
                        (e.PreviousView as GridView).Columns[1].Visible = false;
                        (e.PreviousView as GridView).Columns[2].Visible = false;
                    }

                }

            }
            catch(Exception exp)
            {
                Console.WriteLine(exp);
                throw;
            }
        }

        /// <summary>
        /// Supplies tooltips only for an editable autotest when no other tooltip is set, over colUp
        /// or colDown cells of the focused view, and under the same Id 7 and boundary conditions as
        /// the moves. The row-and-column string is the tooltip's object key, so a new tooltip
        /// starts whenever the mouse enters another cell.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if(this.focusedAutotest == null || this.focusedAutotest.Readonly)
                return;
            if(e.Info == null && e.SelectedControl == this.gridControl1)
            {
                var v = (this.gridControl1.FocusedView as GridView).CalcHitInfo(e.ControlMousePosition);
                if(v.InRowCell && v.RowHandle != -1)
                {
                    if(v.Column != null)
                    {
                        IATCommand s;
                        int index;
                        if(v.Column.Name == "colUp")
                        {
                            s = v.RowInfo.RowKey as IATCommand;
                            index = s.Commands.IndexOf(s);
                            if(index <= 0) return;
                            if(s.Id == 7 && s.Commands[index - 1] is ATCSingleTest)
                                return;
                            string toolTipText = v.RowHandle.ToString() + " - " + v.Column?.ToString();
                            e.Info = new ToolTipControlInfo(toolTipText, ResourceDealer.Properties.Resources.MoveUp);
                        }
                        else if(v.Column.Name == "colDown")
                        {
                            s = v.RowInfo.RowKey as IATCommand;
                            index = s.Commands.IndexOf(s);
                            if(index >= s.Commands.Count - 1)
                                return;
                            if(s is ATCSingleTest && s.Commands[index + 1].Id == 7)
                                return;
                            string toolTipText = v.RowHandle.ToString() + " - " + v.Column?.ToString();
                            e.Info = new ToolTipControlInfo(toolTipText, ResourceDealer.Properties.Resources.MoveDown);
                        }
                    }
                }
            }
        }

        private void bbiCopyCommand_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the reference is stored; the paste handlers pass it to CopyPasteManager
            // together with the target command.
            AutotestClipboard.ClipboardData = focusedCommand;
        }

        private void bbiDeleteCommand_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Removes the command from its parent list, marks the template modified, and refits
            // the outer grid because its height changed.
            this.focusedCommand.Commands.Remove(focusedCommand);
            this.focusedAutotest.AutotestTemplate.SetModified();
            this.ResetScrollableControl();
        }

        private void bbitPasteCommandBefore_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(AutotestClipboard.ClipboardData is IATCommand)
            {
                var copiypaste = new CopyPasteManager(AutotestClipboard.ClipboardData as IATCommand, this.focusedCommand);
                // Position 0 pastes before focusedCommand and position 1 pastes after it.
                copiypaste.CopyToPosition(0);
                this.ResetScrollableControl();
                this.focusedAutotest.AutotestTemplate.SetModified();
            }
        }

        private void bbiPasteCommandAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(AutotestClipboard.ClipboardData is IATCommand)
            {
                var copiypaste = new CopyPasteManager(AutotestClipboard.ClipboardData as IATCommand, this.focusedCommand);
                // The insertion is wrapped in BeginUpdate/EndUpdate on the outer view, so it is
                // redrawn once.
                this.gridView1.BeginUpdate();
                copiypaste.CopyToPosition(1);
                this.gridView1.EndUpdate();
                this.ResetScrollableControl();
                this.focusedAutotest.AutotestTemplate.SetModified();
            }
        }

        /// <summary>
        /// Every change in the command count scrolls the command view back to its first row.
        /// </summary>
        private void gridView2_RowCountChanged(object sender, EventArgs e)
        {
            (sender as GridView).TopRowIndex = 0;
        }

        private void gridView2_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel scrolls the outer control; the value is clamped at 0 and at the maximum,
            // for example a position of 60 with a delta of 120 becomes 0.
            if(this.xtraScrollableControl2.VerticalScroll.Value - e.Delta < 0)
            {
                this.xtraScrollableControl2.VerticalScroll.Value = 0;
            }
            else
            {
                // Subtracting Delta moves the content up for a forward wheel turn, where Delta is
                // positive.
                this.xtraScrollableControl2.VerticalScroll.Value = Math.Min(this.xtraScrollableControl2.VerticalScroll.Value - e.Delta, this.xtraScrollableControl2.VerticalScroll.Maximum);
            }
        }

        private void gridCommandsDefinitions_DragObjectStart(object sender, DragObjectStartEventArgs e)
        {
        }

        private void measurementsGridView_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            e.DefaultDraw();
            DrawSelectInstrumentFilterHint(e);
        }

        private void inspectionsGridView_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            e.DefaultDraw();
            DrawSelectInstrumentFilterHint(e);
        }

        /// <summary>
        /// Draws the hint only when the dealer setting enables the instrument filter. The text is
        /// centred by width and placed 10 pixels below the top of the bounds; for a width of 400
        /// and text 300 wide, x is 50.
        /// </summary>
        private void DrawSelectInstrumentFilterHint(CustomDrawEventArgs e)
        {
            if (DealerSpecificProperties.ShowInstrumentFilterInASE)
            {
                var text = ResourceDealer.Properties.Descriptions.Select_the_instrument_and_profile_in_the_Instrument_filter_on_Home_tab;
                Size textSize = e.Appearance.CalcTextSize(e.Cache, text, e.Bounds.Width).ToSize();
                int x = (e.Bounds.Width - textSize.Width) / 2;
                int y = e.Bounds.Y + 10;
                Rectangle rect = new Rectangle(new Point(x, y), textSize);
                e.Appearance.DrawString(e.Cache, text, rect);
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
