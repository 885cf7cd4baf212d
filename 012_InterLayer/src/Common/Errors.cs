using System.Collections.Generic;

namespace InterLayer.Common.Errors
{
    public enum SavableErrorEnum
    {
        WrongValue,
        MissingValue,
        DuplicateValue
    }

    /// <summary>
    /// One reason an entity cannot be saved.
    /// </summary>
    public class ClasicSavableError
    {
        public ClasicSavableError(string objectType, string fieldName, int id, int subId, SavableErrorEnum error, string message)
        {
            ObjectType = objectType;
            FieldName = fieldName;
            Id = id;
            SubId = subId;
            Error = error;
            Message = message;
        }

        public string ObjectType { get; }

        public string FieldName { get; }

        public int Id { get; }

        public int SubId { get; }

        public SavableErrorEnum Error { get; }

        public string Message { get; }

        public override string ToString()
        {
            return $"{ObjectType}[{Id}] {FieldName}: {Message}";
        }
    }

    public class SavableErrors : List<ClasicSavableError>
    {
    }
}

namespace InterLayer.Common.Interfaces
{
    /// <summary>
    /// What every definition entity has: an id and a name.
    /// </summary>
    public interface ICoreEntity
    {
        int Id { get; }

        string Name { get; }
    }
}

namespace InterLayer.Core.EntityExceptions
{
    using System;

    /// <summary>
    /// A definition element that lacks what the entity needs (id, referenced item).
    /// </summary>
    public class EntityLoadException : Exception
    {
        public EntityLoadException(string message) : base(message)
        {
        }
    }
}

namespace InterLayer.BaseClasses
{
    using System.Xml.Linq;

    /// <summary>
    /// Entity kinds as the definition databases name them (HeaderType, Type, GroupTypeId columns).
    /// </summary>
    public enum EntityType
    {
        MeasurementResult,
        MeasurementParameter,
        MeasurementResultLimit,
        StructureParameter,
        ProfileParameter,
        ExtendedParameter
    }

    /// <summary>
    /// Header of a definition list file.
    /// </summary>
    public class ObjectHeaderData
    {
        public string InterLayerVersion { get; set; } = "1";

        public XElement ToXml()
        {
            return new XElement("HeaderData", new XAttribute("InterLayerVersion", InterLayerVersion ?? string.Empty));
        }

        public void LoadFromXml(XElement element)
        {
            if (element?.Attribute("InterLayerVersion") != null)
            {
                InterLayerVersion = element.Attribute("InterLayerVersion").Value;
            }
        }
    }
}
