using System.Drawing;
using DevExpress.XtraEditors;

namespace Manager.DevHelper
{
    /// <summary>
    /// A user control drawn as a rounded tile that can be dragged in a list of tiles.
    /// </summary>
    public class RoundedUserControl : XtraUserControl
    {
        public bool AllowDrag { get; set; } = true;

        /// <summary>
        /// The back color the tile returns to when it loses focus.
        /// </summary>
        public Color DefaultColor { get; set; }
    }
}
