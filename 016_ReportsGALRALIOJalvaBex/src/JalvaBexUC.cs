/*
 * Sets up the JalvaBex certificate's lookup and display settings, and decides which report pages a
 * wizard object gets. The constructor sets the certificate definition and layout flags.
 * GetWizardPageAndData gives a project a single page, and gives a sample a sample page, an
 * optional continuation page and a closing page, in print order.
 */
using WData;

using System.ComponentModel;
using Manager.Database.GUIDataHelper;
using Reports.Interfaces;
using InterLayer.Core;
using WData.Interfaces;
using Reports.Helper;
using InterLayer.InterLayer;

namespace Reports.GALRALIO.JalvaBex
{
    public partial class JalvaBex : GALRALIOClass
    {
        public JalvaBex() : base()
        {
            // The result-filling methods pass CertificateDefinition to IntLayer.WizardParameters,
            // so it must be set before they run.
            CertificateDefinition = IntLayer.Certificates.GetByName("JalvaBex", false);
            // The name comes from the assembly of the runtime type, so a subclass reports its own
            // assembly's name.
            CertificateName = Manager.Util.MAssembly.GetAssemblyName(this.GetType());
            CertificateCaption = " JalvaBex";
            CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;
            IsPreprintedReady = false;
            IsAddLogoReady = true;
            EditControlBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            IsTextPositionConsider = true; //Koristi se i pozicija

            IsMultiLanguageSupported = true;
            isOld = true;
        }

        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            BindingList<ReportPageInfo> reportPageInfoList = new BindingList<ReportPageInfo>();
            // Objects other than a project or a sample match no case and get an empty page list.
            switch (wizardObject.ObjectID)
            {
                case (int)WizardObjects.Projekt:
                    reportPageInfoList.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(JalvaBex_1)));
                    break;
                case (int)WizardObjects.Uzorak:
                    ReportPageInfo samplePagePage = new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(JalvaBex_2));
                    reportPageInfoList.Add(samplePagePage);
                    // The continuation page is added only when the sample page says it needs one.
                    // It sits between JalvaBex_2 and JalvaBex_3 because the order of the list is the order
                    // of the pages.
                    if(samplePagePage.CalculateContinuousPage())
                        reportPageInfoList.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(JalvaBex_2C)));

                    reportPageInfoList.Add(new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(JalvaBex_3)));
                    break;

            }
            return reportPageInfoList;
        }
    }
}
