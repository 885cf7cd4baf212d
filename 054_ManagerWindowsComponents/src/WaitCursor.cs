/*
 * Shows the wait cursor while an instance lives; Dispose resets to the default cursor only if the
 * constructor changed it, so a nested instance leaves the outer cursor alone.
 */
using System;
using System.Windows.Forms;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// Курсор который меняется на Wait пока существует.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        public WaitCursor()
        {
            if (Cursor.Current != Cursors.WaitCursor)
            {
                Cursor.Current = Cursors.WaitCursor;
                _cursorSet = true;
            }

        }

        public void Dispose()
        {
            if (_cursorSet) { Cursor.Current = Cursors.Default; }
        }

        private readonly bool _cursorSet;
    }
}
