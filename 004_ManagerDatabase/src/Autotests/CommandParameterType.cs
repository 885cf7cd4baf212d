namespace Manager.Database.Autotests
{
    /// <summary>
    /// How a command parameter is edited and what its value means.
    /// </summary>
    public enum CommandParameterType
    {
        StoredValueInSeconds,
        ScreenText,
        CheckBox,
        Search,
        Image,
        MultiSelectCheckBox,
        MultiSelectCheckBoxWithTranslation,
        State,
        OperationAfterTestMode,
        Loop,
        PauseTypeDropDown,
        CommunicationSettings,
        RepeatSetting,
        StructureObjectType,
        String,
        OtfString,
        OtfInteger
    }
}
