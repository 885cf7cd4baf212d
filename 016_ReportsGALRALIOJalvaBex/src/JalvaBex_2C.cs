using System;
using Reports.GALRALIO.FenveRix;

namespace Reports.GALRALIO.JalvaBex
{
    /// <summary>
    /// The continuation of the sample page's table: the family's table page (FenveRix_2C, on "JalvaBex_2C.pdf"),
    /// going on after the rows the sample page shows.
    /// </summary>
    public class JalvaBex_2C : FenveRix_2C
    {
        public JalvaBex_2C(Reports.Helper.ReportPageInfo info)
            : base(info)
        {
            using (var samplePage = new JalvaBex_2())
            {
                StartIndex = Convert.ToInt32(samplePage.Controls["t_tablePanel"].Tag.ToString().Split(';')[1]);
            }
        }
    }
}
