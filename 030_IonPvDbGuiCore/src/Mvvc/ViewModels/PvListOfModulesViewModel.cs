/*
 * A view model for a list of PV modules stored in a JSON file. It lets the user open, create and
 * save that file, filter and check the modules, delete them, and exchange them with the private
 * database through the event hub. JsonPvModulesList is the master list, and FilteredPvModules is
 * rebuilt from it by FilterModules after every change. Row checkboxes live only on the filtered
 * wrappers. The selected module is shared with other views through the static
 * ModuleSelectionManipulation cache. After each change to the list, Save and Save As re-query
 * their CanExecute.
 */
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Commands;
using Ion.PvDbGui.Core.Mvvc.Events;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.PvDbGui.Core.Mvvc.Models;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using Ion.PvDbGui.Core.Translations;
using Microsoft.Win32;
using Ion.PvDb.Core.Models;
using Ion.Tools.Common;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ion.PvDbGui.Core.Interfaces;
using static Ion.PvDbGui.Core.Mvvc.Enums.Enums;

namespace Ion.PvDbGui.Core.Mvvc.ViewModels
{
    public class PvListOfModulesViewModel : ViewModelBase
    {
        #region Private Members

        /// <summary>
        /// Used in two ways: the constructor subscribes to four incoming events, and the selection
        /// and transfer methods publish outgoing events.
        /// </summary>
        private readonly IEventAggregator _eventHub;
        private readonly IJsonPvModuleService _jsonPvModuleService;

        // Json file data
        private readonly string _initialPath = $@"{Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)}\Elsalix\MESM\PV";
        /// <summary>
        /// Empty means the current list has no file yet, so SaveToJsonFile falls back to the Save
        /// As dialog. LoadPvModuleFromJsonFile sets it and CreateNewJsonFile clears it.
        /// </summary>
        private string _fullPathToJsonFile = string.Empty;
        private string _jsonFileName = string.Empty;

        // Filter and Selection
        private PvModuleChecked _selectedPvModule;
        private string _moduleFilterText = string.Empty;
        private bool _isPublicDbSelected = true;
        /// <summary>
        /// True only while SetCheckedAllStateCmd writes IsCheckedAllSelected. Syncing the header
        /// checkbox then does not push its value back onto every row.
        /// </summary>
        private bool _isSettingCheckboxState;
        private bool _isCheckedAllSelected;
        private double _listOfModuleWidth;
        private double _resizeWidthValueWhenPrivateSelected;
        #endregion

        #region Properties

        /// <summary>
        /// The master list that saving, duplicate checks and deletion work on; the UI shows
        /// FilteredPvModules instead.
        /// </summary>
        public JsonPvModulesList JsonPvModulesList { get; } = new();
        /// <summary>
        /// Refilled by FilterModules with new wrappers each time, so every filter pass resets all
        /// IsChecked flags.
        /// </summary>
        public ObservableCollection<PvModuleChecked> FilteredPvModules { get; set; } = new();

        public string JsonFileName
        {
            get => _jsonFileName;
            set
            {
                _jsonFileName = value;
                RaisePropertyChanged(nameof(JsonFileName));
            }
        }
        #endregion

        #region Commands

        public DelegateCommand CreateNewFileCommand { get; }

        public DelegateCommand OpenFileExplorerCommand { get; }
        public DelegateCommand CheckPvModuleCommand { get; }
        public DelegateCommand DeletePvModuleWithKeyCommand { get; }

        public DelegateCommand DeletePvModulesCommand { get; }

        public DelegateCommand SaveAsCommand { get; }

        public DelegateCommand SaveCommand { get; }

        public DelegateCommand TransferModulesPrivateDbToJson { get; }
        public DelegateCommand TransferModulesJsonToPrivateDb { get; }
        #endregion

        public PvModuleChecked SelectedPvModule
        {
            get => _selectedPvModule;
            set
            {
                // A null value clears the selection without touching the shared cache. A non-null
                // value goes through UpdateModuleSelection, which may store a different module or
                // null, so the bound value can differ from the one assigned.
                if (value == null)
                {
                    _selectedPvModule = null;
                    RaisePropertyChanged(nameof(SelectedPvModule));
                }
                else
                {
                    UpdateModuleSelection(value);
                    RaisePropertyChanged(nameof(SelectedPvModule));
                }
            }
        }

        public string ModuleFilterText
        {
            get => _moduleFilterText;
            set
            {
                // Each change refilters at once; no PropertyChanged is raised for the text itself.
                _moduleFilterText = value;
                FilterModules();
            }
        }

        public bool IsPublicDbChecked
        {
            get => _isPublicDbSelected;
            set
            {
                _isPublicDbSelected = value;
                RaisePropertyChanged(nameof(IsPublicDbChecked));
            }
        }

        public bool IsCheckedAllSelected
        {
            get => _isCheckedAllSelected;
            set
            {
                _isCheckedAllSelected = value;

                // Only a user toggle of the header checkbox reaches here with the guard off, and
                // it sets every filtered row to the new state.
                if (_isSettingCheckboxState == false)
                {
                    SetPrivateModulesSelectState(_isCheckedAllSelected);
                }
                RaisePropertyChanged(nameof(IsCheckedAllSelected));
            }
        }

        public double ListOfModulesWidth
        {
            get => _listOfModuleWidth;
            set
            {
                _listOfModuleWidth = value;
                RaisePropertyChanged(nameof(ListOfModulesWidth));
            }
        }

        public double ResizeWidthValueWhenPrivateSelected
        {
            get => _resizeWidthValueWhenPrivateSelected;
            set
            {
                _resizeWidthValueWhenPrivateSelected = value;
                // The value is always stored, but it is applied only in private-database mode. In
                // public mode the list stays collapsed at width 0 until SetDbSelectedTypeMessage
                // restores it.
                if (!IsPublicDbChecked)
                    ListOfModulesWidth = ResizeWidthValueWhenPrivateSelected;
            }
        }

        #region Constructors

        public PvListOfModulesViewModel(IEventAggregator eventHub, IJsonPvModuleService jsonPvModuleService)
        {
            _eventHub = eventHub;
            _jsonPvModuleService = jsonPvModuleService;

            #region Commands Instantiation
            CreateNewFileCommand = new DelegateCommand(CreateNewJsonFile);
            OpenFileExplorerCommand = new DelegateCommand(OpenFileExplorerCmd);
            CheckPvModuleCommand = new DelegateCommand(SetCheckedAllStateCmd);
            DeletePvModulesCommand = new DelegateCommand(DeletePvModules);
            // Both save commands stay disabled while the master list is empty; callers must raise
            // CanExecuteChanged after changing the list.
            SaveAsCommand = new DelegateCommand(SaveAsToJsonFile, CanExecuteSaveCommand);
            SaveCommand = new DelegateCommand(SaveToJsonFile, CanExecuteSaveAsCommand);
            TransferModulesPrivateDbToJson = new DelegateCommand(FromModulesToJsonCmd);
            TransferModulesJsonToPrivateDb = new DelegateCommand(ExportFromJsonListToPrivateDb);
            DeletePvModuleWithKeyCommand = new DelegateCommand(DeletePvModuleWithKeyCmd);
            #endregion

            #region Event Subscriptions

            // Handlers for the database mode switch, modules sent from the private database, a
            // selection made in the database list, and a request to clear the selection.
            _eventHub.Get<DbSelectedTypeEvent>().Subscribe(SetDbSelectedTypeMessage);
            _eventHub.Get<SetPvModulesToJsonEvent>().Subscribe(ImportPvModulesFromPrivateDb);
            _eventHub.Get<DbModuleSelectionEvent>().Subscribe(OnDbModuleSelection);
            _eventHub.Get<ClearSelectedEvent>().Subscribe(ClearSelectedModule);
            #endregion
        }

        #endregion

        /// <summary>
        /// Also called with null by CheckAndSaveIfModified. An empty list saves nothing. Without a
        /// known path the Save As dialog is shown; otherwise the file is overwritten in place.
        /// </summary>
        public void SaveToJsonFile(object obj)
        {
            if (JsonPvModulesList.GetCount() == 0) return;

            if (string.IsNullOrEmpty(_fullPathToJsonFile))
            {
                SaveAsToJsonFile(obj);
            }
            else
                SaveToJsonFileWithService(_fullPathToJsonFile);
        }

        #region Private methods

        /// <summary>
        /// Each module is matched case-insensitively on type name first, then short name, and the
        /// else-if adds it at most once. With empty filter text Contains("") is true, so every
        /// module with a non-empty type or short name is listed. A module with both names empty is
        /// never shown.
        /// </summary>
        private void FilterModules()
        {
            FilteredPvModules.Clear();

            foreach (var item in JsonPvModulesList.GetAll())
            {
                if (!string.IsNullOrEmpty(item.PvModule.ModuleTypeName) &&
                    item.PvModule.ModuleTypeName.Contains(ModuleFilterText, StringComparison.OrdinalIgnoreCase))
                    FilteredPvModules.Add(new PvModuleChecked(item.PvModule));
                else if (!string.IsNullOrEmpty(item.PvModule.ModuleShortName) &&
                         item.PvModule.ModuleShortName.Contains(ModuleFilterText, StringComparison.OrdinalIgnoreCase))
                    FilteredPvModules.Add(new PvModuleChecked(item.PvModule));
            }

            RaisePropertyChanged(nameof(FilteredPvModules));
            // With the guard off this also unchecks every newly built row.
            IsCheckedAllSelected = false;
        }

        private bool CanExecuteSaveCommand(object arg)
        {
            if (JsonPvModulesList.GetAll().Count == 0)
                return false;

            return true;
        }

        private bool CanExecuteSaveAsCommand(object arg)
        {
            if (JsonPvModulesList.GetAll().Count == 0)
                return false;

            return true;
        }

        private void ClearSelectedModule(ClearSelectedEvent obj) => SelectedPvModule = null;

        private void UpdateModuleSelection(PvModuleChecked value)
        {
            // When selection is blocked, ModuleSelectionChangeEvent is published and the flag is
            // read again, so a subscriber can unblock it synchronously.
            if (!ModuleSelectionManipulation.IsSelectionAllowed)
            {
                _eventHub.Publish(new ModuleSelectionChangeEvent());
                if (!ModuleSelectionManipulation.IsSelectionAllowed)
                {
                    // Still blocked: fall back to the cached module only if it came from this JSON
                    // list, wrapped anew; otherwise clear. No selection events are published in
                    // this branch.
                    if (ModuleSelectionManipulation.PvIoModuleCached.PvIoModuleChecked?.PvIoModule != null &&
                        ModuleSelectionManipulation.PvIoModuleCached.ModuleType == ModuleSelectionManipulation.ModuleType.Json)
                        _selectedPvModule = new PvModuleChecked(ModuleSelectionManipulation.PvIoModuleCached.PvIoModuleChecked.PvIoModule);
                    else
                        _selectedPvModule = null;
                }
                else
                {
                    _selectedPvModule = value;
                    PublishSelectionEvents();
                }
            }
            else
            {
                _selectedPvModule = value;
                PublishSelectionEvents();
                return;
            }
        }

        private void PublishSelectionEvents()
        {
            if (_selectedPvModule != null)
            {
                // The shared cache records this module as the JSON-side selection. It is rebuilt
                // as a PvIoModule, like the module sent in SetPvIoModuleEvent.
                ModuleSelectionManipulation.PvIoModuleCached = (ModuleSelectionManipulation.ModuleType.Json,
                    new PvIoModuleChecked(new PvIoModule(_selectedPvModule.PvModule)));

                _eventHub.Publish(new SetPvIoModuleEvent(new PvIoModule(_selectedPvModule.PvModule)));
                _eventHub.Publish(new JsonModuleSelectionEvent());
            }
            else
            {
                // A null selection only clears the cached module, keeping the Json type; no events
                // are published.
                ModuleSelectionManipulation.PvIoModuleCached = (ModuleSelectionManipulation.ModuleType.Json, null);
            }
        }

        private void OnDbModuleSelection(object obj)
        {
            // A selection in the database list clears the JSON selection through the null path of
            // the setter, so the shared cache is not rewritten here.
            SelectedPvModule = null;
            SaveCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();
        }

        private void ExportFromJsonListToPrivateDb(object obj)
        {
            // Collect all checked items
            List<PvModuleChecked> checkedItems = FilteredPvModules.Where(a => a.IsChecked).ToList();
            if (checkedItems.Count == 0)
                return;

            var convertedCheckedItems = checkedItems.Select(a => new PvIoModule(a.PvModule)).ToList();

            _eventHub.Publish(new SetPvModulesToPrivateDbEvent(convertedCheckedItems));
        }

        private void ImportPvModulesFromPrivateDb(SetPvModulesToJsonEvent obj)
        {
            List<string> existedModuleInList = new();

            foreach (var item in obj.Payload)
            {
                // A null short name compares as "". An existing module whose short name is null
                // yields null, which never equals "", so such modules match only by GuId.
                var moduleShortNameUpper = item.ModuleShortName?.ToUpper() ?? "";
                var guIdUpper = item.GuId.ToUpper();

                // Each accepted item is added to the master list at once. A later payload item
                // with the same GuId or short name is therefore also rejected. For example, "ab"
                // is rejected when "AB" is already listed, and it is reported as "[ab] -
                // TypeName".
                var exist = JsonPvModulesList.GetAll().Any(a => 
                    a.PvModule.GuId.ToUpper() == guIdUpper || 
                        a.PvModule.ModuleShortName?.ToUpper() == moduleShortNameUpper);

                if (exist) 
                {
                    existedModuleInList.Add($"[{ item.ModuleShortName }] - { item.ModuleTypeName }");
                    continue;
                }

                JsonPvModulesList.Add(new PvModuleChecked(item));
            }

            FilterModules();

            SaveCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();

            // All rejected modules are reported together in one message after the accepted ones
            // have been added and the list refiltered.
            if (existedModuleInList.Any())
            {
                var listToString = string.Join(", ", existedModuleInList);

                var messageText = $"{Translation.MessageBox_SelectedModulesWerentExported}" +
                    $" {listToString}!";

                HelperClass.ShowCustomMessageBox(messageText, CustomMessageBoxType.Ok);
            }
        }

        private void FromModulesToJsonCmd(object obj)
        {
            // Only a request is published here. This class receives modules only through
            // SetPvModulesToJsonEvent, in ImportPvModulesFromPrivateDb.
            _eventHub.Publish(new RequestForModulesEvent());
        }

        private void DeletePvModuleWithKeyCmd(object obj)
        {
            if (JsonPvModulesList.GetAll().Count == 0)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_EmptyEntry, CustomMessageBoxType.Ok);
                return;
            }

            // Confirmation is asked even when nothing is selected. Checkboxes are ignored here:
            // only the selected module is removed, by GuId.
            var eMsBoxQuestion = HelperClass.ShowCustomMessageBox(Translation.MessageBox_DeleteRecordQuestionJsonList, CustomMessageBoxType.YesNo);

            if (eMsBoxQuestion.ButtonSelected != ButtonSelected.Yes) return;

            if (SelectedPvModule != null)
            {
                JsonPvModulesList.Delete(SelectedPvModule.PvModule.GuId);
                FilterModules();
            }

            // After a Yes, the selection is cleared whether or not anything was deleted.
            SelectedPvModule = null;
            SaveCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();
        }

        private void DeletePvModules(object obj)
        {
            if (JsonPvModulesList.GetAll().Count == 0)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_EmptyEntry, CustomMessageBoxType.Ok);
                return;
            }
            // Collect all checked items
            List<PvModuleChecked> checkedItems = FilteredPvModules.Where(a => a.IsChecked).ToList();

            // Deletion needs either a checked row or a selected module.
            if (checkedItems.Count == 0 && SelectedPvModule == null)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_EmptyEntry, CustomMessageBoxType.Ok);
                return;
            }

            var eMsBoxQuestion = HelperClass.ShowCustomMessageBox(Translation.MessageBox_DeleteRecordsQuestionJsonList, CustomMessageBoxType.YesNo);

            if (eMsBoxQuestion.ButtonSelected != ButtonSelected.Yes) return;

            // Checked rows take precedence. The selected module is deleted only when no row is
            // checked, and deletion is always by GuId from the master list.
            if (checkedItems.Any())
            {
                foreach (var item in checkedItems)
                    JsonPvModulesList.Delete(item.PvModule.GuId);

                FilterModules();
            }
            else
            {
                if (SelectedPvModule != null)
                {
                    JsonPvModulesList.Delete(SelectedPvModule.PvModule.GuId);
                    FilterModules();
                }
            }

            SelectedPvModule = null;
            SaveCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();
        }

        private void SetPrivateModulesSelectState(bool? state)
        {
            // A null state counts as false. Only the rows currently shown by the filter are
            // changed.
            state ??= false;

            foreach (var item in FilteredPvModules)
                item.IsChecked = state.Value;
        }

        private void SetCheckedAllStateCmd(object parameter)
        {
            // Runs after a row checkbox toggles. The header is checked only when the count of
            // checked filtered rows equals the master count and is above 0. Example: 5 modules
            // with 3 shown and all 3 checked gives 3 ≠ 5, so the header stays unchecked.
            var checkedModules = FilteredPvModules.Where(module => module.IsChecked).ToList();

            // The guard keeps the IsCheckedAllSelected setter from rewriting every row while only
            // the header is synced.
            _isSettingCheckboxState = true;

            if (checkedModules.Count == JsonPvModulesList.GetCount() && checkedModules.Count > 0)
            {
                IsCheckedAllSelected = true; // It refers directly to the checkbox
            }
            else
                IsCheckedAllSelected = false;

            _isSettingCheckboxState = false;
        }

        private void SetDbSelectedTypeMessage(DbSelectedTypeEvent obj)
        {
            IsPublicDbChecked = obj.IsPublicDbSelected;

            // Public mode collapses the list to width 0 and drops the JSON selection. Private mode
            // restores the width last stored through ResizeWidthValueWhenPrivateSelected.
            if (IsPublicDbChecked)
            {
                ListOfModulesWidth = 0;
                SelectedPvModule = null;
            }
            else
            {
                ListOfModulesWidth = ResizeWidthValueWhenPrivateSelected;
            }
        }
        #endregion

        #region OpenFileDialog
        private void OpenFileExplorerCmd(object obj)
        {
            // Unsaved changes are offered for saving first. If the open dialog is then cancelled,
            // the list is left as it was.
            CheckAndSaveIfModified();

            OpenFileDialog dialog = new()
            {
                InitialDirectory = _initialPath,
                Filter = $"PvList files (*{string.Format(Constants.PvListSuffix)}" +
                         $")|*{string.Format(Constants.PvListSuffix)}"
            };

            if (dialog.ShowDialog() == true)
            {
                LoadPvModuleFromJsonFile(dialog.FileName);

                SaveCommand.RaiseCanExecuteChanged();
                SaveAsCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Json File Manipulation   
        private void CheckAndSaveIfModified()
        {
            // Asks only when the list reports changes. Callers go on after either answer, so No
            // discards the changes once the list is cleared or replaced.
            if (JsonPvModulesList.IsDirty)
            {
                var saveRecordQuestion = HelperClass.ShowCustomMessageBox(Translation.MessageBox_SaveChanges, CustomMessageBoxType.YesNo);

                if (saveRecordQuestion.ButtonSelected == ButtonSelected.Yes)
                {
                    SaveToJsonFile(null);
                }
            }
        }

        private void LoadPvModuleFromJsonFile(string filePath)
        {
            IsCheckedAllSelected = false;
            // The path is recorded before the existence check. A missing file still becomes the
            // Save target while the current list stays loaded.
            _fullPathToJsonFile = filePath;

            if (!File.Exists(_fullPathToJsonFile)) return;

            //Clear list of Json modules
            JsonPvModulesList.Clear();
            FilteredPvModules.Clear();

            // Modules are added through AddFromFile, unlike the Add used for imported modules.
            var deserializedModules = _jsonPvModuleService.GetModulesFromFile(_fullPathToJsonFile);

            // Load the new list from Json data
            deserializedModules.ForEach(a =>
                JsonPvModulesList.AddFromFile(new PvModuleChecked(a)));

            // Also reached after every successful save, so the displayed name follows the file
            // last written.
            JsonFileName = Path.GetFileName(_fullPathToJsonFile);

            FilterModules();
            SaveCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();
        }

        private void CreateNewJsonFile(object obj)
        {
            CheckAndSaveIfModified();

            // Clearing the path makes the next Save go through the Save As dialog. IsDirty is
            // reset after Clear so that the empty list is not offered for saving.
            _fullPathToJsonFile = string.Empty;
            JsonPvModulesList.Clear();
            JsonPvModulesList.IsDirty = false;
            JsonFileName = string.Empty;
            FilterModules();

            SaveCommand.RaiseCanExecuteChanged();
            SaveAsCommand.RaiseCanExecuteChanged();
        }

        private void SaveAsToJsonFile(object obj)
        {
            // The empty-list check repeats the one in SaveToJsonFile because this method is also
            // bound directly to SaveAsCommand.
            if (JsonPvModulesList.GetCount() == 0) return;

            SaveFileDialog saveFileDialog = new()
            {
                InitialDirectory = _initialPath,
                RestoreDirectory = true,
                Filter = $"PvList files (*{string.Format(Constants.PvListSuffix)}" +
                         $")|*{string.Format(Constants.PvListSuffix)}"
            };

            var filepath = saveFileDialog.ShowDialog() == true ? saveFileDialog.FileName : null;

            // A dismissed dialog, or one that returns no name, sets IsSavingCanceled, and nothing
            // is written.
            if (string.IsNullOrEmpty(filepath))
                IsSavingCanceled = true;
            else
            {
                IsSavingCanceled = false;
                SaveToJsonFileWithService(filepath);
            }
        }

        private void SaveToJsonFileWithService(string path)
        {
            // Only the inner PvModule of each wrapper is written, so checkbox state is not saved.
            var mappedModules = JsonPvModulesList.GetAll().Select(a => a.PvModule).ToList();

            bool isSaved = _jsonPvModuleService.SaveModulesToFile(path, mappedModules);

            if (isSaved)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_SavedModule, CustomMessageBoxType.Ok);
                // Reloading from the saved path makes it the current file, updates JsonFileName,
                // rebuilds the filtered rows and unchecks them. On failure the list, path and file
                // name stay unchanged.
                LoadPvModuleFromJsonFile(path);
            }
            else
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_UnsuccessfullySavedModule, CustomMessageBoxType.Ok);
            }
        }

        /// <summary>
        /// Written only by SaveAsToJsonFile, so it reflects the most recent Save As attempt.
        /// </summary>
        public bool IsSavingCanceled { get; set; }
        #endregion
    }
}
