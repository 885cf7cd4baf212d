using System.Collections.Generic;

namespace Ion.Tools.Common;

/// <summary>
/// A node of a tree that holds child nodes.
/// </summary>
public interface IParent
{
    IEnumerable<object> Children { get; }
}

/// <summary>
/// A node of a tree that knows its parent.
/// </summary>
public interface IChild
{
    object Parent { get; }
}
