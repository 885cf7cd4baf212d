using System;
using System.Collections.Generic;
using System.Globalization;
using AppUtility.Licenses;
using static AppUtility.Licenses.FeatureSetEnums;

namespace Manager.AppUtility.Licenses
{
    /// <summary>
    /// The country editions: PRO grants every feature on every region tier and the common certificates in the
    /// country's language and English; Basic grants no data export, and the sequence editor only on the newer tiers.
    /// </summary>
    public partial class FeatureSetList : IDisposable
    {
        private FeatureSet CreteUkGenericBasicSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.UK, FeatureSetType.Basic) { Name = "UK Basic", ProfilCode = "BNAP" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4001 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateEU_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.EU, FeatureSetType.Pro) { Name = "EU PRO", ProfilCode = "PREU" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4000 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateENGAUS_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.ENGAUS, FeatureSetType.Basic) { Name = "ENG AUS Basic", ProfilCode = "BAAU" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4020 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateSLO_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.SLO, FeatureSetType.Pro) { Name = "SLO PRO", ProfilCode = "PRSL" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4004 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("sl-SI")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateSLO_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.SLO, FeatureSetType.Basic) { Name = "SLO Basic", ProfilCode = "BASL" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4004 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateDEU_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.DEU, FeatureSetType.Pro) { Name = "DEU PRO", ProfilCode = "PRDE" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4005, 2001 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("de-DE")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateDEU_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.DEU, FeatureSetType.Basic) { Name = "DEU Basic", ProfilCode = "BADE" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4005, 2001 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateFIN_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.FIN, FeatureSetType.Pro) { Name = "FIN PRO", ProfilCode = "PRFI" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4006 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("fi-FI")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateFIN_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.FIN, FeatureSetType.Basic) { Name = "FIN Basic", ProfilCode = "BAFI" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4006 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateHUN_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.HUN, FeatureSetType.Pro) { Name = "HUN PRO", ProfilCode = "PRHU" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4008 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("hu-HU")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateHUN_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.HUN, FeatureSetType.Basic) { Name = "HUN Basic", ProfilCode = "BAHU" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4008 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateAUT_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.AUT, FeatureSetType.Pro) { Name = "AUT PRO", ProfilCode = "PRAT" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4007, 2001 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("de-AT")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateAUT_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.AUT, FeatureSetType.Basic) { Name = "AUT Basic", ProfilCode = "BAAT" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4007, 2001 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateRUS_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.RUS, FeatureSetType.Pro) { Name = "RUS PRO", ProfilCode = "PRRU" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4009 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("ru-RU")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateRUS_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.RUS, FeatureSetType.Basic) { Name = "RUS Basic", ProfilCode = "BARU" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4009 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateDNK_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.DNK, FeatureSetType.Basic) { Name = "DNK Basic", ProfilCode = "BADK" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4010 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateDNK_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.DNK, FeatureSetType.Pro) { Name = "DNK PRO", ProfilCode = "PRDK" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4010 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("da-DK")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreatePOL_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.POL, FeatureSetType.Pro) { Name = "POL PRO", ProfilCode = "PRPL" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4011 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("pl-PL")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreatePOL_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.POL, FeatureSetType.Basic) { Name = "POL Basic", ProfilCode = "BAPL" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4011 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateCZE_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.CZE, FeatureSetType.Pro) { Name = "CZE PRO", ProfilCode = "PRCZ" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4012 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("cs-CZ")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateCZE_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.CZE, FeatureSetType.Basic) { Name = "CZE Basic", ProfilCode = "BACZ" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4012 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateSVK_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.SVK, FeatureSetType.Pro) { Name = "SVK PRO", ProfilCode = "PRSK" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4013 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("sk-SK")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateSVK_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.SVK, FeatureSetType.Basic) { Name = "SVK Basic", ProfilCode = "BASK" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4013 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateFRA_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.FRA, FeatureSetType.Pro) { Name = "FRA PRO", ProfilCode = "PRFR" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4014 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("fr-FR")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateFRA_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.FRA, FeatureSetType.Basic) { Name = "FRA Basic", ProfilCode = "BAFR" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4014 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateNLD_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.NLD, FeatureSetType.Pro) { Name = "NLD PRO", ProfilCode = "PRNL" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4015 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("nl-NL")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateNLD_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.NLD, FeatureSetType.Basic) { Name = "NLD Basic", ProfilCode = "BANL" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4015 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreatePRT_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.PRT, FeatureSetType.Pro) { Name = "PRT PRO", ProfilCode = "PRPT" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4016 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("pt-PT")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreatePRT_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.PRT, FeatureSetType.Basic) { Name = "PRT Basic", ProfilCode = "BAPT" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4016 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateGreek_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.Greek, FeatureSetType.Pro) { Name = "GRC PRO", ProfilCode = "PRGR" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4017 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("el-GR")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateGreek_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.Greek, FeatureSetType.Basic) { Name = "GRC Basic", ProfilCode = "BAGR" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4017 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateCroatia_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.Croatia, FeatureSetType.Pro) { Name = "HRV PRO", ProfilCode = "PRHR" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4018 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("hr-HR")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateCroatia_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.Croatia, FeatureSetType.Basic) { Name = "HRV Basic", ProfilCode = "BAHR" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4018 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateItalian_PROSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.Italian, FeatureSetType.Pro) { Name = "ITA PRO", ProfilCode = "PRIT" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4019 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new[] { Certificate.IEC_HD_60364_6, Certificate.LPS_MPE_EXZONE, Certificate.EVSE, Certificate.MACHINE, Certificate.EETR_FD_Single, Certificate.EETR_Single, Certificate.EquipmentReport });
            set.SupportedCertificateNames.AddRange(new List<Tuple<int, CultureInfo>>
            {
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.IEC_HD_60364_6, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.LPS_MPE_EXZONE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.EVSE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.MACHINE, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.EETR_FD_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.EETR_Single, new CultureInfo("en-GB")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("it-IT")),
                new Tuple<int, CultureInfo>(Certificate.EquipmentReport, new CultureInfo("en-GB"))
            });
            return set;
        }

        private FeatureSet CreateItalian_BASICSet()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.Italian, FeatureSetType.Basic) { Name = "ITA Basic", ProfilCode = "BAIT" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4019 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 4000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 4000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 3000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 3000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 5000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 5000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 2000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 2000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 6000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 6000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }

        private FeatureSet CreateSpanish_Basic()
        {
            FeatureSet set = new FeatureSet(FeatureSetProfil.ESP, FeatureSetType.Basic) { Name = "ESP Basic", ProfilCode = "BESP" };
            set.OldRegionScopeMasks.AddRange(new int[] { 4002 });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 1000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 1000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.DownloadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.UploadStructure, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.DataExport, 11000) { FeatureMode = Mode.Denied });
            set.Features.Add(new Feature(FeatureName.Reporting, 11000) { FeatureMode = Mode.Allow });
            set.Features.Add(new Feature(FeatureName.AutoSequenceEditor, 11000) { FeatureMode = Mode.Allow });
            set.SupportedCertificatesIds.AddRange(new int[0]);
            return set;
        }
    }
}
