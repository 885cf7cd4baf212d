namespace AutoSequenceEditor.AutotestEditors
{
    /// <summary>
    /// How an editor of a step's command lets its values be changed: all, none, or those the user sets in the field.
    /// </summary>
    public enum FunctionControlEditMode
    {
        Normal,
        ReadOnly,
        UserRole
    }
}
