/*
 * CStructureNames keeps custom display names keyed by integer structure id, loaded lazily from
 * StructureNames.xml and written back on request. The loader and the saver share the static xDoc.
 * The loader fills it from the file, or for a missing file builds an in-memory root with an empty
 * CustomNames child. SaveCustomStructureNames rewrites that child from the dictionary. GetName
 * prefers a non-empty custom name and otherwise returns the caption from the structure object
 * registry. DefaultStructureName is a plain Id/Value pair of XML attributes matching the stored
 * entries.
 */
using Manager.AppUtility;
using Manager.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Manager.Database
{
    public static class CStructureNames
    {
        private static String SettingsFileName = Path.Combine(Constants.ApplicationDataFolder, "StructureNames.xml");

        

        private static Dictionary<Int32, String> defaultStructureNames;
        public static Dictionary<Int32, String> DefaultStructureNames
        {
            get
            {
                try
                {
                    // Load errors are logged here, and the getter still returns the dictionary.
                    if (defaultStructureNames == null)
                        loadDefaultStructureNames();
                }
                catch (Exception v_e)
                {
                    MLogger.WriteError("Error loading Custom StructureNames", v_e, true);
                }
                return defaultStructureNames;
            }
        }
        static void loadDefaultStructureNames()
        {

            
            
            // Assigned before reading the file, so a failed load leaves an empty, non-null
            // dictionary and later reads do not retry.
            defaultStructureNames = new Dictionary<Int32, String>();
            try 
            {
                if (new FileInfo(SettingsFileName).Exists)
                {
                    xDoc = XElement.Load(SettingsFileName);
                    // Duplicate Id attributes make ToDictionary throw, so the load fails and the
                    // names stay empty.
                    if (xDoc.Element(MStructure.CustomNames.StringValue).HasElements)
                        defaultStructureNames = xDoc.Element(MStructure.CustomNames.StringValue).Descendants(MStructure.CustomStructureName.StringValue).ToDictionary(x => (Int32)x.Attribute("Id"), x => (String)x.Attribute("Value"));
                }
                else
                {
                    Directory.CreateDirectory(new FileInfo(SettingsFileName).DirectoryName);
                    // For a missing file only the directory is created; the document is written on
                    // the first save.
                    xDoc = new XElement(MStructure.Lists.StringValue, new XElement(MStructure.CustomNames.StringValue,""));
                }
            }
            catch(Exception v_e)
            {
                // Clearing xDoc means a later save does nothing while the file exists.
                xDoc = null;
                throw v_e;
            }

        }
        /// <summary>
        /// Only the dictionary is dropped, so the next read reloads from the file and replaces
        /// xDoc.
        /// </summary>
        public static void ResetStructureNames()
        {
            defaultStructureNames = null;
        }
        public static void SaveCustomStructureNames()
        {
            try
            {
                // A missing file replaces xDoc with a fresh document, discarding any loaded one.
                if (!new FileInfo(SettingsFileName).Exists)
                {
                    Directory.CreateDirectory(new FileInfo(SettingsFileName).DirectoryName);
                    xDoc = new XElement(MStructure.Lists.StringValue, new XElement(MStructure.CustomNames.StringValue, ""));
                }
                if (xDoc == null)
                    return;
                if (xDoc.Element(MStructure.CustomNames.StringValue) == null)
                    xDoc.Add(new XElement(MStructure.CustomNames.StringValue, new XAttribute(MStructure.Id.StringValue, 0)));
                XElement cn = xDoc.Element(MStructure.CustomNames.StringValue);
                cn.RemoveNodes();
                // Every entry is written as a CustomStructureName with Id and Value attributes,
                // empty values included.
                foreach (var item in (from x in CStructureNames.DefaultStructureNames select new XElement(MStructure.CustomStructureName.StringValue, new XAttribute("Id", x.Key), new XAttribute("Value", x.Value))))
                    cn.Add(item);
                xDoc.Save(SettingsFileName);
            }
            catch (Exception v_e)
            {
                MLogger.WriteError("Error on SaveCustomStructure Names:", v_e, true);
            }

        }
        /// <summary>
        /// Example: id 5 mapped to "Pump" returns "Pump"; mapped to "" or absent, it returns the
        /// registry caption. After an error, the name found so far is returned, often "".
        /// </summary>
        public static String GetName(Int32 id)
        {
            String _name = "";
            try
            {
                if (CStructureNames.DefaultStructureNames.Any(x => x.Key == id))
                    _name = CStructureNames.DefaultStructureNames.FirstOrDefault(x => x.Key == id).Value;
                if (String.IsNullOrEmpty(_name))
                    return global::InterLayer.InterLayer.IntLayer.StructureObjects.GetById(id).Caption;
                return _name;
            }
            catch (Exception v_e)
            {
                MLogger.WriteError("Error get custom name", v_e, true);
                return _name;
            }
        }
        /// <summary>
        /// Adds or overwrites the entry in memory only; SaveCustomStructureNames writes it to disk.
        /// </summary>
        public static void SetCustomName(Int32 id, String value)
        {
            try
            {
                DefaultStructureNames[id] = value;
            }
            catch (Exception v_e)
            {
                MLogger.WriteError("Set Custom name error", v_e, true);
            }

        }
        public static void EraseCustomStructureNames()
        {
            try
            {
                // Copying the keys first keeps the loop from enumerating the dictionary it writes
                // to. Entries stay with empty values, so GetName falls back to captions.
                foreach (var item in DefaultStructureNames.Keys.ToList())
                    DefaultStructureNames[item] = "";
                SaveCustomStructureNames();
            }
            catch (Exception v_e)
            {
                MLogger.WriteError("EraseCustomStructureNames error", v_e, true);
            }
        }
        static XElement xDoc = null;
        
        

    }
    public class DefaultStructureName
    {
        [XmlAttribute]
        public Int32 Id { get; set; }
        [XmlAttribute]
        public String Value { get; set; }
    }
}
