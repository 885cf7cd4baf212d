namespace Manager.WindowsComponents
{
    /// <summary>
    /// Интерфейс контрола для PromptControlForm
    /// </summary>
    public interface IPromptControl
    {
        /// <summary>
        /// Определяет вывод из программы
        /// </summary>
        PromptOutput PromptOutput { get; }
        /// <summary>
        /// Делает коммит, сценарии сохранения и т.д.
        /// </summary>
        /// <returns></returns>
        bool Commit();
    }
}
