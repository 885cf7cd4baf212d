using Manager.Database.Autotests;

namespace AutoSequenceEditor.AutotestEditors
{
    /// <summary>
    /// Pastes a copy of a command next to another command, in that command's list.
    /// </summary>
    public class CopyPasteManager
    {
        private readonly IATCommand source;
        private readonly IATCommand target;

        public CopyPasteManager(IATCommand source, IATCommand target)
        {
            this.source = source;
            this.target = target;
        }

        /// <param name="position">0 to paste before the target, 1 to paste after it.</param>
        public IATCommand CopyToPosition(int position)
        {
            ATCommands commands = target.Commands;
            IATCommand copy = source.DeepCopy();
            copy.Commands = commands;
            commands.Insert(commands.IndexOf(target) + position, copy);
            return copy;
        }
    }
}
