/*
 * Keeps a list of items together with a guid, a name, a fallback caption and a description, plus
 * captions and descriptions per language, keyed by Language.Id. FromXml and ToXml carry the base
 * texts as attributes of a GenericGroup element. Translate and LoadTranslatedElement carry the
 * translated texts as Caption and Description child elements, so the two XML forms are kept apart.
 * Neither form writes the listed items, only the group's own fields.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using InterLayer.LanguageSupport;

namespace InterLayer.BaseClasses.GenericGroups
{
    /// <summary>
    /// A named, ordered group of items of a list, identified by its guid.
    /// </summary>
    [Serializable]
    public class GenericNamedGroup<T> : List<T>
    {
        /// <summary>
        /// Only non-empty texts are stored here, because both setters drop null or empty ones. A
        /// missing key therefore means the language has no translation.
        /// </summary>
        private readonly Dictionary<int, string> _captions = new Dictionary<int, string>();
        private readonly Dictionary<int, string> _descriptions = new Dictionary<int, string>();

        public GenericNamedGroup(string groupGuId, string groupName, string groupCaption)
        {
            GroupGuId = groupGuId;
            GroupName = groupName;
            // A missing caption becomes the name. ToXml leaves Caption out when it equals Name, so
            // a group written and read back keeps the same caption.
            GroupCaption = groupCaption ?? groupName;
        }

        public string GroupGuId { get; set; }

        public string GroupName { get; set; }

        public string GroupCaption { get; set; }

        public string GroupDescription { get; set; }

        public static GenericNamedGroup<T> FromXml(XElement element)
        {
            // Casting an absent attribute to string gives null. A group without Caption therefore
            // gets its name as caption, and one without Description keeps a null description.
            return new GenericNamedGroup<T>((string)element.Attribute("GroupGuId"), (string)element.Attribute("Name"), (string)element.Attribute("Caption"))
            {
                GroupDescription = (string)element.Attribute("Description")
            };
        }

        public XElement ToXml()
        {
            var element = new XElement("GenericGroup", new XAttribute("GroupGuId", GroupGuId), new XAttribute("Name", GroupName ?? string.Empty));
            if (GroupCaption != null && GroupCaption != GroupName)
            {
                element.Add(new XAttribute("Caption", GroupCaption));
            }
            if (GroupDescription != null)
            {
                element.Add(new XAttribute("Description", GroupDescription));
            }
            return element;
        }

        public string GetCaption(Language language, bool onlyTranslated = true)
        {
            // GroupCaption is returned only when onlyTranslated is false. With no entry for the
            // language, or a null language, the default call returns null.
            if (language != null && _captions.TryGetValue(language.Id, out var caption))
            {
                return caption;
            }
            return onlyTranslated ? null : GroupCaption;
        }

        public void SetTranslatedCaption(Language language, string caption)
        {
            if (!string.IsNullOrEmpty(caption))
            {
                _captions[language.Id] = caption;
            }
        }

        public void SetTranslatedDescription(Language language, string description)
        {
            if (!string.IsNullOrEmpty(description))
            {
                _descriptions[language.Id] = description;
            }
        }

        /// <summary>
        /// The group's texts in language, or null when it has none.
        /// </summary>
        public XElement Translate(Language language)
        {
            var element = new XElement("GenericGroup", new XAttribute("GroupGuId", GroupGuId));
            if (_captions.TryGetValue(language.Id, out var caption))
            {
                element.Add(new XElement("Caption", caption));
            }
            if (_descriptions.TryGetValue(language.Id, out var description))
            {
                element.Add(new XElement("Description", description));
            }
            return element.HasElements ? element : null;
        }

        public void LoadTranslatedElement(Language language, XElement node)
        {
            SetTranslatedCaption(language, (string)node.Element("Caption"));
            SetTranslatedDescription(language, (string)node.Element("Description"));
        }
    }
}
