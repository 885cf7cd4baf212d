namespace AutoSequenceEditor.Autotests
{
    /// <summary>
    /// A custom inspection the user defined: a step with it is added to an autotest.
    /// </summary>
    public class CustomInspectionDefinition
    {
        public string Name { get; set; }
    }
}
