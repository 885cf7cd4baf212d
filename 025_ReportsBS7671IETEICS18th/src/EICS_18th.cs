using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using InterLayer.InterLayer;
using Manager.Database.GUIDataHelper;
using Manager.Database.Rules;
using Manager.Util;
using Reports.Helper;
using WData;
using WData.Interfaces;

namespace Reports.BS7671.IET.EICS_18th
{
    /// <summary>
    /// Electrical installation certificate (single signature), 18th edition: one page for each installation (2) with
    /// its details and the worst supply values of its measurements.
    /// </summary>
    public class EICS_18th : BS7671Class
    {
        public EICS_18th()
        {
            CertificateDefinition = IntLayer.Certificates.GetById(72);
            CertificateName = MAssembly.GetAssemblyName(GetType());
            CertificateCaption = CertificateDefinition.Caption;
            CertificateGroup = "IET Reports";
            IsTextPositionConsider = true;
            EditControlBackColor = Color.FromArgb(240, 240, 240);
            certificateOwnerLink = "http://electrical.theiet.org/wiring-regulations/forms/";
            IsMultiLanguageSupported = true;
        }

        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            var pages = new BindingList<ReportPageInfo>();
            if (wizardObject.ObjectID == 2)
            {
                pages.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EICS_18th_1)));
            }
            return pages;
        }

        /// <summary>
        /// For an installation (2), from the measurements at its origin: the lowest prospective fault current (result 34)
        /// in field 38 and the highest loop impedance (result 205) in field 39, as the condition report takes them.
        /// </summary>
        protected override void addResultsToStoredDataCollection(WizardStructureObject objekt, RecursiveTreeViewData data)
        {
            if (data.iTVD.ObjectID != 2)
            {
                return;
            }
            var rows = new List<RowDataValueObject>();
            foreach (int function in new[] { 15, 16, 17, 37, 65 })
            {
                rows.AddRange(data.GetRowDataValueObject(function, null, 34));
            }
            string value = rows.CompareResults(new AboveLimitStatusRule()).ResultValue;
            if (value != null)
            {
                objekt.WizardObjectData.WizardStoredData.Add(new StoredData(38, DataConverter.ConvertStoredValue(CertificateDefinition.WizardParameters.GetById(38), value)));
            }

            rows.Clear();
            foreach (int function in new[] { 15, 16, 65 })
            {
                rows.AddRange(data.GetRowDataValueObject(function, null, 205));
            }
            value = rows.CompareResults(new BelowLimitStatusRule()).ResultValue;
            if (value != null)
            {
                objekt.WizardObjectData.WizardStoredData.Add(new StoredData(39, DataConverter.ConvertStoredValue(CertificateDefinition.WizardParameters.GetById(39), value)));
            }
        }

        /// <summary>
        /// The certificate has no schedule page: the circuits' rows keep only the values of their parameters.
        /// </summary>
        protected override void fillStructureObjectWithResults(DataRow row, RecursiveTreeViewData viewdata)
        {
        }
    }
}
