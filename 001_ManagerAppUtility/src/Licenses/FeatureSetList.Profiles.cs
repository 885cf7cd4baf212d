#region Using Directives
using AppUtility.Licenses;
using PhyInterface.StructureTranslator.Models;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using static AppUtility.Licenses.FeatureSetEnums;
using static System.Globalization.CultureInfo;
using static AppUtility.Licenses.FeatureProfile;
#endregion


namespace Manager.AppUtility.Licenses
{
    public partial class FeatureSetList : IDisposable
    {
        #region Methods

        #region Private Methods
        /// <summary>
        /// Builds the professional feature set for the CH profile. The features are grouped by
        /// scope mask, five features per group, in the same order as in the basic set, so the two
        /// methods can be compared line by line.
        /// </summary>
        private FeatureSet CreateCH_PROSet()
        {
            // The professional tier allows all five features on all seven scope masks: 4000, 1000,
            // 3000, 5000, 2000, 6000 and 11000. A new scope mask therefore needs five entries, one
            // per feature.
            FeatureSet chSet = new FeatureSet(FeatureSetProfil.CH, FeatureSetType.Pro) { Name = "CH PRO", ProfilCode = "PRCH" };
            // Both tiers list the same old region scope masks, 4003 and 2001, so a change here
            // usually has to be made in the basic set as well.
            chSet.OldRegionScopeMasks.AddRange(new int[] { 4003, 2001 });
            // 4000 is for sm/mm European legacy compatibility
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Every feature in this group uses the same mask, 4000; a feature left out of a group
            // has no entry for that scope at all, which is not the same as an entry with
            // Mode.Denied.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 1000 is for sm/mm USA, also legacy compatibility
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // The USA legacy group repeats the same five features with mask 1000.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 001 Access to range scope 4001 ore above (specific) gives the mask of a country license
            // If there is no special license in addition.
            // 3000 is the mask for 4001 and above in country
            // With this methode we can manage generic countrywide product/features/access 
            // on the one hand
            // We can also manage any special license based on 4001 and above on the other hand
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Mask 3000 covers scopes 4001 and above in the country when there is no special
            // license in addition, as described above.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 002 Access to range scope 5002 gives the mask of a country license
            // If customer has also a subsidiary licenese we give selection 5002+
            // 5000 is the mask for region 5002 in country 1000 (USA)
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Mask 5000 is the group given for region 5002 when the customer also holds a
            // subsidiary license.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 003 Access to range scope 4003 (Switzerland) 
            // Grant access to all subsidiaries on basic level
            // For the moment grant access to basic set of feature 2000
            // See also 008
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Mask 2000 is the basic level granted to all subsidiaries; groups 003, 005 and 008
            // are meant to be read together.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 005 Also grant access to country specific level (for all subsidiaries of this country)
            // For the moment grant access to basic set of feature 6000
            // See also 008
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Mask 6000 is the country specific level for all subsidiaries of this country.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 008 Also grant access to a special suffix software region
            // For the moment grant access to basic set of feature 11000
            // See also 003, 005
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Mask 11000 is the special suffix software region; see also 003 and 005.
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });

            // Each id listed here is a certificate this tier supports; names for certificates are
            // kept in a separate list, so adding an id does not by itself give it a language
            // entry.
            chSet.SupportedCertificatesIds.AddRange(new int[] { 41, 27, 48, 51, 52, 53, 54, 55, 61, 62, 63 });
            // Each tuple pairs a certificate id with one culture, so an id appears once per
            // language it is offered in. For example, 62 and 63 each have four entries (en-GB,
            // de-CH, fr-CH, it-CH), while 41 and 61 only have en-GB.
            chSet.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(25, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(41, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(27, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(51, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(51, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(51, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(52, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(52, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(52, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(48, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(48, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(48, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(53, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(53, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(53, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(54, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(54, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(54, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(55, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(55, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(55, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(61, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(62, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(62, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(62, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(62, new CultureInfo("it-CH")),
                new Tuple<int, CultureInfo>(63, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(63, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(63, new CultureInfo("fr-CH")),
                new Tuple<int, CultureInfo>(63, new CultureInfo("it-CH")),
                new Tuple<int, CultureInfo>(64, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(64, new CultureInfo("de-CH")),
                new Tuple<int, CultureInfo>(64, new CultureInfo("fr-CH"))
            });

            // The set is returned fully filled; callers receive all features and certificate lists
            // at once.
            return chSet;
        }

        /// <summary>
        /// Builds the basic feature set for the CH profile. It lists the same scope masks and
        /// features in the same order as the professional set; only the modes and the certificates
        /// differ.
        /// </summary>
        private FeatureSet CreateCH_BASICSet()
        {
            // The basic set uses the same profile as the professional one and differs in type,
            // name and profile code, and in which features are denied.
            FeatureSet chSet = new FeatureSet(FeatureSetProfil.CH, FeatureSetType.Basic) { Name = "CH Basic", ProfilCode = "BACH" };
            // These old region scope masks must stay in step with the professional set, which
            // lists the same two values.
            chSet.OldRegionScopeMasks.AddRange(new int[] { 4003, 2001 });
            // 4000 is for sm/mm European legacy compatibility
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // Data export is denied on every scope mask in the basic tier; this is the main
            // difference from the professional tier, which allows all five features everywhere.
            chSet.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // The sequence editor is denied on the European legacy mask in the basic tier.
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            // 1000 is for sm/mm USA, also legacy compatibility
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // The USA legacy mask uses the same modes as the European legacy mask 4000.
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            // 001 Access to range scope 4001 ore above (specific) gives the mask of a country license
            // If there is no special license in addition.
            // 3000 is the mask for 4001 and above in country
            // With this methode we can manage generic countrywide product/features/access 
            // on the one hand
            // We can also manage any special license based on 4001 and above on the other hand
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // In the basic tier the sequence editor is allowed on scope masks 3000, 5000, 6000 and
            // 11000 but denied on 4000, 1000 and 2000, so the mode depends on the scope as well as
            // the tier.
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 002 Access to range scope 5002 gives the mask of a country license
            // If customer has also a subsidiary licenese we give selection 5002+
            // 5000 is the mask for region 5002 in country 1000 (USA)
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 003 Access to range scope 4003 (Switzerland) 
            // Grant access to all subsidiaries on basic level
            // For the moment grant access to basic set of feature 2000
            // See also 008
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // On mask 2000 the basic tier denies both data export and the sequence editor.
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            // 005 Also grant access to country specific level (for all subsidiaries of this country)
            // For the moment grant access to basic set of feature 6000
            // See also 008
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            // 008 Also grant access to a special suffix software region
            // For the moment grant access to basic set of feature 11000
            // See also 003, 005
            chSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = FeatureSetEnums.Mode.Denied });
            chSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });
            chSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = FeatureSetEnums.Mode.Allow });

            // The basic tier adds an empty range, so it supports no certificate ids and sets no
            // certificate names.
            chSet.SupportedCertificatesIds.AddRange(new int[] { });


            // The returned basic set has features but no certificate ids or names.
            return chSet;
        }
        #endregion
        #endregion      
    }
}
