using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Manager.Util;

namespace Manager.Database.Autotests
{
    [Serializable]
    public abstract class ATAbstractCommand : IATCommand
    {
        protected ATAbstractCommand()
        {
            Regions = new List<(int, int)>();
            AllowDrag = true;
            AllowCopyDelete = true;
            VisibleInDefinitions = true;
            Parameters = new CommandParameters();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Position of the command in its step, as read from or written to the AT_Index element.
        /// </summary>
        public int Index { get; set; }

        public bool AllowDrag { get; set; }
        public bool AllowCopyDelete { get; set; }
        public bool VisibleInDefinitions { get; set; }

        /// <summary>
        /// (master region id, child region mask) pairs the command is offered in.
        /// </summary>
        public List<(int, int)> Regions { get; set; }

        public CommandParameters Parameters { get; set; }

        /// <summary>
        /// The catalogue entry a step command was built from.
        /// </summary>
        public IATCommand CommandDefinition { get; set; }

        public ATCommands Commands { get; set; }

        public virtual IEnumerable<Object> GetDetails()
        {
            return Parameters;
        }

        public abstract XElement ToXML(int index);

        /// <summary>
        /// &lt;AT_Command AT_CommandType=".."&gt; with the index, the Id and the parameters.
        /// </summary>
        protected XElement CommandToXML(int index, string commandType)
        {
            XElement xComm = new XElement(MStructure.AT_Command.StringValue, new XAttribute(MStructure.AT_CommandType.StringValue, commandType));

            xComm.SetElementValue(MStructure.AT_Index.StringValue, index);
            xComm.SetElementValue(MStructure.Id.StringValue, Id);

            XElement xParameters = new XElement(MStructure.AT_CommandParameters.StringValue, "");
            foreach (CommandParameter commandParameter in Parameters)
            {
                xParameters.Add(commandParameter.ToXML());
            }
            xComm.Add(xParameters);

            return xComm;
        }

        /// <summary>
        /// A copy of the same type with its own regions and parameters; the definition and the
        /// step's command list stay shared.
        /// </summary>
        public virtual IATCommand DeepCopy()
        {
            ATAbstractCommand copy = (ATAbstractCommand)MemberwiseClone();
            copy.Regions = Regions == null ? null : new List<(int, int)>(Regions);
            copy.Parameters = new CommandParameters();
            if (Parameters != null)
            {
                foreach (CommandParameter originalParameter in Parameters)
                    copy.Parameters.Add(new CommandParameter(originalParameter));
            }
            return copy;
        }

        /// <summary>
        /// Reads what ToXML wrote: the index, and the value of each saved parameter into the
        /// command's parameter of the same Id. Saved parameters the command does not have are
        /// skipped; a parameter saved without a value keeps the value it has.
        /// </summary>
        protected static void parseXControl(ATAbstractCommand command, XElement xComm)
        {
            XElement xIndex = xComm.Element(MStructure.AT_Index.StringValue);
            if (xIndex != null)
                command.Index = int.Parse(xIndex.Value);

            XElement xParameters = xComm.Element(MStructure.AT_CommandParameters.StringValue);
            if (xParameters == null)
                return;

            foreach (XElement xParameter in xParameters.Elements(MStructure.AT_CommandParameter.StringValue))
            {
                CommandParameter parameter = command.Parameters.GetById(int.Parse(xParameter.Attribute(MStructure.Id.StringValue).Value));
                XElement xValue = xParameter.Element(MStructure.Value.StringValue);
                if (parameter != null && xValue != null)
                    parameter.Value = xValue.Value;
            }
        }
    }
}
