/*
 * Exposes a fixed palette of named colors, each stored as a hex string with the alpha channel
 * first and converted by ColorTranslator. Every getter parses its string again on each read, so
 * each read returns a fresh Color value. Transparent has a zero alpha byte, so it draws nothing
 * whatever its channels hold.
 */
using N = System.Drawing;

namespace CommonControls.Helper
{
    internal class ElsalixGraphColorStore
    {
        private const string green = "#FF47E447";
        private const string red = "#FFFF0C00";
        private const string violet = "#FF8C82EE";
        private const string darkGreen = "#FF225522";
        private const string pink = "#FFFFC0FF";
        private const string blue = "#FF00FFE8";
        /// <summary>
        /// Alpha 00 makes this color fully transparent.
        /// </summary>
        private const string transparent = "#00000000";

        internal N.Color Green
        {
            get { return N.ColorTranslator.FromHtml(green); }
        }

        internal N.Color Red
        {
            get { return N.ColorTranslator.FromHtml(red); }
        }

        internal N.Color Violet
        {
            get { return N.ColorTranslator.FromHtml(violet); }
        }

        internal N.Color DarkGreen
        {
            get { return N.ColorTranslator.FromHtml(darkGreen); }
        }

        internal N.Color Pink
        {
            get { return N.ColorTranslator.FromHtml(pink); }
        }

        internal N.Color Blue
        {
            get { return N.ColorTranslator.FromHtml(blue); }
        }

        internal N.Color Transparent
        {
            get { return N.ColorTranslator.FromHtml(transparent); }
        }
    }
}
