using System;
using System.Xml.Linq;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// A single test (measurement or inspection) in an autotest step.
    /// </summary>
    [Serializable]
    public class ATCSingleTest : ATAbstractCommand
    {
        public ATCSingleTest() : base()
        {
        }

        public override XElement ToXML(int index)
        {
            return CommandToXML(index, "singletest");
        }
    }
}
