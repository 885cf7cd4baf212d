using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        /// Takes the catalogue command's Id, names, switches, regions and a copy of its parameters for a command of
        /// the step whose command list is given.
        /// </summary>
        protected void CopyDefinition(IATCommand definition, ATCommands commands)
        {
            var source = (ATAbstractCommand)definition;
            CommandDefinition = definition;
            Id = source.Id;
            Name = source.Name;
            Caption = source.Caption;
            Description = source.Description;
            AllowDrag = source.AllowDrag;
            AllowCopyDelete = source.AllowCopyDelete;
            VisibleInDefinitions = source.VisibleInDefinitions;
            Regions = new List<(int, int)>(source.Regions);
            Parameters = new CommandParameters();
            foreach (CommandParameter parameter in source.Parameters)
                Parameters.Add(new CommandParameter(parameter));
            Commands = commands;
        }

        /// <summary>
        /// Each parameter without a value takes its default value.
        /// </summary>
        public void SetParameterValueWithDefaults()
        {
            foreach (CommandParameter parameter in Parameters.Where(x => x.Value == null && x.DefaultValue != null))
                parameter.Value = parameter.DefaultValue.ToString();
        }

        /// <summary>
        /// A step command from what ToXML wrote: a control command through its own constructor, any
        /// other a copy of the catalogue command of the same Id and type with the saved values.
        /// </summary>
        public static IATCommand FromXML(XElement xComm, ATCommands commands)
        {
            if ((string)xComm.Attribute(MStructure.AT_CommandType.StringValue) == "control")
                return new ATCControl(xComm, commands);

            int id = int.Parse(xComm.Element(MStructure.Id.StringValue).Value);
            string commandType = (string)xComm.Attribute(MStructure.AT_CommandType.StringValue);
            IATCommand definition = AutotestDataDisplay.Commands.FirstOrDefault(x => x.Id == id && x is ATAbstractCommand c && c.ToXML(0).Attribute(MStructure.AT_CommandType.StringValue)?.Value == commandType)
                ?? throw new InvalidDataException($"The autotest holds an unknown command {id} ({commandType}).");
            var command = (ATAbstractCommand)(ATCSingleTestReader.Read(definition, xComm, commands) ?? definition.DeepCopy());
            command.CommandDefinition = definition;
            command.Commands = commands;
            parseXControl(command, xComm);
            return command;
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
