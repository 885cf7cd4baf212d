/*
 * Represents a control-type autotest command that holds its own parameter list. An instance starts
 * from defaults, from a definition command of exactly this type, or from XML. In the XML case the
 * definition is looked up in AutotestDataDisplay.Commands by the Id element, and parseXControl
 * then reads the rest. ToXML writes the index, the id and each parameter. DeepCopy rebuilds every
 * parameter but shares the definition reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Util;

namespace Manager.Database.Autotests
{
    [Serializable]
    public class ATCControl : ATAbstractCommand
    {
        public ATCControl() : base()
        {
            Regions = new List<(int, int)>();
            AllowDrag = true;
            AllowCopyDelete = true;
            VisibleInDefinitions = true;
            Parameters = new CommandParameters();
        }

        public ATCControl(IATCommand iATCommand, ATCommands commands) : this()
        {
            // This is an exact type match, so a subclass of ATCControl is rejected as well.
            if (iATCommand.GetType() != GetType())
                throw new InvalidCastException();

            CommandDefinition = iATCommand;
            AllowDrag = iATCommand.AllowDrag;
            VisibleInDefinitions = iATCommand.VisibleInDefinitions;
            Caption = CommandDefinition.Caption;
            Id = CommandDefinition.Id;
            Name = CommandDefinition.Name;
            Parameters = new CommandParameters();
            Commands = commands;

            if (CommandDefinition.GetDetails() != null)
            {
                // A new CommandParameter is built from each detail, rather than adding the
                // definition's own objects.
                foreach (object item in CommandDefinition.GetDetails())
                    Parameters.Add(new CommandParameter(item as CommandParameter));
            }
        }

        /// <summary>
        /// If no definition matches the Id, FirstOrDefault returns null and the chained constructor
        /// throws on iATCommand.GetType().
        /// </summary>
        public ATCControl(XElement xComm, ATCommands commands) :
            this(AutotestDataDisplay.Commands.Where(x => x.Id == int.Parse(xComm.Element(MStructure.Id.StringValue).Value) && x.GetType().Equals(typeof(ATCControl))).FirstOrDefault(), commands)
        {
            // This runs after the chained constructor, so the definition's parameters are already
            // in place when xComm is read.
            parseXControl(this, xComm);
        }
        
        public override IEnumerable<Object> GetDetails()
        {
            return Parameters;
        }

        public override XElement ToXML(int index)
        {
            XElement xComm = new XElement(MStructure.AT_Command.StringValue, new XAttribute(MStructure.AT_CommandType.StringValue, "control"));

            xComm.SetElementValue(MStructure.AT_Index.StringValue, index);
            xComm.SetElementValue(MStructure.Id.StringValue, Id);

            // The empty content makes the parameters element appear even when the list is empty.
            XElement xParameters = new XElement(MStructure.AT_CommandParameters.StringValue, "");
            foreach (CommandParameter commandParameter in Parameters)
            {
                xParameters.Add(commandParameter.ToXML());
            }
            xComm.Add(xParameters);

            return xComm;
        }
        
        public override IATCommand DeepCopy()
        {
            ATCControl copyControl = new ATCControl();
            copyControl.Index = Index;
            copyControl.Id = Id;
            copyControl.Caption = Caption;
            // The definition is shared by reference, and AllowDrag and VisibleInDefinitions keep
            // the constructor defaults.
            copyControl.CommandDefinition = CommandDefinition;
            copyControl.Name = Name;
            
            copyControl.Parameters = new CommandParameters();
            
            if (Parameters != null)
            {
                foreach (CommandParameter originalParameter in Parameters)
                    copyControl.Parameters.Add(new CommandParameter(originalParameter));
            }
            return copyControl;
        }
    }
}
