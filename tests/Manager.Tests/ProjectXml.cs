using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

namespace Manager.Tests
{
    /// <summary>
    /// The elements of the project files (DataSource.padf) the tests write, and the text of the PDFs they export.
    /// </summary>
    internal static class ProjectXml
    {
        internal static XElement Node(string name, string id, int objectId, string nodeName, params object[] content) =>
            new XElement(name, new XAttribute("Id", id), new XElement("ObjectID", objectId), new XElement("Name", nodeName), content);

        internal static XElement Values(string container, string item, params (int Id, string Value)[] values) =>
            new XElement(container, values.Select(a => new XElement(item, new XAttribute("Id", a.Id), new XElement("Value", a.Value))));

        /// <summary>
        /// The PDF's text as poppler's pdftotext reads it (with layout: columns kept in place); a PDF that poppler
        /// reports errors in fails.
        /// </summary>
        internal static string PdfText(string pdf, bool layout = false)
        {
            using (var process = Process.Start(new ProcessStartInfo("pdftotext", (layout ? "-layout " : "") + $"\"{pdf}\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false }))
            {
                var errors = process.StandardError.ReadToEndAsync();
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Xunit.Assert.Equal("", errors.Result);
                return text;
            }
        }
    }
}
