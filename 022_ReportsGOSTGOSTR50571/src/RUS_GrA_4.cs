/*
 * Builds an A4 portrait report page: the parameterless constructor creates the designer controls
 * and sets the PDF file and stream number, and the other constructor also stores page info and a
 * title.
 */
using System.Windows.Forms;
using Reports.Helper;

namespace Reports.GOST.GOST_R_50571
{
    public partial class RUS_GrA_4 : PageA4Portrait
    {
        public RUS_GrA_4()
        {
            InitializeComponent();
            PdfPageFilePath = "GOST_4.pdf";
            PageStreamNumber = "4";
        }

        /// <summary>
        /// Chaining to this() runs control setup and the PDF settings before info is stored.
        /// </summary>
        public RUS_GrA_4(ReportPageInfo info) : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
        }
    }
}
