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
