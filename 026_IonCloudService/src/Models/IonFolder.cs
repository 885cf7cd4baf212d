using System;
using System.Collections.Generic;
using Ion.Cloud.Service.Models.BaseModels;

namespace Ion.Cloud.Service.Models;

/// <summary>
/// A folder in the cloud; Children is filled by the recursive content queries.
/// </summary>
public class IonFolder : IonFileFolder
{
    public IonFolder(string id, string path, string name, DateTime? created, DateTime? modified)
        : this(null, id, path, name, created, modified)
    {
    }

    public IonFolder(string rootUrlKey, string id, string path, string name, DateTime? created, DateTime? modified)
        : base(rootUrlKey, id, path, name, created, modified)
    {
    }

    public List<IonFileFolder> Children { get; } = new List<IonFileFolder>();
}
