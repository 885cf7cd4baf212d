/*
 * Sets up the third report page for portrait A4: the designer builds its controls, then the page's
 * PDF path and stream number are set. The second constructor adds the report page info and title,
 * disposal releases the logo before the base page, and the wheel handlers keep both rich edit
 * boxes at their top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Reports.Helper;
using Manager.ReportPlugins.EVSE.EVSE_ENG.Customizers;

namespace Reports.EVS 
{
    public partial class EVSE_3 : PageA4Portrait
    {
        #region Constructor

        public EVSE_3()
        {
            InitializeComponent();
            PdfPageFilePath = "EVSE_3_ENG.pdf";
            RichEditControlCompatibility.UsePrintingSystemPdfExport = true;
            PageStreamNumber = "3";

        }

        #endregion

        #region Properties

        /// <summary>
        /// Chains to the parameterless constructor, so the controls already exist when the page
        /// info and title are set.
        /// </summary>
        public EVSE_3(ReportPageInfo info) : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name; ;
        }

        #endregion

        #region Dispose overrides

        protected override void Dispose(bool disposing)
        {
            BackgroundImage = null;
            // The null-conditionals let disposal run even when the logo or its image was never
            // created.
            _pictLogo?.Image?.Dispose();
            ((Component)_pictLogo)?.Dispose();
            ReportUtils.DisposePage(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// Setting the offset back to 0 on every wheel event keeps the text pinned at the top.
        /// </summary>
        private void richEditControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Always reset scroll to top.
            richEditControl1.VerticalScrollValue = 0;
        }

        private void richEditControl2_MouseWheel(object sender, MouseEventArgs e)
        {
            // Always reset scroll to top.
            richEditControl2.VerticalScrollValue = 0;
        }
    }
}
