/*
 * Builds an in-memory catalog of license feature sets. Each FeatureSet carries a profile, an
 * edition type, a display name, a profile code and a list of Feature entries; each entry pairs a
 * FeatureName and a number with an Allow or Denied mode. The constructor runs LoadFeatureSetList,
 * which calls one private factory per edition and appends the results in a fixed order, so the
 * catalog is complete as soon as the object exists. Callers read or replace the whole list through
 * ListFeatureSet, and Dispose empties that same list. The factories in this file follow one
 * pattern: construct the set, set its name and code, optionally add old region scope masks, add
 * features, then add certificate ids and, for UK PRO, certificate names.
 */
using AppUtility.Licenses;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Manager.AppUtility.Licenses
{
    /// <summary>
    /// Lists all featureset(devices) that the application supports
    /// </summary>
    public partial class FeatureSetList : IDisposable
    {
        /// <summary>
        /// Holds the catalog. It is null only before LoadFeatureSetList runs or after a caller
        /// assigns null through ListFeatureSet. LoadFeatureSetList fills it and Dispose empties it
        /// in place.
        /// </summary>
        private List<FeatureSet> featureSetList = null;

        /// <summary>
        /// Creates and loads all feature sets that exist on the application
        /// </summary>
        public FeatureSetList()
        {
            // Because loading happens in the constructor, a new instance always holds the full
            // catalog on return. Each instance builds its own FeatureSet objects through the
            // factories, so two instances share no sets.
            LoadFeatureSetList();
        }
        /// <summary>
        /// Gets or sets all created Feature sets
        /// </summary>
        public List<FeatureSet> ListFeatureSet
        {
            // The getter hands out the live list, not a copy, so changes a caller makes through it
            // are seen by this object, and the Clear in Dispose is seen by the caller. The setter
            // stores whatever reference it is given, including null.
            get { return featureSetList; }
            set { featureSetList = value; }
        }
       

        /// <summary>
        /// Disposing the featureSet list
        /// </summary>
        public void Dispose()
        {
            // Clear empties the list in place instead of dropping the reference, so a caller still
            // holding the list from ListFeatureSet also finds it empty afterwards. The field must
            // be non-null here: if null was assigned through ListFeatureSet, this line throws
            // NullReferenceException.
            this.featureSetList.Clear();
        }

        /// <summary>
        /// Builds the Melnomex Basic edition: five features, all at 8000 and all Allow, with no old
        /// region scope masks added.
        /// </summary>
        private FeatureSet CreateMelnomex_BASICSet()
        {
            // The object initializer sets Name and ProfilCode straight after the constructor runs,
            // before any features are added.
            var set = new FeatureSet(FeatureSetEnums.FeatureSetProfil.Melnomex, FeatureSetEnums.FeatureSetType.Basic)
            {
                Name = "Melnomex Basic",
                ProfilCode = "BAMB"
            };

            // Entries are told apart by FeatureName together with the numeric argument. This
            // edition uses 8000 for every entry, while comVALLEVO Basic uses 7000 and FEATURE
            // READY uses 1000 through 6000.
            set.Features.Add
                (new Feature(FeatureName.DownloadStructure, 8000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add
                (new Feature(FeatureName.UploadStructure, 8000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add
                (new Feature(FeatureName.DataExport, 8000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add
                (new Feature(FeatureName.Reporting, 8000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add
                (new Feature(FeatureName.AutoSequenceEditor, 8000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            // An empty array adds no ids, so this edition contributes no supported certificate
            // ids.
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }
        /// <summary>
        /// The index of each set in ListFeatureSet follows the order of the Add calls below, so
        /// reordering these lines changes which set sits at each index.
        /// </summary>
        private void LoadFeatureSetList()
        {
            // A fresh list is assigned before any Add, so a second call would replace the catalog
            // rather than append a second copy of every set.
            featureSetList = new List<FeatureSet>();
            // There are 47 Add calls in all: FEATURE READY lands at index 0 and UK PRO at index 1.
            featureSetList.Add(CreteEuFeatureReadySet());
            featureSetList.Add(CreteUkGenericProSet());
            featureSetList.Add(CreteUkGenericBasicSet());
            featureSetList.Add(CreateEU_PROSet());
            featureSetList.Add(CreateENGAUS_BASICSet());
            featureSetList.Add(CreateSLO_PROSet());
            featureSetList.Add(CreateSLO_BASICSet());
            featureSetList.Add(CreateDEU_PROSet());
            featureSetList.Add(CreateDEU_BASICSet());
            featureSetList.Add(CreateFIN_PROSet());
            featureSetList.Add(CreateFIN_BASICSet());
            featureSetList.Add(CreateHUN_PROSet());
            featureSetList.Add(CreateHUN_BASICSet());
            featureSetList.Add(CreateCH_PROSet());
            featureSetList.Add(CreateCH_BASICSet());
            featureSetList.Add(CreateAUT_PROSet());
            featureSetList.Add(CreateAUT_BASICSet());
            featureSetList.Add(CreateRUS_PROSet());
            featureSetList.Add(CreateRUS_BASICSet());
            featureSetList.Add(CreateDNK_BASICSet());
            featureSetList.Add(CreateDNK_PROSet());
            featureSetList.Add(CreatePOL_PROSet());
            featureSetList.Add(CreatePOL_BASICSet());
            featureSetList.Add(CreateCZE_PROSet());
            featureSetList.Add(CreateCZE_BASICSet());
            featureSetList.Add(CreateSVK_PROSet());
            featureSetList.Add(CreateSVK_BASICSet());
            featureSetList.Add(CreateFRA_PROSet());
            featureSetList.Add(CreateFRA_BASICSet());
            featureSetList.Add(CreateNLD_PROSet());
            featureSetList.Add(CreateNLD_BASICSet());
            featureSetList.Add(CreatePRT_PROSet());
            featureSetList.Add(CreatePRT_BASICSet());
            featureSetList.Add(CreateGreek_PROSet());
            featureSetList.Add(CreateGreek_BASICSet());
            featureSetList.Add(CreateCroatia_PROSet());
            featureSetList.Add(CreateCroatia_BASICSet());
            featureSetList.Add(CreateItalian_PROSet());
            featureSetList.Add(CreateItalian_BASICSet());
            featureSetList.Add(CreateComVelronorBasicSet());
            // comVALLEVO Basic sits at index 39 and Melnomex Basic at index 40.
            featureSetList.Add(CreateMelnomex_BASICSet());
            featureSetList.Add(CreateSpanish_Basic());
            featureSetList.Add(CreateSpanish_Pro());
            featureSetList.Add(CreateSpanish_Enterprise());
            featureSetList.Add(CreateChile_Basic());
            featureSetList.Add(CreateChile_Pro());
            // The last Add puts the Chile enterprise set at index 46, the final position.
            featureSetList.Add(CreateChile_Enterprise());
        }



        /// <summary>
        /// Builds an edition with five features at 7000 where Reporting alone is Denied. For
        /// example, the entry for DataExport with 7000 is Allow, while the entry for Reporting with
        /// 7000 is Denied. Unlike Melnomex Basic, it also adds two old region scope masks.
        /// </summary>
        private FeatureSet CreateComVelronorBasicSet()
        {
            // The profile is AUT, not a reseller-specific profile. The edition is told apart by
            // Name "comVALLEVO Basic" and ProfilCode "BACS".
            FeatureSet set = new FeatureSet(FeatureSetEnums.FeatureSetProfil.AUT, FeatureSetEnums.FeatureSetType.Basic);
            set.Name = "comVALLEVO Basic";
            set.ProfilCode = "BACS";


            // Both masks go in with one call, 4007 first and then 2001. UK PRO adds only 4001, and
            // the other editions in this file add none.
            set.OldRegionScopeMasks.AddRange(new[] { 4007, 2001 });


            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 7000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 7000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 7000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            // Apart from 7000 instead of 8000, this Denied Reporting entry is the only difference
            // in feature modes from Melnomex Basic.
            set.Features.Add(
                new Feature(FeatureName.Reporting, 7000)
                { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 7000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            // No certificate ids are added for this edition.
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        /// <summary>
        /// Builds the FEATURE READY edition under the EU profile. It holds 30 entries: the same
        /// five feature names repeated for each number from 1000 through 6000, six blocks of five,
        /// with every entry Denied.
        /// </summary>
        private FeatureSet CreteEuFeatureReadySet()
        {
            FeatureSet set = new FeatureSet(FeatureSetEnums.FeatureSetProfil.EU, FeatureSetEnums.FeatureSetType.FeatureReady);
            set.Name = "FEATURE READY";
            set.ProfilCode = "FREU";
            // Each block of five covers one number. Every mode in every block is Denied, so no
            // entry in this set is allowed.
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });

            // The same five names appear again with 2000. Because FeatureName repeats across
            // blocks, the Features list holds duplicate names, and only the name and number
            // together tell the entries apart.
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });

            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = FeatureSetEnums.Mode.Denied });

            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });

            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = FeatureSetEnums.Mode.Denied });

            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            // No certificate ids are added, matching Melnomex and comVALLEVO Basic.
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }
        /// <summary>
        /// Builds UK PRO: 35 entries in seven blocks of five, every entry Allow. The blocks are
        /// added in the order 4000, 1000, 3000, 5000, 2000, 6000 and 11000, so the Features list is
        /// not sorted by number.
        /// </summary>
        private FeatureSet CreteUkGenericProSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetEnums.FeatureSetProfil.UK, FeatureSetEnums.FeatureSetType.Pro);
            set.Name = "UK PRO";
            set.ProfilCode = "PNAP";
            // UK PRO adds a single old region scope mask.
            set.OldRegionScopeMasks.Add(4001);

            // Block for 4000, the first added in this edition; its five entries are all Allow.
            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 4000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 4000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 4000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 4000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 4000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            // Block for 1000. Here it is Allow, while FEATURE READY lists the same name and number
            // pairs as Denied.
            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 1000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 1000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 1000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 1000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 1000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 3000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 3000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 3000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 3000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 3000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 5000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 5000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 5000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 5000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 5000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 2000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 2000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 2000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 2000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 2000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 6000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 6000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 6000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 6000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 6000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            // Block for 11000, which no other edition in this file uses. UK PRO has no 7000 or
            // 8000 block, so the values used by comVALLEVO Basic and Melnomex Basic do not appear
            // in this set.
            set.Features.Add(
                new Feature(FeatureName.DownloadStructure, 11000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.UploadStructure, 11000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.DataExport, 11000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });

            set.Features.Add(
                new Feature(FeatureName.Reporting, 11000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            set.Features.Add(
                new Feature(FeatureName.AutoSequenceEditor, 11000)
                { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Twelve ids are added in this order: 56 to 60, then 48, then 51 to 55, then 61.
            set.SupportedCertificatesIds.AddRange(new[] { 56,57,58,59,60,48,51,52,53,54,55 ,61});
            // Pairs each of the same twelve ids with its own new en-GB CultureInfo. The two lists
            // do not match index for index: position 5 holds 48 in the id list but 51 here, so
            // they line up by id value, not by position.
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>() {
                    new Tuple<int, CultureInfo> (56, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (57, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (58, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (59, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (60, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (51, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (52, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (48, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (53, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (54, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (55, new CultureInfo("en-GB")),
                    new Tuple<int, CultureInfo> (61, new CultureInfo("en-GB"))
                });
            // The returned set is fully populated: identity, one mask, 35 features, twelve ids and
            // twelve names.
            return set;
        }
    }
}
