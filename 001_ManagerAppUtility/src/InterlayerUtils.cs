/*
 * Static helpers that bridge the application to the InterLayer singleton IntLayer. They parse
 * status elements, map a CultureInfo to an InterLayer Language and lock it, and look up instrument
 * profiles, regions and definitions for a StructureInstrument. Language resolution runs through
 * the private getLanguage, which tries dealer-specific composite codes first, then the full
 * culture name, then the two-letter code, against a case-insensitive table of language ids.
 * SetInterlayerLanguage then loads and locks the result, records it in Constants.CurrentLanguage
 * and refreshes the SDK language, in that order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.CommonSimpleNodes;
using PhyInterface.StructureTranslator.Models;
using InterLayer.InterLayer;
using InterLayer.Common.Statuses;
using Manager.Util.IO;
using DevExpress.Utils.Drawing.Helpers;
using ResourceDealer.Properties;
using Manager.Util;
using InterLayer.DBParameters.DataSets.StructureParameters;
using InterLayer.Instruments;
using PhyInterface.MEOTwoCodeLibrary;
using PhyInterface.StructureTranslator.Models.Measurements;
using PhyInterface.StructureTranslator.Models.Measurements.Structures;
using PhyInterface.StructureTranslator.Models.ObjectItems;
using PhyInterface.StructureTranslator.Models.ScriptRunLogs;
using PhyInterface.StructureTranslator.Models.Structures;
using InterLayer.Core;
using System.Collections.Concurrent;
using PhyInterface.MEOTwoCodeLibrary.A1390;
using InterLayer.LanguageSupport;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace Manager.AppUtility
{
    public static class InterlayerUtils
    {        

		/// <summary>
		/// Type ids 1, 2 and 3 are the only ones treated as dates; any other value, including 0 and
		/// negatives, returns false.
		/// </summary>
		public static bool IsDateType(int typeId)
        {
            if (typeId == 1 || typeId == 2 || typeId == 3)
                return true;
            return false;
        }

        /// <summary>
        /// A missing element and text that does not parse as a GeneralStatus name or number both
        /// yield a wrapper around Nothing, so callers get a non-null result; name matching is
        /// case-sensitive.
        /// </summary>
        public static GeneralStatusWraper GetGeneralStatus(XElement status)
        {
            if (status == null)
                return new GeneralStatusWraper(GeneralStatus.Nothing);
            else
            {
                GeneralStatus _status = GeneralStatus.Nothing;

                if (Enum.TryParse(status.Value, out _status))
                    return new GeneralStatusWraper(_status);
                else
                    return new GeneralStatusWraper(GeneralStatus.Nothing);
            }
        }        

        /// <summary>
        /// Keys use OrdinalIgnoreCase, so a composite code whose OEM suffix comes from an
        /// upper-case enum name still matches a mixed-case key; the values are ids passed to
        /// IntLayer.Languages.GetById.
        /// </summary>
        private static readonly Dictionary<string, int> InterlayerLanguageIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            {"en", 0},  // Languages.English
            {"de", 1},  // Languages.German
            {"sl", 2},  // Languages.Slovene
            {"pl", 3},  // Languages.Polish
            {"hu", 4},  // Languages.Hungarian
            {"fr", 5},  // Languages.French
            {"es", 6},  // Languages.Spanish
            {"ru", 7},  // Languages.Russian
            {"nl", 8},  // Languages.Dutch
            {"da", 9},  // Languages.Danish
            {"sv", 10}, // Languages.Swedish
            {"nb", 11}, // Languages.Norwegian
            {"cs", 12}, // Languages.Czech
            {"sk", 13}, // Languages.Slovak
            {"lt", 14}, // Languages.Lithuanian
            {"sr-Latn", 15}, // Languages.Serbian
            {"he", 16}, // Languages.Hebrew
            {"el", 17}, // Languages.Greek
            {"it", 18}, // Languages.Italian
            {"fr-CH", 19}, // Languages.French_Swiss
            {"fi", 20}, // Languages.Finnish
            {"ko", 21}, // Languages.Korean
            {"pt", 22}, // Languages.Portuguese
            {"th", 23}, // Languages.Thailand
            {"de-CH", 24}, // Languages.German_Swiss
            {"hr", 25}, // Languages.Croatian
            {"de-Melnomex", 26}, // Languages.German_Melnomex
            {"it-CH", 27}, // Languages.Italian_Swiss
            {"de-TELVEREN", 28},// Languages.German_Telveren
            {"en-TELVEREN", 29},// Languages.English_Telveren
            {"en-Melnomex", 30}, // Languages.English_Melnomex
            {"tr", 31}, // Languages.Turkish
        };

        /// <summary>
        /// Returns true whenever the culture resolves, even if that language is already locked and
        /// nothing is reloaded. Returns false when resolution fails or any step throws; if the
        /// throw comes after LoadAndLockLanguage, the language has already changed.
        /// </summary>
        public static bool SetInterlayerLanguage(CultureInfo cInfo)
        {
            bool succeed = false;
            try
            { 
                Language currentLanguag = getLanguage(cInfo, out succeed);
                if (succeed && currentLanguag != IntLayer.LockedLanguage)
                {
                    // The lock is taken first, then the shared constant and the SDK are updated,
                    // so both see the newly locked language.
                    IntLayer.LoadAndLockLanguage(currentLanguag);                    
                    Constants.CurrentLanguage = currentLanguag;

                    PhyInterface.StructureTranslator.SdkAggregator.SdkMiscellaneousFactory.SetSdkLanguage(); 
                }
            }
            catch
            {
                succeed = false;                
            }

            return succeed;
        }

        /// <summary>
        /// A null cInfo is replaced by the alternative before lookup, and an unresolved first
        /// culture falls back to the alternative. When neither resolves, getLanguage still returns
        /// IntLayer.Languages[0], so the result is the first language rather than null.
        /// </summary>
        public static Language GetInterlayerLanguage(this CultureInfo cInfo, CultureInfo alternativeCultureInfo)
        {   
            bool succeed = false;
            Language currentLanguage = null;
            try
            {
                if (cInfo == null)
                    cInfo = alternativeCultureInfo;
                
                currentLanguage = getLanguage(cInfo, out succeed);
                if (!succeed)
                    currentLanguage = getLanguage(alternativeCultureInfo, out succeed);
            }
            catch
            {
                succeed = false;
                currentLanguage = IntLayer.Languages[0];
            }

            return currentLanguage;
        }

        /// <summary>
        /// Read once when the class is initialised, so a later change to
        /// DealerSpecificPropertiesBase.Current is not seen by getLanguage.
        /// </summary>
        static DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;
        private static Language getLanguage(CultureInfo culture, out bool succeed)
        {
            try
            {
                // Under the TELVEREN dealer, "en" resolves to "en-TELVEREN" (29) ahead of plain
                // "en" (0). A two-letter code with no composite entry continues to the generic
                // lookups.
                if (DealerSpecificProperties.OEMVersion == CommonData.OEMVersion.TELVEREN)
                {
                    var langCompositeCode = string.Format("{0}-{1}", culture.TwoLetterISOLanguageName, CommonData.OEMVersion.TELVEREN);
                    Int32 _lanCompIndex;
                    if (InterlayerLanguageIndex.TryGetValue(langCompositeCode, out _lanCompIndex))
                    {
                        succeed = true;
                        return IntLayer.Languages.GetById(_lanCompIndex);
                    }
                }

                // Same composite lookup for the other OEM version that has its own language
                // entries; its key matches only because the dictionary ignores case.
                if (DealerSpecificProperties.OEMVersion == CommonData.OEMVersion.MELNOMEX)
                {
                    var langCompositeCode = string.Format("{0}-{1}", culture.TwoLetterISOLanguageName, CommonData.OEMVersion.MELNOMEX);
                    Int32 _lanCompIndex;
                    if (InterlayerLanguageIndex.TryGetValue(langCompositeCode, out _lanCompIndex))
                    {
                        succeed = true;
                        return IntLayer.Languages.GetById(_lanCompIndex);
                    }
                }

                // Trying the full name before the two-letter code lets regional entries win:
                // "de-CH" gives 24, while "de-AT" has no entry and falls through to "de", giving
                // 1.
                Int32 _fullLanCodeIndex;
                if (InterlayerLanguageIndex.TryGetValue(culture.Name, out _fullLanCodeIndex))
                {
                    succeed = true;
                    return IntLayer.Languages.GetById(_fullLanCodeIndex);
                }

                Int32 _shortLanCodeIndex;
                if (InterlayerLanguageIndex.TryGetValue(culture.TwoLetterISOLanguageName, out _shortLanCodeIndex))
                {
                    succeed = true;
                    return IntLayer.Languages.GetById(_shortLanCodeIndex);
                }
            }
            catch { }

            // Reached by an unmatched culture such as "zh-CN" and by any swallowed exception, such
            // as one from a null culture; the first language is returned with succeed false.
            succeed = false;
            return IntLayer.Languages[0];
        }
        
        public static TypedBindingList<SimpleNode> ToTypedBindingList(this SimpleNodes source)
        {
            // Only the Caption property of each node is bound.
            return new TypedBindingList<SimpleNode>(source, new List<string>(1) { "Caption" }, "InterLayer.Common.CommonSimpleNodes.SimpleNode");
        }

        public static InterLayer.BaseClasses.Regions.DataBaseRegions GetSupportedRegions()
        {
            return InterLayer.InterLayer.IntLayer.DbRegions;
        }

        /// <summary>
        /// ProfileCode is used as InstrumentKey in regions
        /// </summary>
        /// <param name="instProfilCode">instrument profile code</param>
        /// <returns>is supported instrument</returns>
        public static bool isSupportedInstrument(String instProfilCode)
        {
            // Profile codes are compared with string.Equals, which is ordinal and case-sensitive.
            return IntLayer.InstrumentProfiles.Exists(x => x.ProfileCode.Equals(instProfilCode));
        }        

        public static SimpleRegion GetInstrumentRegion(this StructureInstrument _instrument)
        {
            // Returns null for an unknown profile code; otherwise the first entry of InRegions,
            // which must not be empty.
            var instrumentProfile = InterLayer.InterLayer.IntLayer.InstrumentProfiles.GetByCode(_instrument.ProfileCode);
            if (instrumentProfile == null)
                return null;
            return instrumentProfile.InRegions[0];
        }

        public static DataBaseRegion GetInstrumentChildDataBaseRegion(this StructureInstrument _instrument)
        {
            // Chains through GetInstrumentChildRegion, so the profile code must be known or the
            // call throws.
            return _instrument.GetInstrumentChildRegion().GetFirstChildDbRegion();
        }

        public static SimpleRegion GetInstrumentChildRegion(this StructureInstrument _instrument)
        {
            // Same lookup as GetInstrumentRegion but without the null check: an unknown profile
            // code throws instead of returning null.
            return InterLayer.InterLayer.IntLayer.InstrumentProfiles.GetByCode(_instrument.ProfileCode).InRegions[0];
        }

        public static bool IsOldGenerationInstrument(this StructureInstrument _instrument)
        {
            // A null instrument counts as new generation, so controls shown for non-old
            // instruments are also shown for null.
            if (_instrument == null)
                return false;
            return !_instrument.IsIppSupportedInstrument();
        }



        public static InterLayer.Instruments.InstrumentProfile GetInstrumentProfile(this StructureInstrument _instrument)
        {
            // Can return null for an unknown profile code, the case GetInstrumentRegion checks
            // for.
            return IntLayer.InstrumentProfiles.GetByCode(_instrument.ProfileCode);
        }

        public static InterLayer.Instruments.Instrument GetInstrumentDefinition(this StructureInstrument _instrument)
        {
            return InterLayer.InterLayer.IntLayer.Instruments.GetById(_instrument.InstrumentDbId);
        }

    }


}
