/*
 * Sets up a portrait report page: designer controls first, then its PDF file and stream number,
 * optionally bound to page info and titled.
 */
using Reports.Helper;
using System.Windows.Forms;

namespace Reports.BS7671.IET.EICRL_18th
{
    public partial class EICRL_A3_6 : PageA4Portrait
    {
        public EICRL_A3_6()
        {
            InitializeComponent();

            PdfPageFilePath = "EICRL_A3_6.pdf";
            PageStreamNumber = "6";
        }

        /// <summary>
        /// Chains to the parameterless constructor, so controls and PDF settings exist before info
        /// is applied; a null info throws when reading its WizardObject.
        /// </summary>
        public EICRL_A3_6(ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;

            Text = info.WizardObject.Name;
        }
    }
}
