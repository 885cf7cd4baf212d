/*
 * Base for every definition list: a List of entities plus a header and the named groups some
 * entities belong to. Items enter groups through Add(item, group, index), which also links each
 * item back to its group; Clear empties both the items and the groups. Loading from XML or a
 * database fills the header and groups before the items, so the items' group references can be
 * resolved. Translations are kept per item and per group and go to and from one XML file per
 * language in the language pack folder, matched back by item Id and group GroupGuId. Derived lists
 * override the XML, database and save members they support; the base versions throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InterLayer.BaseClasses;
using InterLayer.BaseClasses.GenericGroups;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.Errors;
using InterLayer.LanguageSupport;

namespace InterLayer.Core
{
    /// <summary>
    /// An ordered list of definition entities with named groups, a header, XML/SQLite loading and
    /// translated texts per language. Lists override what their files need.
    /// </summary>
    [Serializable]
    public abstract class CoreEntities<TItem, TList> : List<TItem>
        where TItem : CoreEntity<TItem>
        where TList : CoreEntities<TItem, TList>
    {
        /// <summary>
        /// Filled by both header loaders; its InterLayerVersion also goes into saved translation
        /// files.
        /// </summary>
        public ObjectHeaderData ObjectHeaderDataValues { get; set; } = new ObjectHeaderData();

        /// <summary>
        /// Membership is kept on both sides: the group holds the item, and the item's GenericGroup
        /// and groupGuIdCode point back; Add keeps both sides in step.
        /// </summary>
        public List<GenericNamedGroup<TItem>> GenericNamedGroups { get; } = new List<GenericNamedGroup<TItem>>();

        /// <summary>
        /// File-name part of the list's language pack file ({code}_{TranslationFileTag}.xml); null
        /// when the list has no translations.
        /// </summary>
        protected virtual string TranslationFileTag => null;

        /// <summary>
        /// First item with the id, or null when none has it; ids are not checked for uniqueness
        /// here.
        /// </summary>
        public TItem GetById(int id)
        {
            return this.FirstOrDefault(a => a.Id == id);
        }

        /// <summary>
        /// The items valid in the region (those with no regions are valid everywhere); with
        /// onlyInRegion false, all items.
        /// </summary>
        public List<TItem> GetByRegion(SimpleRegion region, bool onlyInRegion = true)
        {
            // Always a new list, so the caller may change it without touching this one.
            return this.Where(a => !onlyInRegion || a.InRegions.Count == 0 || a.InRegions.ContainsRegion(region)).ToList();
        }

        public TItem GetByName(string name, bool ignoreCase = false)
        {
            // Ordinal by default, so Volt and volt differ unless ignoreCase is set; a null name
            // matches only items whose Name is null.
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return this.FirstOrDefault(a => string.Equals(a.Name, name, comparison));
        }

        /// <summary>
        /// Adds the item to the list and to the group at index (-1 = at the end).
        /// </summary>
        public void Add(TItem item, GenericNamedGroup<TItem> group, int index)
        {
            // The item joins the list even when no group is given.
            Add(item);
            if (group == null)
            {
                return;
            }
            // An index of -1 or one past the end appends. With 3 items in the group, index 5
            // appends the item as the fourth, and index 1 inserts it as the second.
            if (index < 0 || index > group.Count)
            {
                group.Add(item);
            }
            else
            {
                group.Insert(index, item);
            }
            // Only a grouped add sets the back-links; the tree builder treats items whose
            // GenericGroup is null as ungrouped.
            item.GenericGroup = group;
            item.groupGuIdCode = group.GroupGuId;
        }

        /// <summary>
        /// Hides List.Clear so the groups are emptied too; a call through a List&lt;TItem&gt;
        /// reference runs the base Clear and leaves the groups.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
            GenericNamedGroups.Clear();
        }

        #region XML

        /// <summary>
        /// The base XML, save and database members throw NotSupportedException; a list supports
        /// only what it overrides.
        /// </summary>
        public virtual void LoadFromXml(XElement element)
        {
            throw new NotSupportedException($"{GetType().Name} has no XML form.");
        }

        public virtual XElement ToXml()
        {
            throw new NotSupportedException($"{GetType().Name} has no XML form.");
        }

        public virtual SavableErrors SaveList()
        {
            throw new NotSupportedException($"{GetType().Name} is not saved.");
        }

        /// <summary>
        /// Root element with the header and the list's groups.
        /// </summary>
        public XElement CreateBaseXmlNode(ObjectHeaderData header, string rootName)
        {
            // GenericGroups is added only when there are groups, so readers must accept its
            // absence, as LoadHeaderAndGroupDataFromXml does.
            var root = new XElement(rootName, header.ToXml());
            if (GenericNamedGroups.Count > 0)
            {
                root.Add(new XElement("GenericGroups", GenericNamedGroups.Select(a => a.ToXml())));
            }
            return root;
        }

        public void LoadHeaderAndGroupDataFromXml(XElement element)
        {
            ObjectHeaderDataValues.LoadFromXml(element.Element("HeaderData"));
            // Clearing first keeps a second load from appending the same groups again.
            GenericNamedGroups.Clear();
            var groups = element.Element("GenericGroups");
            if (groups != null)
            {
                foreach (var group in groups.Elements("GenericGroup"))
                {
                    GenericNamedGroups.Add(GenericNamedGroup<TItem>.FromXml(group));
                }
            }
        }

        /// <summary>
        /// Replaces the list with the items of &lt;listName&gt;&lt;itemName …/&gt; under element; an item
        /// with a GroupGuId attribute goes into that group.
        /// </summary>
        protected void LoadItemsFromXml(XElement element, string listName, string itemName, Func<XElement, TItem> create)
        {
            // Clear also empties the groups; they are then reloaded before the items so each
            // item's GroupGuId can be resolved.
            Clear();
            LoadHeaderAndGroupDataFromXml(element);
            // A missing list element makes Element return null and the Elements call then throws
            // NullReferenceException; items are added in document order.
            foreach (var itemElement in element.Element(listName).Elements(itemName))
            {
                var item = create(itemElement);
                var guid = (string)itemElement.Attribute("GroupGuId");
                // Single throws when no loaded group, or more than one, has the guid; items
                // without the attribute stay ungrouped, and -1 appends the others to their group.
                Add(item, guid == null ? null : GenericNamedGroups.Single(a => a.GroupGuId == guid), -1);
            }
        }

        /// <summary>
        /// Throws when the file is missing or is not well-formed XML.
        /// </summary>
        public XElement LoadGenericXml(FileInfo fileInfo)
        {
            return XElement.Load(fileInfo.FullName);
        }

        #endregion

        #region SQLite

        public virtual void LoadFromSqLite(string path)
        {
            throw new NotSupportedException($"{GetType().Name} is not read from a database.");
        }

        /// <summary>
        /// Groups from a GeneralNamedGroups-like table (GroupGuId, Name, Caption, Description) and
        /// the header from a HeaderDatas table (InterLayerVersion); either may be null.
        /// </summary>
        public void LoadHeaderAndGroupDataFromSqLite(DataTable groups, DataTable header)
        {
            // Only the first header row is read; a null InterLayerVersion keeps the current value.
            if (header != null && header.Rows.Count > 0)
            {
                ObjectHeaderDataValues.InterLayerVersion = DbValues.String(header.Rows[0], "InterLayerVersion") ?? ObjectHeaderDataValues.InterLayerVersion;
            }
            // Groups are cleared even when no group table is given, so the list then ends with no
            // groups.
            GenericNamedGroups.Clear();
            if (groups != null)
            {
                foreach (DataRow row in groups.Rows)
                {
                    // A missing column or DBNull gives null for the guid, name or caption.
                    GenericNamedGroups.Add(new GenericNamedGroup<TItem>(DbValues.String(row, "GroupGuId"), DbValues.String(row, "Name"), DbValues.String(row, "Caption")));
                }
            }
        }

        #endregion

        #region Translations

        /// <summary>
        /// Folder of a language's pack: {BaseStructuresFolder}/LanguageSupport/{LanguagePackFolder}.
        /// </summary>
        public static string LanguagePackFolder(Language language)
        {
            // Null parts become empty strings, which Path.Combine skips. A base folder Base and a
            // pack folder de give Base/LanguageSupport/de with the platform's separator; with both
            // null the result is LanguageSupport.
            return Path.Combine(AppConfigInstance.XmlAppConfig.BaseStructuresFolder ?? string.Empty, "LanguageSupport", language.LanguagePackFolder ?? string.Empty);
        }

        public XElement TranslateGroups(Language language)
        {
            // Always returns the element, possibly empty; groups whose Translate gives null are
            // left out.
            var element = new XElement("GenericGroups");
            foreach (var group in GenericNamedGroups)
            {
                var translated = group.Translate(language);
                if (translated != null)
                {
                    element.Add(translated);
                }
            }
            return element;
        }

        public void LoadTranlatedGroups(Language language, XElement groupsElement)
        {
            if (groupsElement == null)
            {
                return;
            }
            foreach (var node in groupsElement.Elements("GenericGroup"))
            {
                var guid = (string)node.Attribute("GroupGuId");
                // Groups are matched by their GroupGuId attribute; an unknown guid is skipped, and
                // SingleOrDefault throws if two loaded groups share one.
                GenericNamedGroups.SingleOrDefault(a => a.GroupGuId == guid)?.LoadTranslatedElement(language, node);
            }
        }

        public virtual bool SaveTranslatedLanguage(Language language)
        {
            // A list without a tag has no translation file, reported as false.
            if (TranslationFileTag == null)
            {
                return false;
            }
            var folder = LanguagePackFolder(language);
            // The folder is created before it is known whether anything will be written.
            Directory.CreateDirectory(folder);
            // E.g. tag ProfileParameters gives the root ProfileParametersTranslatedObjects, with a
            // DataDisplayVersion child holding the header's InterLayerVersion.
            var root = new XElement(TranslationFileTag + "TranslatedObjects", new XElement("DataDisplayVersion", ObjectHeaderDataValues.InterLayerVersion));
            var groups = TranslateGroups(language);
            if (groups.HasElements)
            {
                root.Add(groups);
            }
            // One Translated element per item that has a translated caption or description; items
            // with neither give null and are dropped.
            var items = new XElement(TranslationFileTag + "Translated", this.Select(a => a.TranslateWithAttributes(language, "Translated")).Where(a => a != null));
            // With nothing translated the method still reports true but writes no file, and an
            // existing file for this language is left as it is.
            if (!items.HasElements && !groups.HasElements)
            {
                return true;
            }
            root.Add(items);
            // The file name is the language code, an underscore and the tag. Code de and tag
            // ProfileParameters give de_ProfileParameters.xml, the name LoadTranslatedLanguage
            // looks for.
            root.Save(Path.Combine(folder, language.LanguageCodeForFiles + "_" + TranslationFileTag + ".xml"));
            return true;
        }

        /// <summary>
        /// Reads the list's file of the language pack; false when the pack has none.
        /// </summary>
        public virtual bool LoadTranslatedLanguage(Language language)
        {
            if (TranslationFileTag == null)
            {
                return false;
            }
            var fileInfo = new FileInfo(Path.Combine(LanguagePackFolder(language), language.LanguageCodeForFiles + "_" + TranslationFileTag + ".xml"));
            if (!fileInfo.Exists)
            {
                // No file means nothing to load, reported as false; the current translations are
                // kept.
                return false;
            }
            var root = LoadGenericXml(fileInfo);
            // Groups are loaded first, then items; either element may be absent.
            LoadTranlatedGroups(language, root.Element("GenericGroups"));
            var items = root.Element(TranslationFileTag + "Translated");
            if (items != null)
            {
                foreach (var node in items.Elements())
                {
                    // Every child counts whatever its name. A missing Id attribute reads as 0, and
                    // ids that no item has are skipped.
                    GetById(XmlValues.Int(node, "Id"))?.LoadTranslatedElement(language, node);
                }
            }
            // True once the file was read, even if it held no texts.
            return true;
        }

        /// <summary>
        /// The base reads nothing and returns false.
        /// </summary>
        public virtual bool LoadTranslatedLanguageFromDataBase(Language language, string path)
        {
            return false;
        }

        #endregion

        #region Tree and checks

        public virtual CTreeNode ToTreeViewStructure(SimpleRegions regions = null, Font baseFont = null)
        {
            // The root's text is the runtime type name and its NodeKey is -1; the groups node is
            // named after the type name plus Groups.
            var root = new CTreeNode(GetType().Name) { NodeKey = "-1" };
            CreateGroupParameterTreeView(root, GetType().Name + "Groups", regions, baseFont);
            return root;
        }

        /// <summary>
        /// Adds a node per group (holding its items) under a node named groupsNodeName, then the
        /// ungrouped items; with regions, only items valid in one of them.
        /// </summary>
        public void CreateGroupParameterTreeView(CTreeNode root, string groupsNodeName, SimpleRegions regions, Font baseFont)
        {
            var groupsNode = new CTreeNode(groupsNodeName) { NodeKey = groupsNodeName };
            foreach (var group in GenericNamedGroups)
            {
                // A group node shows the group's caption, or its name when the caption is null,
                // and is keyed by the group's guid.
                var groupNode = new CTreeNode(group.GroupCaption ?? group.GroupName) { Tag = group, NodeKey = group.GroupGuId };
                foreach (var item in group.Where(a => IsInRegions(a, regions)))
                {
                    groupNode.Nodes.Add(new CTreeNode(item.Caption) { Tag = item, NodeKey = item.Id.ToString() });
                }
                // Group nodes are added even when the region filter leaves them empty.
                groupsNode.Nodes.Add(groupNode);
            }
            // The groups node is attached only when there is at least one group.
            if (groupsNode.Nodes.Count > 0)
            {
                root.Nodes.Add(groupsNode);
            }
            // Items with no GenericGroup go directly under root, after the groups node, keyed by
            // their Id.
            foreach (var item in this.Where(a => a.GenericGroup == null && IsInRegions(a, regions)))
            {
                root.Nodes.Add(new CTreeNode(item.Caption) { Tag = item, NodeKey = item.Id.ToString() });
            }
        }

        private static bool IsInRegions(TItem item, SimpleRegions regions)
        {
            // Passes when there is no region filter or the item is valid everywhere. Otherwise one
            // of the item's regions must share an Id with a filter region and at least one
            // ChildMaskValue bit: masks 6 and 2 match (6 & 2 = 2), masks 6 and 8 do not.
            return regions == null || item.InRegions.Count == 0 || item.InRegions.Any(a => regions.Any(r => r.Id == a.Id && (r.ChildMaskValue & a.ChildMaskValue) != 0));
        }

        public SavableErrors IsSavable()
        {
            // Checks every item.
            return IsSavable(true);
        }

        /// <summary>
        /// Errors of the items: all of them, or up to the first item that has any.
        /// </summary>
        public SavableErrors IsSavable(bool checkAll)
        {
            var errors = new SavableErrors();
            foreach (var item in this)
            {
                errors.AddRange(item.IsSavable());
                // With checkAll false the loop stops after the first item with errors and returns
                // all of that item's errors.
                if (!checkAll && errors.Count > 0)
                {
                    return errors;
                }
            }
            return errors;
        }

        #endregion
    }
}
