/*
 * Keeps string lists for numbered parameters in an XML file in the application data folder and
 * exposes them as bindable lists. CLists loads the file lazily into XDoc, creating and saving an
 * empty root when the file is missing, then builds one CListParameter for each Parameter element.
 * Each CListParameter holds an id, a culture and a BindingList of StringValue whose change events
 * set IsModified. SaveList writes one list back into the element matching the id and the current
 * culture's two-letter language, then saves the whole file. ResetCLists drops both caches so the
 * next access reloads from disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;
using Manager.Util;
using System.IO;
using Manager.AppUtility;
using System.Globalization;

namespace Manager.Database
{
    public class CListParameter
    {
        XElement listParameter;
        public CListParameter(XElement listParameter)
        {
            this.listParameter = listParameter;
            IsModified = false;
            // The Id attribute must be present and hold an integer, or parsing throws.
            ParameterId = Int32.Parse(listParameter.Attribute(MStructure.Id.StringValue).Value);
            // An element without a Culture attribute is treated as English.
            if (listParameter.Attribute(MStructure.Culture.StringValue) == null)
                Culture = CultureInfo.GetCultureInfo("en");
            else
                Culture = new CultureInfo(listParameter.Attribute(MStructure.Culture.StringValue).Value);
            Values = new BindingList<StringValue>();
            // Any add, remove or clear on Values marks the parameter as modified, which SaveList
            // checks before writing.
            Values.ListChanged += (s,e) => IsModified = true;
            // Descendants collects Value elements at any depth under the parameter element, in
            // document order.
            foreach (String stringValue in from x in listParameter.Descendants(MStructure.Value.StringValue) select x.Value)
            {
                Values.Add(new StringValue(stringValue));
            }
            // The Add calls above already fired ListChanged, so the flag is cleared again to mark
            // a freshly loaded list as unchanged.
            IsModified = false;
        }
        public CListParameter(Int32 ParameterId, IEnumerable<String> stringValues,CultureInfo culture)
        {
            IsModified = false;
            this.ParameterId = ParameterId;
            Culture = culture;
            Values = new BindingList<StringValue>();
            Values.ListChanged += (s, e) => IsModified = true;
            foreach (String stringValue in stringValues)
            {
                Values.Add(new StringValue(stringValue));
            }
            // Same reset as in the XML constructor: filling the list counts as loading, not
            // editing.
            IsModified = false;
        }
        public Int32 ParameterId { get; set; }
        public BindingList<StringValue> Values { get; set; }
        public Boolean IsModified { get; set; }
        public CultureInfo Culture { get; set; }
    }

    public static class CLists
    {
        private const String cLists = "Lists";
        static String FileName = Path.Combine(Constants.ApplicationDataFolder,"Lists.xml");
        static XElement xDoc = null;

        private static BindingList<CListParameter> parameters = null;
        public static BindingList<CListParameter> Parameters
        {
            get
            {
                // The editing flags are set only for a list built by loadParameters; a list
                // assigned through the setter keeps its own settings.
                if (parameters == null)
                {
                    loadParameters();
                    parameters.AllowEdit = true;
                    parameters.AllowNew = true;
                    parameters.AllowRemove = true;
                }
                return parameters;
            }
            set
            {
                parameters = value;
            }
        }
        public static XElement XDoc
        {
            get
            {
                if (xDoc == null)
                    loadxDoc();
                return xDoc;
            }
        }
        /// <summary>
        /// Unsaved in-memory edits are discarded; the next read of XDoc or Parameters reads the
        /// file again.
        /// </summary>
        public static void ResetCLists()
        {
            xDoc = null;
            parameters = null;
        }
        static void loadParameters()
        {
            parameters = new BindingList<CListParameter>();
            foreach (XElement listParameter in XDoc.Elements(MStructure.Parameter.StringValue))
                parameters.Add(new CListParameter(listParameter));
        }
        /// <summary>
        /// A missing file is created with an empty Lists root. Any error is logged and xDoc stays
        /// null.
        /// </summary>
        static void loadxDoc()
        {
            try
            {
                FileInfo fil = new FileInfo(FileName);
                if (!fil.Exists)
                {
                    if (!fil.Directory.Exists)
                        Directory.CreateDirectory(fil.DirectoryName);
                    xDoc = new XElement(cLists, "");
                    xDoc.Save(FileName);
                }
                else
                    xDoc = XElement.Load(FileName);
            }
            catch (Exception v_e)
            {
                MLogger.WriteError("Can not Load file", v_e, true);
            }
        }
        /// <summary>
        /// Only a BindingList&lt;StringValue&gt; is written; any other datasource is ignored
        /// without a message.
        /// </summary>
        public static void SaveList(Int32 parameterId, Object datasource)
        {
            XElement listParmeterEls=null;
            if (datasource is BindingList<StringValue>)
            {
                    try
                    {
                        // The match uses the current culture's two-letter name. With
                        // CurrentCulture de-DE, an entry loaded with culture "de" and the same id
                        // is found.
                        CListParameter currentItem = Parameters.FirstOrDefault(x=>x.ParameterId==parameterId && x.Culture.TwoLetterISOLanguageName==CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                        // An unchanged loaded entry needs no write. When no loaded entry matches,
                        // the list is always written.
                        if (currentItem != null && !currentItem.IsModified)
                            return; 
                        // Searches every child of the root by Id text and Culture value. An
                        // element with no Culture attribute never matches, so a list loaded with
                        // the "en" fallback gets a new element.
                        listParmeterEls = XDoc.Elements().Where(x=> x.Attribute(MStructure.Id.StringValue).Value.Equals(parameterId.ToString())).FirstOrDefault(y=>y.Attribute(MStructure.Culture.StringValue)!=null && y.Attribute(MStructure.Culture.StringValue).Value==CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                        if (listParmeterEls == null)
                        {
                            listParmeterEls = new XElement(MStructure.Parameter.StringValue
                                , new XAttribute(MStructure.Id.StringValue, parameterId),new XAttribute(MStructure.Culture.StringValue,CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
                                );
                            XDoc.Add(listParmeterEls);
                        }
                        // RemoveNodes keeps the Id and Culture attributes but drops all old Value
                        // children, so the stored list is fully replaced.
                        listParmeterEls.RemoveNodes();
                        foreach (var listItem in datasource as BindingList<StringValue>)
                        {
                            listParmeterEls.Add(new XElement(MStructure.Value.StringValue,listItem.SValue));
                        }
                        // The whole document is saved, including every other parameter's list.
                        XDoc.Save(FileName);
                        // The flag is cleared only after a successful save; if saving throws, the
                        // entry stays modified.
                        if (currentItem != null)
                            currentItem.IsModified = false;
                       
                    }
                    catch (Exception v_e)
                    {
                        MLogger.WriteError("Error save list",v_e, true);
                    }
            }
        }
        static CListParameter EraseList(Int32 parameterId)
        {
            CListParameter tempPar = null;
            // Matches the first entry with this id regardless of culture; loads Parameters if
            // needed.
            tempPar= Parameters.FirstOrDefault(x=>x.ParameterId==parameterId);
            // Clearing raises ListChanged, so the entry is marked modified.
            if (tempPar != null)
                tempPar.Values.Clear();
            return tempPar;
        }
        public static void EraseList(Int32 parameterId, IEnumerable<String> enumerable)
        {
            // Refills the cleared list with the given strings; nothing is done when no entry exists.
            CListParameter tempPar = EraseList(parameterId);
            if (tempPar == null)
                return;
            // The refilled list stays in memory until SaveList is called for it.
            foreach (var listitem in enumerable)
                tempPar.Values.Add(new StringValue(listitem));
        }
    }
}
