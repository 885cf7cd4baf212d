using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace Reports.Helper
{
    /// <summary>
    /// Gives PDFsharp the fonts the pages name from TrueType files on disk (PDFsharp finds no system fonts off
    /// Windows): "Arial Narrow" is drawn with DejaVu Sans Condensed, every other family ("Segoe UI", "Helvetica",
    /// "Arial", "Wingdings 2", ...) with Liberation Sans. Set once per process by Register.
    /// </summary>
    public class PdfFontResolver : IFontResolver
    {
        private static readonly object registerLock = new object();

        /// <summary>
        /// Folders the font files are looked for in.
        /// </summary>
        public static List<string> FontFolders { get; } = new List<string>
        {
            "/usr/share/fonts/truetype/liberation2",
            "/usr/share/fonts/truetype/liberation",
            "/usr/share/fonts/truetype/dejavu",
            Environment.GetFolderPath(Environment.SpecialFolder.Fonts)
        };

        /// <summary>
        /// Makes this the font resolver of the process unless one is set already.
        /// </summary>
        public static bool Register()
        {
            lock (registerLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new PdfFontResolver();
                }
                return true;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            if (string.Equals(familyName, "Arial Narrow", StringComparison.OrdinalIgnoreCase))
            {
                return new FontResolverInfo("DejaVuSansCondensed" + (isBold ? "-Bold" : "") + (isItalic ? (isBold ? "Oblique" : "-Oblique") : ""));
            }
            string style = isBold && isItalic ? "BoldItalic" : isBold ? "Bold" : isItalic ? "Italic" : "Regular";
            return new FontResolverInfo("LiberationSans-" + style);
        }

        public byte[] GetFont(string faceName)
        {
            foreach (var folder in FontFolders)
            {
                var file = Path.Combine(folder ?? string.Empty, faceName + ".ttf");
                if (File.Exists(file))
                {
                    return File.ReadAllBytes(file);
                }
            }
            throw new FileNotFoundException("Font file not found: " + faceName + ".ttf");
        }
    }
}
