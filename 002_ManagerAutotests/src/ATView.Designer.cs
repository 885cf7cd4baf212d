using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data.Extensions;
using DevExpress.Utils.DragDrop;
using Manager.ExtendedControls;
using Manager.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraEditors;
using Manager.Autotests;
using Manager.Database.Autotests;
using Manager.Database.GUIDataHelper;
using Manager.Database;
using Manager.Util;
using Manager.Util.UndoRedo;
using Manager.Database.DataSets;
using InterLayer.InterLayer;
using InterLayer.Core;
using InterLayer.Measurements.DataSets.Measurement;
using InterLayer.Measurements.DataSets.Inspections;
using DevExpress.Utils.Menu;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.Events;
using InterLayer.BaseClasses;
using InterLayer.Measurements.DataSets;
using Manager.DevHelper;
using Manager.Autotests.HelperClasses;
using Manager.AppUtility;
using Manager.DevHelper.AdvancedGUI;
using Manager.AppUtility.InstrumentFilter;
using System.Collections.Concurrent;
using AutoSequenceEditor.AutotestEditors;
using AutoSequenceEditor.Autotests;
using DevExpress.XtraBars.Docking;

namespace Manager.Autotests
{
    public partial class ATView : DevExpress.XtraEditors.XtraUserControl

    {
        private void dropCommandDefintion(DevExpress.Utils.DragDrop.DragDropEventArgs e, DevExpress.XtraGrid.Views.Grid.GridView targetGrid, DevExpress.XtraGrid.Views.Grid.GridView sourceGrid, DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo)
        {
            try
            {
                // get commands from all commands grid view
                var allCommands = ((GridControl)sourceGrid.GridControl).DataSource as IEnumerable<IATCommand>;
                // get the first one, because later when we will drag multiple objects then the write logic should come
                // (from multiple selection) we take the first one now.
                var droppedValue = e.GetData<int[]>().First();
                // deep copy the commadn
                var commandAsData = allCommands.ElementAt(droppedValue).DeepCopy() as IATCommand;
                // we need to set default values, even if this is already done somewhere, because this is a new copy.
                commandAsData.SetParameterValueWithDefaults();
                // now check if the area, where is dropped is 
                IATStep value;
                (((GridControl)targetGrid.GridControl).DataSource as Steps).TryGetValue(hitInfo.RowHandle, out value);
                if (value == null)
                    return;

                int autotestIndex = hitInfo.RowHandle; // target grid scorrolable control rows...
                int commandIndex = 0; // command rows srocllable control
                
                if (hitInfo.HitTest == GridHitTest.RowDetail || hitInfo.HitTest == GridHitTest.EmptyRow)
                {
                    // target cell command rows scrollable control   
                    commandAsData.Commands = value.Commands;
                    value.Commands.Insert(commandIndex, commandAsData);
                    // scroll to top - start insert

                    GridView commandView = targetGrid.GetDetailView(autotestIndex, 0) as GridView; 
                    if (commandView != null)
                    {
                        commandView.TopRowIndex = 0;
                        commandView.GridControl.Refresh();
                    }
                    // expand all commands
                    targetGrid.SetMasterRowExpanded(autotestIndex, true);
                    ExpandAllRows(gridView1);

                    ResetScrollableControl(); 
                    // scroll to top - end insert

                }
                else if (hitInfo.HitTest == GridHitTest.Row || hitInfo.HitTest == GridHitTest.RowCell)
                {
                    BaseView commandView = targetGrid.GetDetailView(autotestIndex, 0);

                    GridHitInfo hit = commandView?.CalcHitInfo(hitInfo.HitPoint) as GridHitInfo;
                    if (commandView is GridView commandGridView)
                        commandGridView.TopRowIndex = 0;
                    if (hit != null)
                    switch (e.InsertType)
                    {
                        case InsertType.After:
                            commandIndex = hit.RowHandle + 1;
                            break;
                        case InsertType.Before:
                            commandIndex = hit.RowHandle;
                            break;
                    }

                    commandAsData.Commands = value.Commands;
                    
                    value.Commands.Insert(commandIndex, commandAsData);

                    ExpandAllRows(gridView1);
                    (commandView?.GridControl ?? targetGrid.GridControl).Refresh();
                    ResetScrollableControl();
                    
                }
                value.IAutotestItem.AutotestTemplate.Modified = true;
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }
        private void FillWithDataDisplay()
        {
            try
            {
                gridControl2.DataSource = AutotestDataDisplay.Commands.Where(x =>
                     x.VisibleInDefinitions &&
                     x.Regions.Exists(z =>
                         z.Item1 == AutotestTemplate.Header.DatabaseRegion.Id &&
                         z.Item2 == AutotestTemplate.Header.DatabaseRegion.ChildMaskValue));

                FlowCommandsGroupControl.Visible = gridCommandsDefinitions.RowCount > 0;

                var viewInfo = gridCommandsDefinitions.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
                if (viewInfo == null)
                    return;

                int height = viewInfo.CalcRealViewHeight(new Rectangle(FlowCommandsGroupControl.Location.X, FlowCommandsGroupControl.Location.Y, FlowCommandsGroupControl.Width, 100000), true);
                var t = typeof(PanelControl);
                FieldInfo fi = t.GetField("viewInfo", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic);
                var fi_value = fi.GetValue(FlowCommandsGroupControl) as DevExpress.Utils.Drawing.GroupObjectInfoArgs;
                FlowCommandsGroupControl.Height = height + fi_value.CaptionBounds.Height + 8;
            }
            catch (Exception e)
            {
                MLogger.WriteError("Error in Fill Autotest definition", e);
            }
        }
        IEnumerable<AreaGroupItem<Inspection>> GetInspections(FullInstrumentProfile instrument)
        {
            var region = AutotestTemplate.Header.DatabaseRegion;

            if (DealerSpecificProperties.ShowInstrumentFilterInASE)
            {
                if (instrument == null)
                {
                    return Array.Empty<AreaGroupItem<Inspection>>();
                }

                var supportedIds = instrument.Profile.ActiveInspections.Select(x => x.Id).ToList();
                if (supportedIds.Any())
                {
                    return AreaGroupItem<Inspection>.GenerateItems(IntLayer.Inspections.GetByRegion(region, !Constants.Nadstandard)
                        .Where(inspection => inspection.IsObsolete is false && inspection.Parrent == null && supportedIds.Contains(inspection.Id))
                        .OrderBy(inspection => inspection.Name),
                        inspection => inspection.AreaGroups.Where(group => group.InRegions.ContainsRegion(region))
                    );
                }
                else
                {
                    return Array.Empty<AreaGroupItem<Inspection>>();
                }
            }
            else
            {
                return AreaGroupItem<Inspection>.GenerateItems(IntLayer.Inspections.GetByRegion(region, !Constants.Nadstandard)
                    .Where(inspection => inspection.IsObsolete is false && inspection.Parrent == null)
                    .OrderBy(inspection => inspection.Name),
                    inspection => inspection.AreaGroups.Where(group => group.InRegions.ContainsRegion(region)
                    ));
            }
        }
        public void ReloadMeasurementsAndInspections(FullInstrumentProfile profile)
        {
            if (!initialized)
                return;

            LoadMeasurements(profile);
            LoadInspections(profile);
        }
        IEnumerable<AreaGroupItem<Measurement>> GetMeasurements(FullInstrumentProfile instrument)
        {
            var region = AutotestTemplate.Header.DatabaseRegion;

            if (DealerSpecificProperties.ShowInstrumentFilterInASE)
            {
                if (instrument == null)
                {
                    return Array.Empty<AreaGroupItem<Measurement>>();
                }

                var profileAreaGroupIds = new HashSet<int>(instrument.Profile.AreaGroups.Select(ag => ag.Id));
                var supportedIds = instrument.Profile.ActiveMeasurements.Select(x => x.Id).ToList();
                if (supportedIds.Any())
                {
                    return AreaGroupItem<Measurement>.GenerateItems(
                        IntLayer.Measurements.GetByRegion(region, !Constants.Nadstandard)
                        .Where(measurement => measurement.IsObsolete is false && supportedIds.Contains(measurement.Id))
                        .OrderBy(measurement => measurement.Name),
                        measurement => measurement.AreaGroups.Where(group => profileAreaGroupIds.Contains(group.Id))
                    );
                }
                else
                {
                    return Array.Empty<AreaGroupItem<Measurement>>();
                }
            }
            else
            {
                return AreaGroupItem<Measurement>.GenerateItems(
                    IntLayer.Measurements.GetByRegion(region, !Constants.Nadstandard).Where(measurement => measurement.IsObsolete is false)
                    .OrderBy(measurement => measurement.Name),
                    measurement => measurement.AreaGroups.Where(group => group.InRegions.ContainsRegion(region)));
            }
        }
        void LoadInspections(FullInstrumentProfile profile)
        {
            var region = AutotestTemplate.Header.DatabaseRegion;

            var dataSource = GetInspections(profile);

            if (inspectionsGroupGridHandler == null){
                inspectionsGroupGridHandler = new AreaGroupGridHandler(inspectionsGridView, region);
            }

            inspectionsGridControl.DataSource = dataSource;
            inspectionsGridControl.RefreshDataSource();
            tabInspection.PageVisible = DealerSpecificProperties.ShowInstrumentFilterInASE || dataSource.Any();
        }
        void LoadMeasurements(FullInstrumentProfile profile)
        {
            var region = AutotestTemplate.Header.DatabaseRegion;

            var dataSource = GetMeasurements(profile);

            if (measurementsAreaGroupGridHandler == null)
            {
                measurementsAreaGroupGridHandler = new AreaGroupGridHandler(measurementsGridView, region);
            }

            measurementsGridControl.DataSource = dataSource;
            measurementsGridControl.RefreshDataSource();
        }

        private void FunctionButtonItem_ItemClick(int measurementId, int index = 9999, bool insertFunction = false)
        {
            if (focusedAutotest.Readonly)
                return;

            var step = new GeneralStep(focusedAutotest, true);
            Task.Run(() =>
            {
                try
                {
                    var command = new ATCMeasurement(AutotestDataDisplay.Commands.GetById(10), step.Commands);

                    var measurement = new ObjectFunctionViewData(measurementId, Constants.AutotestChildRegion, step);
                    measurement.UpdateValues();  // this should be called always
                    command.Measurement = measurement; // and this too
                    step.Name = command.Measurement.FunctionDefinition.Caption; // set the step name
                    step.Commands.Add(command);
                    step.Commands.Add(new ATCOperationAfterEndTest(step.Commands));
                    command.Measurement.RefreshAllValues(true);
                }
                catch (Exception ex)
                {
                    MLogger.WriteError("error adding function step", ex);
                }
            }).Wait();

            Func<Tuple<IATStep, Autotest>, bool> apply = value =>
            {
                if (value.Item2 != focusedAutotest)
                    OnAutotestChangeRequested(new AutotestChangeRequestedEventArgs(value.Item2));


                if (insertFunction)
                    focusedAutotest.Steps.Insert(index, value.Item1);
                else
                    focusedAutotest.Steps.Insert(focusedAutotest.Steps.Count - 1, value.Item1);

                step.IAutotestItem.AutotestTemplate.Modified = true;
                ExpandAllRows(gridView1);
                ResetScrollableControl();
                return true;
            };

            Func<Tuple<IATStep, Autotest>, bool> undo = value =>
            {
                if (value.Item2 != focusedAutotest)
                    OnAutotestChangeRequested(new AutotestChangeRequestedEventArgs(value.Item2));

                value.Item2.Steps.Remove(value.Item1);
                return true;
            };

            var redoundoobject = new UserActionWithSavedValues<Tuple<IATStep, Autotest>, Tuple<IATStep, Autotest>>(
                new Tuple<IATStep, Autotest>(step, focusedAutotest),
                new Tuple<IATStep, Autotest>(step, focusedAutotest),
                apply,
                undo);

            userActionManager.Do(redoundoobject);
        }

        private void inspectionButtonItem_ItemClick(int inspectionId, int index = 9999, bool insertFunction = false)
        {
            if (focusedAutotest.Readonly)
                return;

            var step = new GeneralStep(focusedAutotest, true);
            try
            {
                var command = new ATCInspection(AutotestDataDisplay.Commands.GetById(10), step.Commands);

                command.Inspection = new InspectionInterlayerObject(IntLayer.Inspections.GetById(inspectionId));
                step.Name = command.Inspection.BaseInterlayerObjectDefinition.Caption; // set the step name
                step.Commands.Add(command);
                step.Commands.Add(new ATCOperationAfterEndTest(step.Commands));
            }
            catch (Exception ex)
            {
                MLogger.WriteError("error adding function step", ex);
                return;
            }

            Func<Tuple<IATStep, Autotest>, bool> apply = value =>
            {
                if (value.Item2 != focusedAutotest)
                    OnAutotestChangeRequested(new AutotestChangeRequestedEventArgs(value.Item2));


                if (insertFunction)
                    focusedAutotest.Steps.Insert(index, value.Item1);
                else
                    focusedAutotest.Steps.Insert(focusedAutotest.Steps.Count - 1, value.Item1);

                step.IAutotestItem.AutotestTemplate.Modified = true;
                ExpandAllRows(gridView1);
                ResetScrollableControl();
                return true;
            };

            Func<Tuple<IATStep, Autotest>, bool> undo = value =>
            {
                if (value.Item2 != focusedAutotest)
                    OnAutotestChangeRequested(new AutotestChangeRequestedEventArgs(value.Item2));

                value.Item2.Steps.Remove(value.Item1);
                return true;
            };

            var redoundoobject = new UserActionWithSavedValues<Tuple<IATStep, Autotest>, Tuple<IATStep, Autotest>>(
                new Tuple<IATStep, Autotest>(step, focusedAutotest),
                new Tuple<IATStep, Autotest>(step, focusedAutotest),
                apply,
                undo);

            userActionManager.Do(redoundoobject);
        }

        private void gridView1_DoubleClick(object sender, EventArgs e) {
            try {
                var inspection = (sender as GridView).GetFocusedRow() as CustomInspectionDefinition;

                if (inspection != null) {
                    CreateCustomInspection(inspection, 999, false);
                }

            }
            catch (Exception ex) {
                MLogger.WriteError(ex.Message, ex);
            }
        }
    }
}
