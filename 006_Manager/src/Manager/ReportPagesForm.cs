using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Reports;

namespace Manager
{
    /// <summary>
    /// Shows a report's pages one after another to edit (Back, Next) and exports them as one PDF to a file the user
    /// picks.
    /// </summary>
    public class ReportPagesForm : Form
    {
        private readonly List<CertificatePage> pages;
        private readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
        private readonly Button buttonBack = new Button { Text = "Back", Name = "buttonBack" };
        private readonly Button buttonNext = new Button { Text = "Next", Name = "buttonNext" };
        private readonly Button buttonExport = new Button { Text = "Export PDF", Name = "buttonExport", Width = 100 };
        private readonly Button buttonInsert = new Button { Text = "Insert page", Name = "buttonInsert", Width = 100 };
        private readonly Label labelPage = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        private int current;

        public ReportPagesForm(string caption, List<CertificatePage> pages)
        {
            this.pages = pages;
            Text = caption;
            Size = new Size(900, 800);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            bar.Controls.AddRange(new Control[] { buttonBack, buttonNext, buttonInsert, buttonExport, labelPage });
            Controls.Add(pagePanel);
            Controls.Add(bar);
            buttonBack.Click += (s, e) => ShowPage(current - 1);
            buttonNext.Click += (s, e) => ShowPage(current + 1);
            buttonExport.Click += (s, e) => Export();
            buttonInsert.Click += (s, e) =>
            {
                if (ReportMaker.InsertPage(pages, current) != null)
                {
                    ShowPage(current + 1);
                }
            };
            // A report with no pages can only be closed.
            bar.Enabled = pages.Count > 0;
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            if (index < 0 || index >= pages.Count)
            {
                return;
            }
            pagePanel.Controls.Clear();
            current = index;
            pagePanel.Controls.Add(pages[index]);
            labelPage.Text = $"Page {index + 1} of {pages.Count}";
            buttonBack.Enabled = index > 0;
            buttonNext.Enabled = index < pages.Count - 1;
            buttonInsert.Enabled = pages[index].ReportPageInfo?.IReport?.AddPagesList.Any(x => x.PageType == pages[index].GetType()) == true;
        }

        private void Export()
        {
            using (var dialog = new SaveFileDialog { Filter = "PDF files (*.pdf)|*.pdf", FileName = Text + ".pdf" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (var stream = File.Create(dialog.FileName))
                {
                    ReportMaker.ExportPdf(pages, stream);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                pagePanel.Controls.Clear();
                pages.ForEach(x => x.Dispose());
            }
            base.Dispose(disposing);
        }
    }
}
