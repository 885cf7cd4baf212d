using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Util;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// A setting of an autotest command: how it is edited (TypeId), the values offered, the
    /// default and the chosen value (as text).
    /// </summary>
    [Serializable]
    public class CommandParameter
    {
        public CommandParameter()
        {
        }

        /// <summary>
        /// Copies the parameter; the copy gets its own Values list.
        /// </summary>
        public CommandParameter(CommandParameter commandParameter)
        {
            Id = commandParameter.Id;
            Name = commandParameter.Name;
            Caption = commandParameter.Caption;
            TypeId = commandParameter.TypeId;
            Values = commandParameter.Values == null ? null : new List<object>(commandParameter.Values);
            DefaultValue = commandParameter.DefaultValue;
            Value = commandParameter.Value;
            HiddenDependsOn = commandParameter.HiddenDependsOn;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public CommandParameterType TypeId { get; set; }
        public List<object> Values { get; set; }
        public object DefaultValue { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Key: Id of another parameter of the same command; value: the value of that parameter
        /// at which this one is hidden.
        /// </summary>
        public KeyValuePair<int, string> HiddenDependsOn { get; set; }

        /// <summary>
        /// &lt;AT_CommandParameter Id="n"&gt;&lt;Value&gt;..&lt;/Value&gt;&lt;/AT_CommandParameter&gt;; no
        /// Value element while the value is null.
        /// </summary>
        public XElement ToXML()
        {
            XElement xParameter = new XElement(MStructure.AT_CommandParameter.StringValue, new XAttribute(MStructure.Id.StringValue, Id));
            if (Value != null)
                xParameter.Add(new XElement(MStructure.Value.StringValue, Value));
            return xParameter;
        }
    }

    [Serializable]
    public class CommandParameters : List<CommandParameter>
    {
        /// <summary>
        /// The first parameter with this Id, null when there is none.
        /// </summary>
        public CommandParameter GetById(int id)
        {
            return this.FirstOrDefault(x => x != null && x.Id == id);
        }
    }
}
