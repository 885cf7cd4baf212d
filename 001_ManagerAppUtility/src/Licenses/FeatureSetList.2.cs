/*
 * Builds the FeatureSet objects for the ESP and CHL profiles at their Basic, Pro and Enterprise
 * levels, as private factory methods of the partial FeatureSetList class. Each method makes a new
 * FeatureSet from a profile and type, sets its Name and ProfilCode, adds one old region scope
 * mask, adds ten Feature entries (the same five feature names under the number 1000 and again
 * under 11000), then fills the certificate id list and the list of certificate and culture pairs
 * before returning it. The methods use only locals, so they share no state and can be called in
 * any order. The nested Certificate class supplies the integer ids used in both certificate lists.
 */
namespace Manager.AppUtility.Licenses
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using global::AppUtility.Licenses;

    using static global::AppUtility.Licenses.FeatureSetEnums;

    public partial class FeatureSetList : IDisposable
    {
        /// <summary>
        /// ESP Pro
        /// </summary>
        /// <remarks>
        /// far zugreifbar PESP
        /// </remarks>
        private FeatureSet CreateSpanish_Pro()
        {
            // The constructor takes the profile and level; everything else is set on the new
            // instance afterwards, so nothing here depends on the order of the steps that follow.
            var featureSet = new FeatureSet(FeatureSetProfil.ESP, FeatureSetType.Pro);

            featureSet.Name = "ESP PRO";
            featureSet.ProfilCode = "PESP";
            // One mask, 4002, is added; every factory method in this file adds this same single
            // value.
            featureSet.OldRegionScopeMasks.AddRange(new [] { 4002 });
            // Each Feature pairs a feature name with a number and gets its mode through the object
            // initializer; this first block covers the five names under 1000, and the block from
            // 149 repeats them under 11000. For this set all ten entries are Allow.
            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });

            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });

            // These eight ids are the certificates the set supports; ESP Pro, ESP Enterprise, CHL
            // Pro and CHL Enterprise all add these same eight, so a new certificate must be added
            // to each method that should offer it.
            featureSet.SupportedCertificatesIds.AddRange( new []
            {
                Certificate.IEC_HD_60364_6,
                Certificate.EVSE,
                Certificate.LPS_MPE_EXZONE,
                Certificate.EETR_INST,
                Certificate.EETR_FD_Single,
                Certificate.EETR_Single,
                Certificate.EquipmentReport,
                Certificate.MACHINE
            });

            // Each tuple ties a certificate id to a culture, and one id may appear more than once.
            // Here EVSE, EETR_FD_Single, EETR_Single, EquipmentReport and MACHINE each get both
            // es-ES and en-GB, giving fifteen pairs in all. This list is filled separately from
            // the id list above, so the two are kept in step by hand.
            featureSet.SupportedCertificateNames.AddRange( new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_INST, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.EETR_PRO, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_PRO, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB"))
            });

            // A fresh FeatureSet is returned on each call, so a caller can change it without
            // affecting other calls.
            return featureSet;
        }

        /// <summary>
        /// ESP Enterprise
        /// </summary>
        private FeatureSet CreateSpanish_Enterprise()
        {
            // Features and certificate ids match CreateSpanish_Pro; Name, ProfilCode and the
            // culture pairs are what differ.
            var featureSet = new FeatureSet(FeatureSetProfil.ESP, FeatureSetType.Enterprise);

            featureSet.Name = "ESP Enterprise";
            featureSet.ProfilCode = "EESP";
            featureSet.OldRegionScopeMasks.AddRange(new[] { 4002 });
            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });

            featureSet.SupportedCertificatesIds.AddRange(new[]
            {
                Certificate.IEC_HD_60364_6,
                Certificate.EVSE,
                Certificate.LPS_MPE_EXZONE,
                Certificate.EETR_INST,
                Certificate.EETR_FD_Single,
                Certificate.EETR_Single,
                Certificate.EquipmentReport,
                Certificate.MACHINE
            });

            // Eight pairs, one for each supported id: IEC_HD_60364_6 uses es-ES, and every other
            // id uses en-GB.
            featureSet.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("es-ES")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_INST, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
            });

            return featureSet;
        }

        /// <summary>
        /// Chile Basic
        /// </summary>
        /// <remarks>
        /// Splitted as planed but no far access with BCHL
        /// </remarks>
        private FeatureSet CreateChile_Basic()
        {
            // This is the only method here that denies any feature, and it adds no certificates.
            var featureSet = new FeatureSet(FeatureSetProfil.CHL, FeatureSetType.Basic);

            featureSet.Name = "CHL Basic";
            featureSet.ProfilCode = "BCHL";
            featureSet.OldRegionScopeMasks.AddRange(new [] { 4002 });
            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });

            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });

            // The empty array adds nothing, leaving the id list as the constructor made it; this
            // method also adds no certificate and culture pairs.
            featureSet.SupportedCertificatesIds.AddRange(new int []{});

            return featureSet;
        }

        /// <summary>
        /// Chile Pro
        /// </summary>
        /// <remarks>
        /// far zugreifbar PCHL
        /// </remarks>
        private FeatureSet CreateChile_Pro()
        {
            // Features and ids match the ESP sets; the culture pairs differ only in giving
            // IEC_HD_60364_6 the es-CL culture.
            var featureSet = new FeatureSet(FeatureSetProfil.CHL, FeatureSetType.Pro);

            featureSet.Name = "CHL PRO";
            featureSet.ProfilCode = "PCHL";
            featureSet.OldRegionScopeMasks.AddRange(new[] { 4002 });
            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });

            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });

            featureSet.SupportedCertificatesIds.AddRange(new[]
            {
                Certificate.IEC_HD_60364_6,
                Certificate.EVSE,
                Certificate.LPS_MPE_EXZONE,
                Certificate.EETR_INST,
                Certificate.EETR_FD_Single,
                Certificate.EETR_Single,
                Certificate.EquipmentReport,
                Certificate.MACHINE
            });

            // Eight pairs, one for each supported id: IEC_HD_60364_6 with es-CL, and every other
            // id with en-GB.
            featureSet.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("es-CL")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_INST, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
            });

            return featureSet;
        }

        /// <summary>
        /// Chile Enterprise
        /// </summary>
        private FeatureSet CreateChile_Enterprise()
        {
            // Apart from Name and ProfilCode, everything set in this method matches
            // CreateChile_Pro, including the arguments passed to the constructor.
            var featureSet = new FeatureSet(FeatureSetProfil.CHL, FeatureSetType.Pro);

            featureSet.Name = "CHL Enterprise";
            featureSet.ProfilCode = "ECHL";
            featureSet.OldRegionScopeMasks.AddRange(new[] { 4002 });
            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });

            featureSet.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            featureSet.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });

            featureSet.SupportedCertificatesIds.AddRange(new[]
            {
                Certificate.IEC_HD_60364_6,
                Certificate.EVSE,
                Certificate.LPS_MPE_EXZONE,
                Certificate.EETR_INST,
                Certificate.EETR_FD_Single,
                Certificate.EETR_Single,
                Certificate.EquipmentReport,
                Certificate.MACHINE
            });

            featureSet.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("es-CL")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_INST, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
            });

            return featureSet;
        }

        /// <summary>
        /// Integer constants are used instead of an enum so that they fit directly into the int
        /// arrays and Tuple&lt;int, CultureInfo&gt; entries above. The values are not contiguous,
        /// and each one is an id stored in the feature sets.
        /// </summary>
        public static class Certificate
        {
            /// <summary>
            /// Changing a value here changes the id in every feature set that lists the
            /// certificate, in both its id list and its culture pairs.
            /// </summary>
            public const int IEC_HD_60364_6 = 41;
            public const int OVE_E_8001_ZVEH = 42;
            public const int EETR_PRO = 48;
            public const int LPS_MPE_EXZONE = 51;
            public const int EVSE = 52;
            public const int MACHINE = 53;
            public const int EETR_FD_Single = 54;
            public const int EETR_Single = 55;
            public const int EquipmentReport = 61;
            public const int EETR_INST = 64;
        }    
    }
}
