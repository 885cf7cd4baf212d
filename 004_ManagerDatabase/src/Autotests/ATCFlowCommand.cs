using System;
using System.Xml.Linq;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// A flow command of an autotest step (pause, outputs, modes, appliance info ...).
    /// </summary>
    [Serializable]
    public class ATCFlowCommand : ATAbstractCommand
    {
        public ATCFlowCommand() : base()
        {
        }

        public override XElement ToXML(int index)
        {
            return CommandToXML(index, "flow");
        }
    }

    /// <summary>
    /// What the instrument does after a test ends, per outcome (pass, fail, no status).
    /// </summary>
    [Serializable]
    public class ATCOperationAfterEndTest : ATCFlowCommand
    {
        public ATCOperationAfterEndTest() : base()
        {
        }

        /// <summary>
        /// The catalogue's command (Id 7) with its default values, for a step's command list.
        /// </summary>
        public ATCOperationAfterEndTest(ATCommands commands) : base()
        {
            CopyDefinition(AutotestDataDisplay.Commands.GetById(7), commands);
            SetParameterValueWithDefaults();
        }
    }

    /// <summary>
    /// The result screen closing an autotest.
    /// </summary>
    [Serializable]
    public class ATCResultScreenCommand : ATCFlowCommand
    {
        public ATCResultScreenCommand() : base()
        {
        }
    }
}
