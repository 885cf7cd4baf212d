/*
 * Backs a view that lists PV IO modules from a public and a private database, grouped by supplier
 * and narrowed by two text filters. The public set is read once at construction; the private set
 * is read when that database is chosen and again after each save or delete. Supplier filtering
 * builds the supplier list, choosing suppliers rebuilds the module list, and both filters clear
 * and rebuild these collections rather than editing them. Saves, deletes, JSON export requests and
 * selection changes arrive as event-aggregator messages or commands, and the five subscriptions
 * are released in Dispose. Module selection goes through static ModuleSelectionManipulation state,
 * which can hold a cached module and refuse a new selection.
 */
using Ion.Tools.Common;
using Ion.PvDbGui.Core.Commands;
using Ion.PvDbGui.Core.DbLogic;
using Ion.PvDbGui.Core.Dtos;
using Ion.PvDbGui.Core.Translations;
using Ion.PvDbGui.Core.Mvvc.Events;
using Ion.PvDbGui.Core.Mvvc.Helpers;
using Ion.PvDbGui.Core.Mvvc.Models;
using Ion.PvDbGui.Core.Mvvc.ViewModels;
using Ion.PvDbGui.Core.Interfaces;
using Ion.PvDb.PanelsIo;
using Ion.PvDb.PanelsIo.Models;
using Serilog;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ion.Tools.IonLogger;
using Ion.Tools.WPF;
using Ion.PvDbGui.Core.Mvvc.Enums;
using static Ion.PvDbGui.Core.Mvvc.Enums.Enums;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using Ion.PvDbGui.Core.Mvvc.Views;
namespace Ion.PvDbGui.Core.Mvvc.ViewModels
{
    public class DbUserControlViewModel : ViewModelBase, IDisposable
    {
        private readonly Tools.Common.IEventAggregator _eventHub;
        private readonly IPvModuleFactory _pvModuleFactory;
        private readonly IPvIoModuleValidationService _validationService;
        private readonly IPvModulePrivateSaveService _dbSaveService;
        private readonly IIonLogger _logger;
        /// <summary>
        /// Subscription tokens from the constructor, kept so Dispose can unsubscribe every handler.
        /// </summary>
        private readonly List<IDisposable> _eventList = new List<IDisposable>();
        /// <summary>
        /// Backing field written only through the selection helpers, so assigning SelectedModule
        /// may leave a different module stored here than the one assigned.
        /// </summary>
        private PvIoModuleChecked _selectedModule;

        public DelegateCommand CheckPrivatePvModuleCommand { get; }
        public DelegateCommand DeletePrivatePvModuleWithDeleteKeyCommand { get; }
        public DelegateCommand DeleteCheckedPvModulesCommand { get; }

        public QType SelectedDb { get; set; } = QType.Public;
        public Dictionary<string, List<PvIoModule>> PvIoModulePublicDictionary { get; } = new Dictionary<string, List<PvIoModule>>();
        public Dictionary<string, List<PvIoModule>> PvIoModulePrivateDictionary { get; set; }
        public ObservableCollection<PvIoModuleChecked> ListOfFilteredModules { get; set; } = new ObservableCollection<PvIoModuleChecked>();
        public ObservableCollection<SupplierDto> ListOfFilteredSuppliers { get; set; } = new ObservableCollection<SupplierDto>();
        public PvIoModuleChecked SelectedModule
        {
            get => _selectedModule;
            set
            {
                // UpdateSelection may keep the cached module, re-find it in the filtered list or
                // refuse the change, depending on ModuleSelectionManipulation.
                UpdateSelection(value);
                RaisePropertyChanged(nameof(SelectedModule));
            }
        }

        private bool _isPublicDbChecked = true;
        public bool IsPublicDbChecked
        {
            get => _isPublicDbChecked;
            set
            {
                _isPublicDbChecked = value;

                // ResetFilters runs while SelectedDb still holds the old database; SelectedDb
                // changes only in HandleDbSelection below.
                ResetFilters();
                // FilterSuppliers restores the supplier names it finds selected, so emptying the
                // selection here makes the switch start with no supplier chosen.
                SelectedSuppliers?.Clear();
                HandleDbSelection();

                _eventHub.Publish(new DbSelectedTypeEvent(IsPublicDbChecked));
                RaisePropertyChanged(nameof(IsPublicDbChecked));
            }
        }

        private string _supplierFilterText = string.Empty;
        public string SupplierFilterText
        {
            get => _supplierFilterText;
            set
            {
                _supplierFilterText = value;
                // Clearing first means FilterSuppliers finds no supplier names to restore, so each
                // change of the supplier text drops the supplier selection.
                SelectedSuppliers?.Clear();
                FilterSuppliers(SelectedDb);
            }
        }

        private string _moduleFilterText = string.Empty;
        public string ModuleFilterText
        {
            get => _moduleFilterText;
            set
            {
                _moduleFilterText = value;
                // Only the module list is rebuilt; the supplier list and supplier selection stay
                // as they are.
                ListOfFilteredModules.Clear();
                if (SelectedSuppliers != null)
                {
                    foreach (var dto in SelectedSuppliers)
                    {
                        if (dto.Modules != null)
                            FilterModulesByType(dto.Modules);
                    }
                }
            }
        }

        private List<SupplierDto> _selectedSuppliers = new List<SupplierDto>();
        public List<SupplierDto> SelectedSuppliers
        {
            get => _selectedSuppliers;
            set
            {
                _selectedSuppliers = value;
                // The header checkbox setter runs while _isSettingCheckboxState is false, so it
                // unchecks every module still in the old list before the list is cleared.
                IsCheckedAllSelected = false;
                ListOfFilteredModules.Clear();

                if (_selectedSuppliers == null)
                    return;

                // Each supplier adds fresh PvIoModuleChecked wrappers, so checkbox states from the
                // previous list are not carried over.
                foreach (var dto in _selectedSuppliers)
                {
                    FilterModulesByType(dto.Modules);
                }


            }
        }

        private bool _isCheckedAllSelected;

        public bool IsCheckedAllSelected
        {
            get => _isCheckedAllSelected;
            set
            {
                _isCheckedAllSelected = value;
                // When the state only mirrors the per-module checkboxes, pushing it back would
                // overwrite them; see SetCheckedAllStateCmd.
                if (!_isSettingCheckboxState)
                {
                    SetPrivateModulesSelectState(_isCheckedAllSelected);
                }

                RaisePropertyChanged(nameof(IsCheckedAllSelected));
            }
        }

        public DbUserControlViewModel(IEventAggregator eventHub, IPvModuleFactory pvModuleFactory, IPvIoModuleValidationService validationService, IPvModulePrivateSaveService dbSaveService, IIonLogger logger)
        {
            _eventHub = eventHub;
            _pvModuleFactory = pvModuleFactory;
            _validationService = validationService;
            _dbSaveService = dbSaveService;
            _logger = logger;

            _eventList.Add(_eventHub.Get<ClearSelectedEvent>().Subscribe(ClearSelectedModule));
            _eventList.Add(_eventHub.Get<SavePvIoModuleEvent>().Subscribe(SavePvModuleToPrivateDb));
            _eventList.Add(_eventHub.Get<RequestForModulesEvent>().Subscribe(RequestForSelectedPrivateModulesForJsonFile));
            _eventList.Add(_eventHub.Get<SetPvModulesToPrivateDbEvent>().Subscribe(SavePvModulesToPrivateDb));
            _eventList.Add(_eventHub.Get<JsonModuleSelectionEvent>().Subscribe(OnJsonModuleSelection));

            CheckPrivatePvModuleCommand = new DelegateCommand(SetCheckedAllStateCmd);
            DeletePrivatePvModuleWithDeleteKeyCommand = new DelegateCommand(DeletePrivatePvModuleWithKeyCmd);
            DeleteCheckedPvModulesCommand = new DelegateCommand(DeletePvModulesCmd);

            // LoadPublicDb adds to the dictionary without clearing it, and this constructor is its
            // only caller.
            LoadPublicDb();
            FilterSuppliers(QType.Public);
        }

        /// <summary>
        /// SelectedDb must be set before FilterSuppliers, because that call reassigns
        /// SelectedSuppliers, whose setter reads SelectedDb in FilterModulesByType.
        /// </summary>
        private void HandleDbSelection()
        {
            if (IsPublicDbChecked)
            {
                SelectedDb = QType.Public;
                FilterSuppliers(QType.Public);
            }
            else
            {
                // The private database is read again on every switch, so changes saved while the
                // public view was shown appear here.
                LoadPrivateDb();
                SelectedDb = QType.Private;
                FilterSuppliers(QType.Private);
            }
        }

        private void ResetFilters()
        {
            SupplierFilterText = string.Empty;
            ModuleFilterText = string.Empty;

            RaisePropertyChanged(SupplierFilterText);
            RaisePropertyChanged(ModuleFilterText);
        }
        /// <summary>
        /// Goes through the SelectedModule setter, so a cached module may stay selected instead of
        /// becoming null.
        /// </summary>
        private void OnJsonModuleSelection(object? obj) { SelectedModule = null; }
        private void RequestForSelectedPrivateModulesForJsonFile(RequestForModulesEvent obj)
        {
            // The private dictionary stays null until the private database has been loaded once,
            // and until then nothing is published.
            if (PvIoModulePrivateDictionary == null)
                return;

            // Only checked modules that are not read-only and are in the current filtered list are
            // sent in the reply event.
            var selectedModules = ListOfFilteredModules.Where(a => !a.PvIoModule.IsReadOnly && a.IsChecked).ToList();

            var listOfPvModules = selectedModules.Select(a => a.PvIoModule).ToList();

            var eventPayload = new SetPvModulesToJsonEvent(listOfPvModules);

            _eventHub.Publish(eventPayload);
        }

        private bool _isSettingCheckboxState;
        /// <summary>
        /// Keeps the header checkbox in step with the module checkboxes: it becomes true only when
        /// every listed module is checked and the list is not empty. Example: 3 of 5 checked gives
        /// false, and without the flag that false would uncheck the other 3 as well.
        /// </summary>
        private void SetCheckedAllStateCmd(object? parameter)
        {
            var filteredSelectedModules = ListOfFilteredModules.Where(module => module.IsChecked).Select(module => module.PvIoModule).ToList();
            _isSettingCheckboxState = true;
            if (filteredSelectedModules.Count == ListOfFilteredModules.Count && filteredSelectedModules.Count > 0)
            {
                IsCheckedAllSelected = true;
            }
            else
            {
                IsCheckedAllSelected = false;
            }
            _isSettingCheckboxState = false;
        }

        /// <summary>
        /// A null state counts as false, so every listed module is unchecked.
        /// </summary>
        private void SetPrivateModulesSelectState(bool? state)
        {
            if (state == null)
                state = false;

            foreach (var pvIoModule in ListOfFilteredModules)
                pvIoModule.IsChecked = (bool)state;
        }

        /// <summary>
        /// Runs only for a selected module in the private view; an empty list only shows a message,
        /// and the public view does nothing.
        /// </summary>
        private void DeletePrivatePvModuleWithKeyCmd(object? parameter)
        {
            if (ListOfFilteredModules.Count == 0)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_EmptyEntry, CustomMessageBoxType.Ok);
            }
            else if (SelectedModule != null && SelectedDb == QType.Private)
            {
                var customMessageBox = HelperClass.ShowCustomMessageBox(Translation.MessageBox_DeleteRecordQuestion, CustomMessageBoxType.YesNo);

                if (customMessageBox.ButtonSelected != ButtonSelected.Yes)
                    return;

                if (PvIoModulePrivateDictionary != null && PvIoModulePrivateDictionary.ContainsKey(SelectedModule.PvIoModule.SupplierName))
                {
                    // The module is removed from the in-memory dictionary first, and the supplier
                    // key goes once its list is empty, so that supplier leaves the supplier list
                    // on the next refilter.
                    PvIoModulePrivateDictionary[SelectedModule.PvIoModule.SupplierName].Remove(SelectedModule.PvIoModule);

                    if (!PvIoModulePrivateDictionary[SelectedModule.PvIoModule.SupplierName].Any())
                    {
                        PvIoModulePrivateDictionary.Remove(SelectedModule.PvIoModule.SupplierName);
                    }

                    // The delete call happens only when the supplier key is found; otherwise only
                    // the refilter below runs.
                    _pvModuleFactory.DeletePvModule(SelectedModule.PvIoModule);
                }

                FilterSuppliers(SelectedDb);

                SelectedModule = null;
            }
        }

        /// <summary>
        /// Checked modules take priority, and SelectedModule is deleted only when none are checked.
        /// </summary>
        private void DeletePvModulesCmd(object? parameter)
        {
            try
            {
                if (ListOfFilteredModules.Count == 0)
                {
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_EmptyEntry, CustomMessageBoxType.Ok);
                    return;
                }

                // Filter the list of selected modules where the IsChecked property is true
                var listOfModulesToDeleteFromDb = ListOfFilteredModules.Where(a => a.IsChecked).ToList();

                if (listOfModulesToDeleteFromDb.Count == 0 && SelectedModule == null)
                {
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_EmptyEntry, CustomMessageBoxType.Ok);
                    return;
                }

                var customMessageBox = HelperClass.ShowCustomMessageBox(Translation.MessageBox_DeleteAllRecordQuestion, CustomMessageBoxType.YesNo);

                if (customMessageBox.ButtonSelected != ButtonSelected.Yes)
                    return;

                if (listOfModulesToDeleteFromDb.Any())
                {
                    // Each successful delete reloads the private dictionary and refilters, so with
                    // three checked modules the database can be read three times.
                    foreach (var pvIoModule in listOfModulesToDeleteFromDb)
                    {
                        var result = _pvModuleFactory.DeletePvModule(pvIoModule.PvIoModule);

                        if (result)
                        {
                            LoadPrivateDb();
                            FilterSuppliers(SelectedDb);
                        }
                    }
                }
                else if (SelectedModule != null)
                {
                    var result = _pvModuleFactory.DeletePvModule(SelectedModule.PvIoModule);
                    if (result)
                    {
                        LoadPrivateDb();
                        FilterSuppliers(SelectedDb);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and not rethrown, so a failure partway leaves earlier
                // deletions in place.
                _logger.Error($"Delete item from db wasn't successfully with message: {exc}");
            }
        }

        /// <summary>
        /// Batch save: each module passes a field check, then a database check, then the save, and
        /// failures are collected as "[ShortName] - TypeName" labels rather than stopping the loop.
        /// </summary>
        private void SavePvModulesToPrivateDb(SetPvModulesToPrivateDbEvent obj)
        {
            var messagesOfInvalidSaves = new List<(IsDbValid validationResult, string moduleInfo)>();

            foreach (var pvIoModule in obj.Payload)
            {
                var isValid = _validationService.IsPvIoModuleValid(pvIoModule);

                // Only a NotValidModule result stops a module here; other results of this first
                // check go on to the database check.
                if (isValid.Payload == IsDbValid.NotValidModule)
                {
                    messagesOfInvalidSaves.Add((IsDbValid.NotValidModule, $"[{pvIoModule.ModuleShortName}] - {pvIoModule.ModuleTypeName}"));
                    continue;
                }

                var isValidInDb = _validationService.IsPvIoModuleDbValid(pvIoModule);

                // ValidModule, ValidDirty and ValidUpdate go on to the save; every other result is
                // recorded with its own value so the single-module case below can choose its
                // message.
                switch (isValidInDb)
                {
                    case IsDbValid.ValidModule:
                    case IsDbValid.ValidDirty:
                    case IsDbValid.ValidUpdate:
                        break;
                    default:
                        messagesOfInvalidSaves.Add((isValidInDb, $"[{pvIoModule.ModuleShortName}] - {pvIoModule.ModuleTypeName}"));
                        continue;
                }

                var isDbSaveSuccess = _dbSaveService.SaveModule(pvIoModule);

                if (!isDbSaveSuccess.IsSuccess)
                    messagesOfInvalidSaves.Add((IsDbValid.NotValidModule, $"[{pvIoModule.ModuleShortName}] - {pvIoModule.ModuleTypeName}"));
            }

            // A one-module batch with one failure gets the specific message of the single save,
            // and its three cases return before the refresh; any other result shows no message and
            // still refreshes.
            if (messagesOfInvalidSaves.Any() && messagesOfInvalidSaves.Count == 1 && obj.Payload.Count == 1)
            {
                var message = messagesOfInvalidSaves.First();

                switch (message.validationResult)
                {
                    case IsDbValid.NotValidSnMismatch:
                        HelperClass.ShowCustomMessageBox(Translation.MessageBox_ShortNameAlreadyPresent, CustomMessageBoxType.Ok);
                        _eventHub.Publish(new DbErrorEvent());
                        return;
                    case IsDbValid.ValidNotDirty:
                        HelperClass.ShowCustomMessageBox(Translation.MessageBox_IdenticalModule, CustomMessageBoxType.Ok);
                        return;
                    case IsDbValid.NotValidModule:
                        HelperClass.ShowCustomMessageBox(Translation.MessageBox_Mandatory, CustomMessageBoxType.Ok);
                        return;
                }
            }
            else if (messagesOfInvalidSaves.Any())
            {
                // Example: two failures give "[A1] - T1, [B2] - T2" after the translated prefix.
                var listOfModules = string.Join(", ", messagesOfInvalidSaves.Select(m => m.moduleInfo));
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_SelectedModulesWerentSaved + " " + listOfModules, CustomMessageBoxType.Ok);
            }
            else
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_SavedModuleInPrivateDb, CustomMessageBoxType.Ok);
            }

            // The private view is rebuilt only when it is the one shown; otherwise
            // HandleDbSelection loads it on the next switch.
            if (SelectedDb == QType.Private)
            {
                LoadPrivateDb();
                FilterSuppliers(QType.Private);
            }
        }

        /// <summary>
        /// Single save: the field check stops with its message text, the three handled database
        /// results stop with their own message, and any other result goes on to the save.
        /// </summary>
        private void SavePvModuleToPrivateDb(SavePvIoModuleEvent obj)
        {
            var pvIoModule = obj.Payload;

            var isValid = _validationService.IsPvIoModuleValid(pvIoModule);

            if (!isValid.IsSuccess)
            {
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_InvalidModulesFixProperties + "\n" + isValid.Message, CustomMessageBoxType.Ok);
                return;
            }

            var isValidInDb = _validationService.IsPvIoModuleDbValid(pvIoModule);

            switch (isValidInDb)
            {
                // A short-name clash also publishes DbErrorEvent, as a failed save does.
                case IsDbValid.NotValidSnMismatch:
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_ShortNameAlreadyPresent, CustomMessageBoxType.Ok);
                    _eventHub.Publish(new DbErrorEvent());
                    return;
                case IsDbValid.ValidNotDirty:
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_IdenticalModule, CustomMessageBoxType.Ok);
                    return;
                case IsDbValid.NotValidModule:
                    HelperClass.ShowCustomMessageBox(Translation.MessageBox_Mandatory, CustomMessageBoxType.Ok);
                    return;
            }

            var isDbSaveWasSuccess = _dbSaveService.SaveModule(pvIoModule);

            if (!isDbSaveWasSuccess.IsSuccess)
            {
                HelperClass.ShowCustomMessageBox(
                    Translation.MessageBox_ErrorOccurredWhenSavingToPrivateDb + "\n" + isDbSaveWasSuccess.Message,
                    CustomMessageBoxType.Ok);
                _eventHub.Publish(new DbErrorEvent());
                return;
            }

            HelperClass.ShowCustomMessageBox(Translation.MessageBox_SavedModuleInPrivateDb, CustomMessageBoxType.Ok);

            if (SelectedDb != QType.Private)
                return;

            LoadPrivateDb();
            FilterSuppliers(QType.Private);
        }

        private void ClearSelectedModule(ClearSelectedEvent obj)
        {
            SelectedModule = null;
        }

        private void LoadPublicDb()
        {
            try
            {
                // Public modules are grouped by supplier name, and each copy is built with true as
                // the second constructor argument; private copies use false.
                var modules = _pvModuleFactory.GetModules(string.Empty, QType.Public);
                var groupedSuppliers = modules.GroupBy(a => a.SupplierName);

                foreach (var supplier in groupedSuppliers)
                {
                    var lst = new List<PvIoModule>();

                    supplier.ForEach(a => lst.Add(new PvIoModule(a, true)));
                    PvIoModulePublicDictionary.Add(supplier.Key, lst);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc.Message, "Can not load PublicDb!!!");

                // The exception is rethrown after logging, so a failed public load also fails the
                // constructor.
                throw;
            }
        }

        private void LoadPrivateDb()
        {
            try
            {
                var modules = _pvModuleFactory.GetModules(string.Empty, QType.Private);
                var groupedSuppliers = modules.GroupBy(a => a.SupplierName);

                // The same dictionary instance is kept and cleared, so it is refilled with fresh
                // module objects on every reload.
                PvIoModulePrivateDictionary ??= new Dictionary<string, List<PvIoModule>>();
                PvIoModulePrivateDictionary.Clear();

                foreach (var supplier in groupedSuppliers)
                {
                    var lst = new List<PvIoModule>();

                    supplier.ForEach(a => lst.Add(new PvIoModule(a, false)));
                    PvIoModulePrivateDictionary.Add(supplier.Key, lst);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc.Message, "Can not load PrivateDb!!!");

                throw;
            }
        }

        private void FilterModulesByType(List<PvIoModule> modules)
        {
            // An empty supplier list adds nothing.
            if (!modules.Any())
                return;

            switch (SelectedDb)
            {
                case QType.Public:
                    foreach (var module in modules)
                    {
                        // For the public database the filter text is upper-cased and matched by
                        // ordinal Contains against the type name only.
                        if (module.ModuleTypeName.Contains(ModuleFilterText.ToUpper()))
                            ListOfFilteredModules.Add(new PvIoModuleChecked(module));
                    }
                    break;

                case QType.Private:
                    foreach (var module in modules)
                    {
                        // For the private database the text is matched without regard to case,
                        // first against the type name and then against the short name, and each
                        // module is added at most once.
                        if (module.ModuleTypeName.Contains(ModuleFilterText, StringComparison.OrdinalIgnoreCase))
                            ListOfFilteredModules.Add(new PvIoModuleChecked(module));
                        else if (module.ModuleShortName.Contains(ModuleFilterText, StringComparison.OrdinalIgnoreCase))
                            ListOfFilteredModules.Add(new PvIoModuleChecked(module));
                    }
                    break;
            }
        }

        private void FilterSuppliers(QType qType)
        {
            // Supplier names are captured before the clear below, so the selection can be restored
            // after the list is rebuilt.
            var selectedSuppliersBeforeClearing = SelectedSuppliers.Select(selectedSupplier => selectedSupplier.SupplierName).ToList();

            ListOfFilteredSuppliers.Clear();
            ListOfFilteredModules.Clear();

            var selectedModules = new Dictionary<string, List<PvIoModule>>();
            if (qType == QType.Public)
            {
                // Suppliers whose name starts with the filter are added first, then those that
                // only contain it; the two sets never overlap, so Add does not meet a duplicate
                // key. An empty filter makes every name a prefix match.
                var firstLst = PvIoModulePublicDictionary.Where(a => a.Key.ToUpper().StartsWith(_supplierFilterText.ToUpper())).ToList();
                var secondLst = PvIoModulePublicDictionary.Where(a => !a.Key.ToUpper().StartsWith(_supplierFilterText.ToUpper()) && a.Key.ToUpper().Contains(_supplierFilterText.ToUpper())).ToList();

                firstLst.ForEach(a => selectedModules.Add(a.Key, a.Value));
                secondLst.ForEach(a => selectedModules.Add(a.Key, a.Value));
            }
            else if (PvIoModulePrivateDictionary != null)
            {
                var firstLst = PvIoModulePrivateDictionary.Where(a => a.Key.ToUpper().StartsWith(_supplierFilterText.ToUpper())).ToList();
                var secondLst = PvIoModulePrivateDictionary.Where(a => !a.Key.ToUpper().StartsWith(_supplierFilterText.ToUpper()) && a.Key.ToUpper().Contains(_supplierFilterText.ToUpper())).ToList();

                firstLst.ForEach(a => selectedModules.Add(a.Key, a.Value));
                secondLst.ForEach(a => selectedModules.Add(a.Key, a.Value));
            }

            foreach (var module in selectedModules)
            {
                var dto = new SupplierDto(module.Key);
                dto.Modules.AddRange(module.Value);

                ListOfFilteredSuppliers.Add(dto);
            }

            SelectedSuppliers?.Clear();
            // Only suppliers that still pass the filter are selected again, and this setter
            // rebuilds ListOfFilteredModules from them.
            SelectedSuppliers = ListOfFilteredSuppliers.Where(b => selectedSuppliersBeforeClearing.Any(a => b.SupplierName == a)).ToList();

            RaisePropertyChanged(nameof(SelectedSuppliers));
        }

         /// <summary>
         /// Sends the selection to one of two paths depending on whether
         /// ModuleSelectionManipulation currently allows a change.
         /// </summary>
         private 
           
            void UpdateSelection(PvIoModuleChecked value)
            {
                if (ModuleSelectionManipulation.IsSelectionAllowed)
                    UpdateSelectionWhenAllowed(value);
                else
                    UpdateSelectionWhenNotAllowed(value);
            }

            /// <summary>
            /// With an empty cache the value is taken directly; when the current module is the
            /// cached one, a null value re-finds it in the rebuilt list instead of clearing it.
            /// </summary>
            void UpdateSelectionWhenAllowed(PvIoModuleChecked value)
            {
                if (ModuleSelectionManipulation.PvIoModuleCached.Item1 == ModuleSelectionManipulation.ModuleType.Empty)
                    _selectedModule = value;

                if (IsSelectedModuleCached(_selectedModule))
                    _selectedModule = value ?? GetReSelectedModuleOrNull();
                else
                    _selectedModule = value;

                PublishSelectionEvents();
            }

            /// <summary>
            /// While changes are locked, a null keeps the cached module when it is current, and
            /// choosing the cached module is accepted as is.
            /// </summary>
            void UpdateSelectionWhenNotAllowed(PvIoModuleChecked value)
            {
                if (value == null)
                {
                    _selectedModule = IsSelectedModuleCached(_selectedModule) ? GetReSelectedModuleOrNull() : null;
                }
                else if (IsSelectedModuleCached(value))
                {
                    _selectedModule = value;
                }
                else
                {
                    // IsSelectionAllowed is read again after publishing, so a handler of this
                    // event can allow the change; otherwise the old selection is kept.
                    _eventHub.Publish(new ModuleSelectionChangeEvent());

                    if (!ModuleSelectionManipulation.IsSelectionAllowed)
                    {
                        _selectedModule = IsSelectedModuleCached(_selectedModule) ? GetReSelectedModuleOrNull() : null;
                    }
                    else
                    {
                        // The instance with the same GuId is taken from the filtered list, which
                        // gives null if that module has been filtered out.
                        _selectedModule = ListOfFilteredModules.FirstOrDefault(a => a.PvIoModule.GuId == value.PvIoModule.GuId);
                        PublishSelectionEvents();
                    }
                }
            }

            /// <summary>
            /// True when the GuIds match and the cached type fits the database now shown; two nulls
            /// count as equal, so an empty cache matches a null value when the type fits.
            /// </summary>
            bool IsSelectedModuleCached(PvIoModuleChecked value)
            {
                return ModuleSelectionManipulation.PvIoModuleCached.Item2?.PvIoModule.GuId == value?.PvIoModule.GuId &&
                    ((IsPublicDbChecked && ModuleSelectionManipulation.PvIoModuleCached.Item1 == ModuleSelectionManipulation.ModuleType.Public) ||
                    (!IsPublicDbChecked && ModuleSelectionManipulation.PvIoModuleCached.Item1 == ModuleSelectionManipulation.ModuleType.Private));
            }

            /// <summary>
            /// Refiltering creates new wrapper objects, so the module is looked up again by GuId in
            /// the current list, and null is returned when it is not there.
            /// </summary>
            PvIoModuleChecked GetReSelectedModuleOrNull()
            {
                return IsSelectedModuleCached(_selectedModule) ?
                    ListOfFilteredModules.FirstOrDefault(a => a.PvIoModule.GuId == _selectedModule?.PvIoModule.GuId) : null;
            }

            void PublishSelectionEvents()
            {
                // Selection events go out only for a non-null module, but the cache below is
                // written every time, so a null clears it.
                if (_selectedModule != null)
                {
                    _eventHub.Publish(new DbModuleSelectionEvent());
                    _eventHub.Publish(new SetPvIoModuleEvent(_selectedModule.PvIoModule));
                }

                ModuleSelectionManipulation.PvIoModuleCached = IsPublicDbChecked ?
                    (ModuleSelectionManipulation.ModuleType.Public, _selectedModule) :
                    (ModuleSelectionManipulation.ModuleType.Private, _selectedModule);
            }

            private bool _disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit Dispose call releases the five event subscriptions; a finalizer call
        /// does nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                foreach (var ed in _eventList)
                    ed.Dispose();
            }
        }

        ~DbUserControlViewModel()
        {
            Dispose(false);
        }

    }
}
