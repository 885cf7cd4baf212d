namespace Manager.Database.Interfaces
{
    /// <summary>
    /// A view value with the definition it shows.
    /// </summary>
    public interface IDefinitionBlock<T>
    {
        T ObjectDefinition { get; }
    }
}
