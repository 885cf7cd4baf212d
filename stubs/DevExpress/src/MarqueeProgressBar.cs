// Stand-in for DevExpress.XtraEditors.MarqueeProgressBarControl (DevExpress WinForms): a WinForms progress bar in
// marquee style, shown while work of unknown length runs.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The settings of a marquee progress bar (none are set by the code; it only initializes them).
    /// </summary>
    public class MarqueeProgressBarProperties : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MarqueeProgressBarProperties Properties { get; } = new MarqueeProgressBarProperties();
    }
}
