using System;

namespace Ion.Cloud.Service.Models.BaseModels;

/// <summary>
/// A file or folder in the cloud. Path is the full cloud path starting with '/'; inside a project
/// its first part is the project key.
/// </summary>
public abstract class IonFileFolder
{
    protected IonFileFolder(string rootUrlKey, string id, string path, string name, DateTime? created, DateTime? modified)
    {
        ProjectKey = string.IsNullOrEmpty(rootUrlKey) ? null : rootUrlKey;
        CloudId = id;
        Path = path;
        Name = name;
        Created = created;
        Modified = modified;
    }

    public string CloudId { get; }

    public string Path { get; }

    public string Name { get; }

    /// <summary>
    /// Null outside a project.
    /// </summary>
    public string ProjectKey { get; }

    public bool IsProject => ProjectKey != null;

    /// <summary>
    /// The folder holding this item, "/" at the root.
    /// </summary>
    public string FolderPath
    {
        get
        {
            int index = Path.TrimEnd('/').LastIndexOf('/');
            return index <= 0 ? "/" : Path.Substring(0, index);
        }
    }

    public DateTime? Created { get; }

    public DateTime? Modified { get; }
}
