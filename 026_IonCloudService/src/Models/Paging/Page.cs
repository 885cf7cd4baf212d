using System.Collections.Generic;

namespace Ion.Cloud.Service.Models.Paging;

/// <summary>
/// One page of a listing; PageNumber counts from 1.
/// </summary>
public class Page<T>
{
    public List<T> Items { get; set; } = new List<T>();

    public int PageNumber { get; set; }

    public int NumberOfPages { get; set; }
}
