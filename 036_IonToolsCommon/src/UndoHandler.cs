namespace Ion.Tools.Common;

/// <summary>
/// The undo history of one view; registered once per view scope.
/// </summary>
public interface IUndoHandler
{
}

public class UndoHandler : IUndoHandler
{
}
