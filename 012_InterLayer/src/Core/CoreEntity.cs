/*
 * Base of every definition entity, plus the typed value readers its loaders use. An entity is
 * built empty, from an id and name, from an XML element or from a database row. WriteBaseXml
 * writes the same attributes back, leaving out those the XML constructor can default. Translated
 * captions and descriptions live in two dictionaries keyed by language Id. Caption and Description
 * read them through the locked language, while their setters change only the base texts;
 * TranslateWithAttributes and LoadTranslatedElement move them to and from the per-language files.
 * XmlValues and DbValues turn missing attributes, missing columns or DBNull into defaults.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using InterLayer.BaseClasses.GenericGroups;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.Errors;
using InterLayer.LanguageSupport;

namespace InterLayer.Core
{
    /// <summary>
    /// Base of every definition entity: id, name, caption and description with their translations
    /// per language, the regions it is valid in, and its group in the owning list.
    /// </summary>
    [Serializable]
    public abstract class CoreEntity<T> : BaseCoreEntity where T : CoreEntity<T>
    {
        /// <summary>
        /// Keyed by Language.Id; they hold only non-empty texts, because SetText removes the key
        /// for null or empty text.
        /// </summary>
        private readonly Dictionary<int, string> _captions = new Dictionary<int, string>();
        private readonly Dictionary<int, string> _descriptions = new Dictionary<int, string>();

        protected CoreEntity()
        {
        }

        protected CoreEntity(int id, string name)
        {
            Id = id;
            Name = name;
        }

        protected CoreEntity(int id, string name, T parrent) : this(id, name)
        {
            Parrent = parrent;
        }

        /// <summary>
        /// Reads Id, Name, Caption, Description, KeyStringName and IsObsolete attributes and the
        /// InRegions element.
        /// </summary>
        protected CoreEntity(XElement element)
        {
            // Id is the only required attribute; every other read falls back to a default.
            if (element.Attribute("Id") == null)
            {
                throw new EntityExceptions.EntityLoadException($"Id not defined in <{element.Name}>");
            }
            Id = XmlValues.Int(element, "Id");
            // Name is null when the attribute is absent, and Caption and KeyStringName then
            // default to that null.
            Name = (string)element.Attribute("Name");
            CaptionBase = (string)element.Attribute("Caption") ?? Name;
            DescriptionBase = (string)element.Attribute("Description");
            KeyStringName = (string)element.Attribute("KeyStringName") ?? Name;
            // bool.Parse accepts true or false in any case; any other present value, such as 1,
            // throws FormatException.
            IsObsolete = XmlValues.Bool(element, "IsObsolete");
            InRegions = SimpleRegions.FromXml(element.Element("InRegions"));
        }

        /// <summary>
        /// Reads the Id, Name, Caption, Description, KeyStringName, IsObsolete and Regions columns
        /// the row has.
        /// </summary>
        protected CoreEntity(DataRow row)
        {
            // Unlike the other columns, Id must exist and be non-null: a missing column or a
            // DBNull value throws.
            Id = Convert.ToInt32(row["Id"]);
            Name = DbValues.String(row, "Name");
            CaptionBase = DbValues.String(row, "Caption") ?? Name;
            DescriptionBase = DbValues.String(row, "Description");
            KeyStringName = DbValues.String(row, "KeyStringName") ?? Name;
            // Any non-zero number, or a boolean true, counts as obsolete.
            IsObsolete = DbValues.Bool(row, "IsObsolete");
            InRegions = SimpleRegions.Parse(DbValues.String(row, "Regions"));
        }

        public string KeyStringName { get; set; }

        public bool IsObsolete { get; set; }

        public T Parrent { get; set; }

        public SimpleRegions InRegions { get; set; } = new SimpleRegions();

        /// <summary>
        /// Caption as defined, in the base language.
        /// </summary>
        public string CaptionBase { get; set; }

        public string DescriptionBase { get; set; }

        /// <summary>
        /// Caption in the language the store is locked to, else the base caption.
        /// </summary>
        public string Caption
        {
            // Setting Caption changes only CaptionBase, so a translation for the locked language
            // still wins when the caption is read back.
            get => GetCaption(IntLayer.LockedLanguage, false);
            set => CaptionBase = value;
        }

        public string Description
        {
            get => GetDescription(IntLayer.LockedLanguage, false);
            set => DescriptionBase = value;
        }

        /// <summary>
        /// Group of the owning list the entity is in (null when ungrouped), and its guid as read.
        /// </summary>
        public GenericNamedGroup<T> GenericGroup { get; set; }

        public string groupGuIdCode { get; set; }

        /// <summary>
        /// Translated caption; when there is none, null if onlyTranslated, else the base caption.
        /// </summary>
        public string GetCaption(Language language, bool onlyTranslated = true)
        {
            // A null language skips the lookup. With no translation for a language,
            // GetCaption(language) is null while GetCaption(language, false) is CaptionBase.
            if (language != null && _captions.TryGetValue(language.Id, out var caption))
            {
                return caption;
            }
            return onlyTranslated ? null : CaptionBase;
        }

        public string GetDescription(Language language, bool onlyTranslated = true)
        {
            if (language != null && _descriptions.TryGetValue(language.Id, out var description))
            {
                return description;
            }
            return onlyTranslated ? null : DescriptionBase;
        }

        public void SetTranslatedCaption(Language language, string caption)
        {
            SetText(_captions, language, caption);
        }

        public void SetTranslatedDescription(Language language, string description)
        {
            SetText(_descriptions, language, description);
        }

        private static void SetText(Dictionary<int, string> texts, Language language, string text)
        {
            // Empty text removes the translation instead of storing an empty one, so GetCaption
            // falls back as usual.
            if (string.IsNullOrEmpty(text))
            {
                texts.Remove(language.Id);
            }
            else
            {
                texts[language.Id] = text;
            }
        }

        /// <summary>
        /// The entity's texts in language as an element named elementName, or null when it has none.
        /// </summary>
        public virtual XElement TranslateWithAttributes(Language language, string elementName)
        {
            var element = new XElement(elementName, new XAttribute("Id", Id));
            AddTranslatedTexts(element, language);
            // The Id attribute alone does not count, because HasElements looks only at child
            // elements; an entity with no translation in the language yields null and is left out
            // of the file.
            return element.HasElements ? element : null;
        }

        protected void AddTranslatedTexts(XElement element, Language language)
        {
            // Only translated texts are written; base texts are never copied into the translation
            // file.
            var caption = GetCaption(language);
            var description = GetDescription(language);
            if (caption != null)
            {
                element.Add(new XElement("Caption", caption));
            }
            if (description != null)
            {
                element.Add(new XElement("Description", description));
            }
        }

        /// <summary>
        /// Reads the texts TranslateWithAttributes writes.
        /// </summary>
        public virtual void LoadTranslatedElement(Language language, XElement node)
        {
            // A missing Caption or Description element reads as null and so removes any
            // translation loaded earlier for that language.
            SetTranslatedCaption(language, (string)node.Element("Caption"));
            SetTranslatedDescription(language, (string)node.Element("Description"));
        }

        public virtual SavableErrors IsSavable()
        {
            // No errors by default; derived entities override this to report their own.
            return new SavableErrors();
        }

        protected void WriteBaseXml(XElement element)
        {
            element.Add(new XAttribute("Id", Id));
            XmlValues.Set(element, "Name", Name);
            // Caption and KeyStringName are written only when they differ from Name, because the
            // XML constructor defaults them to Name when absent.
            if (CaptionBase != Name)
            {
                XmlValues.Set(element, "Caption", CaptionBase);
            }
            // XmlValues.Set skips null, so a null description writes no attribute.
            XmlValues.Set(element, "Description", DescriptionBase);
            if (KeyStringName != Name)
            {
                XmlValues.Set(element, "KeyStringName", KeyStringName);
            }
            // Written only when true; an absent attribute reads back as false.
            XmlValues.Set(element, "IsObsolete", IsObsolete);
            // An empty region list writes no InRegions element.
            if (InRegions.Count > 0)
            {
                element.Add(InRegions.ToXml());
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Typed reads of definition XML attributes; a missing attribute gives the default.
    /// </summary>
    public static class XmlValues
    {
        public static int Int(XElement element, string name, int defaultValue = 0)
        {
            var attribute = element.Attribute(name);
            // Uses the invariant culture; an empty or non-numeric value throws FormatException.
            return attribute == null ? defaultValue : int.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        public static int? NullableInt(XElement element, string name)
        {
            var attribute = element.Attribute(name);
            // Here an empty value counts as absent and gives null instead of throwing.
            return attribute == null || attribute.Value.Length == 0 ? (int?)null : int.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        public static double Double(XElement element, string name)
        {
            var attribute = element.Attribute(name);
            // Uses the invariant culture, so 1.5 parses with a dot whatever the machine culture.
            return attribute == null ? 0 : double.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        public static bool Bool(XElement element, string name, bool defaultValue = false)
        {
            var attribute = element.Attribute(name);
            return attribute == null ? defaultValue : bool.Parse(attribute.Value);
        }

        public static List<int> Ids(XElement element, string listName, string itemName)
        {
            var list = element.Element(listName);
            // A missing list gives an empty list; an item without an Id gives 0.
            return list == null
                ? new List<int>()
                : list.Elements(itemName).Select(a => Int(a, "Id")).ToList();
        }

        public static void Set(XElement element, string name, object value)
        {
            switch (value)
            {
                case null:
                    return;
                // false writes nothing, matching Bool's default of false on read; true writes the
                // text true.
                case bool flag:
                    if (flag)
                    {
                        element.Add(new XAttribute(name, "true"));
                    }
                    return;
                // Numbers are written in the invariant culture, e.g. 1.5 as 1.5 and never 1,5, so
                // Int and Double read them back.
                case IFormattable formattable:
                    element.Add(new XAttribute(name, formattable.ToString(null, CultureInfo.InvariantCulture)));
                    return;
                default:
                    // Other values, strings among them, go to XAttribute as they are.
                    element.Add(new XAttribute(name, value));
                    return;
            }
        }
    }

    /// <summary>
    /// Typed reads of definition database columns; a missing column or DBNull gives the default.
    /// </summary>
    public static class DbValues
    {
        public static string String(DataRow row, string column)
        {
            // Any other value is turned into text with ToString.
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : null;
        }

        public static int Int(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToInt32(row[column]) : 0;
        }

        public static bool Bool(DataRow row, string column)
        {
            // Convert.ToInt64 accepts integer and boolean values; a text value that is not a
            // number throws FormatException.
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && Convert.ToInt64(row[column]) != 0;
        }
    }
}
