using Ion.PvDb.PanelsIo.Models;
using Ion.Tools.Common;

namespace Ion.PvDbGui.Core.Mvvc.Events;

/// <summary>The main window is closing.</summary>
public class AppClosingEvent { }

/// <summary>The selection of the catalogue list is to be cleared.</summary>
public class ClearSelectedEvent { }

/// <summary>Saving to the private catalogue failed.</summary>
public class DbErrorEvent { }

/// <summary>A module of the catalogue list was selected.</summary>
public class DbModuleSelectionEvent { }

/// <summary>A module of the .PvList list was selected.</summary>
public class JsonModuleSelectionEvent { }

/// <summary>A list asks the editor whether the selection may change.</summary>
public class ModuleSelectionChangeEvent { }

/// <summary>The window closes without a module for the parent program.</summary>
public class PvIoEmptyToAgentEvent { }

/// <summary>The checked private modules are asked for, to be put in the .PvList list.</summary>
public class RequestForModulesEvent { }

/// <summary>The public (true) or private (false) catalogue is shown.</summary>
public class DbSelectedTypeEvent
{
    public DbSelectedTypeEvent(bool isPublicDbSelected)
    {
        IsPublicDbSelected = isPublicDbSelected;
    }

    public bool IsPublicDbSelected { get; }
}

/// <summary>The module to send to the parent program.</summary>
public class PvIoModuleToAgentEvent : PubSubEvent<PvIoModule>
{
    public PvIoModuleToAgentEvent(PvIoModule payload) : base(payload) { }
}

/// <summary>The module to save in the private catalogue.</summary>
public class SavePvIoModuleEvent : PubSubEvent<PvIoModule>
{
    public SavePvIoModuleEvent(PvIoModule payload) : base(payload) { }
}

/// <summary>The module to show in the editor.</summary>
public class SetPvIoModuleEvent : PubSubEvent<PvIoModule>
{
    public SetPvIoModuleEvent(PvIoModule payload) : base(payload) { }
}

/// <summary>Private modules to add to the .PvList list.</summary>
public class SetPvModulesToJsonEvent : PubSubEvent<List<PvIoModule>>
{
    public SetPvModulesToJsonEvent(List<PvIoModule> payload) : base(payload) { }
}

/// <summary>Modules of the .PvList list to save in the private catalogue.</summary>
public class SetPvModulesToPrivateDbEvent : PubSubEvent<List<PvIoModule>>
{
    public SetPvModulesToPrivateDbEvent(List<PvIoModule> payload) : base(payload) { }
}
