namespace Ion.PvDbGui.Core.Mvvc.Models;

/// <summary>
/// The modules of the open .PvList file. IsDirty tells that the list changed since it was loaded or saved.
/// </summary>
public class JsonPvModulesList
{
    private readonly List<PvModuleChecked> _modules = new();

    public bool IsDirty { get; set; }

    public void Add(PvModuleChecked module)
    {
        _modules.Add(module);
        IsDirty = true;
    }

    /// <summary>
    /// Adds a module read from the file, so the list stays unchanged.
    /// </summary>
    public void AddFromFile(PvModuleChecked module)
    {
        _modules.Add(module);
        IsDirty = false;
    }

    public void Clear()
    {
        _modules.Clear();
    }

    public void Delete(string guId)
    {
        if (_modules.RemoveAll(m => m.PvModule.GuId == guId) > 0)
            IsDirty = true;
    }

    public List<PvModuleChecked> GetAll() => _modules.ToList();

    public int GetCount() => _modules.Count;
}
