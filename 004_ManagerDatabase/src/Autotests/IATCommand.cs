using System.Collections.Generic;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// A command of an autotest step, or its definition in the AutotestDataDisplay catalogue.
    /// </summary>
    public interface IATCommand
    {
        int Id { get; }
        string Name { get; }
        string Caption { get; }
        bool AllowDrag { get; }
        bool AllowCopyDelete { get; }
        bool VisibleInDefinitions { get; }
        CommandParameters Parameters { get; }

        /// <summary>
        /// (master region id, child region mask) pairs the command is offered in.
        /// </summary>
        List<(int, int)> Regions { get; }

        /// <summary>
        /// The command list of the step this command belongs to.
        /// </summary>
        ATCommands Commands { get; set; }

        IEnumerable<object> GetDetails();
        IATCommand DeepCopy();

        /// <summary>
        /// Gives each parameter without a value its default value.
        /// </summary>
        void SetParameterValueWithDefaults();
    }
}
