// Stand-in for the overlay of DevExpress.XtraSplashScreen (DevExpress WinForms): ShowOverlayForm covers a control with
// a panel that blocks it while work runs and draws the given painters on it (a text, a clickable image);
// CloseOverlayForm takes the panel away again.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public interface IOverlayWindowPainter
    {
        /// <summary>
        /// Draws into the given area of the overlay.
        /// </summary>
        void Draw(Graphics graphics, Rectangle bounds);
    }

    public interface IOverlaySplashScreenHandle
    {
        /// <summary>
        /// The window to get the focus once the overlay is closed.
        /// </summary>
        void QueueFocus(IntPtr hWnd);
    }

    public abstract class OverlayPainterBase : IOverlayWindowPainter
    {
        internal Control Host { get; set; }

        public abstract void Draw(Graphics graphics, Rectangle bounds);

        internal virtual void Click(Point location)
        {
        }

        protected void Repaint()
        {
            Control host = Host;
            if (host == null || host.IsDisposed)
            {
                return;
            }

            if (host.InvokeRequired)
            {
                host.BeginInvoke(new Action(host.Invalidate));
            }
            else
            {
                host.Invalidate();
            }
        }
    }

    public class OverlayTextPainter : OverlayPainterBase
    {
        private string text = string.Empty;

        public string Text
        {
            get => text;
            set
            {
                text = value ?? string.Empty;
                Repaint();
            }
        }

        public override void Draw(Graphics graphics, Rectangle bounds)
        {
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (Font font = new Font(SystemFonts.DefaultFont.FontFamily, 14f))
            {
                graphics.DrawString(text, font, Brushes.Black, bounds, format);
            }
        }
    }

    /// <summary>
    /// An image that runs the given action when clicked; the hot image is shown while the mouse is over it.
    /// </summary>
    public class OverlayImagePainter : OverlayPainterBase
    {
        private readonly Image image;
        private readonly Image hotImage;
        private readonly Action clickAction;
        private Rectangle imageBounds;

        public OverlayImagePainter(Image image, Image hotImage = null, Action clickAction = null)
        {
            this.image = image;
            this.hotImage = hotImage;
            this.clickAction = clickAction;
        }

        internal bool Hot { get; set; }

        internal bool Contains(Point location) => imageBounds.Contains(location);

        public override void Draw(Graphics graphics, Rectangle bounds)
        {
            Image shown = Hot && hotImage != null ? hotImage : image;
            if (shown == null)
            {
                return;
            }

            imageBounds = new Rectangle(bounds.Left + (bounds.Width - shown.Width) / 2, bounds.Top + (bounds.Height - shown.Height) / 2, shown.Width, shown.Height);
            graphics.DrawImage(shown, imageBounds);
        }

        internal override void Click(Point location)
        {
            if (Contains(location))
            {
                clickAction?.Invoke();
            }
        }
    }

    /// <summary>
    /// Several painters one below the other.
    /// </summary>
    public class OverlayWindowCompositePainter : IOverlayWindowPainter
    {
        public OverlayWindowCompositePainter(params IOverlayWindowPainter[] painters)
        {
            Painters = painters ?? new IOverlayWindowPainter[0];
        }

        public IOverlayWindowPainter[] Painters { get; }

        public void Draw(Graphics graphics, Rectangle bounds)
        {
            int height = Math.Min(80, bounds.Height / Math.Max(1, Painters.Length));
            int top = bounds.Top + (bounds.Height - height * Painters.Length) / 2;
            foreach (IOverlayWindowPainter painter in Painters)
            {
                painter.Draw(graphics, new Rectangle(bounds.Left, top, bounds.Width, height));
                top += height;
            }
        }
    }

    internal class OverlayPanel : Control, IOverlaySplashScreenHandle
    {
        private readonly IOverlayWindowPainter painter;
        private IntPtr focusWindow;

        public OverlayPanel(IOverlayWindowPainter painter)
        {
            this.painter = painter;
            Name = "overlayPanel";
            Dock = DockStyle.Fill;
            BackColor = Color.Gainsboro;
            Cursor = Cursors.WaitCursor;
            DoubleBuffered = true;
            foreach (OverlayPainterBase part in Parts())
            {
                part.Host = this;
            }
        }

        private System.Collections.Generic.IEnumerable<OverlayPainterBase> Parts()
        {
            IOverlayWindowPainter[] painters = painter is OverlayWindowCompositePainter composite ? composite.Painters : new[] { painter };
            foreach (IOverlayWindowPainter part in painters)
            {
                if (part is OverlayPainterBase known)
                {
                    yield return known;
                }
            }
        }

        public void QueueFocus(IntPtr hWnd)
        {
            focusWindow = hWnd;
        }

        internal void Close()
        {
            Control owner = Parent;
            owner?.Controls.Remove(this);
            Dispose();
            if (focusWindow != IntPtr.Zero)
            {
                Control.FromHandle(focusWindow)?.Focus();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            painter?.Draw(e.Graphics, ClientRectangle);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            foreach (OverlayPainterBase part in Parts())
            {
                if (part is OverlayImagePainter image && image.Hot != image.Contains(e.Location))
                {
                    image.Hot = !image.Hot;
                    Cursor = image.Hot ? Cursors.Hand : Cursors.WaitCursor;
                    Invalidate();
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (OverlayPainterBase part in Parts())
            {
                part.Click(e.Location);
            }
        }
    }

    public partial class SplashScreenManager
    {
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control control, IOverlayWindowPainter overlayWindowPainter)
        {
            return ShowOverlayForm(control, null, null, overlayWindowPainter);
        }

        /// <summary>
        /// fadeIn and fadeOut are ignored here: the stub at once docks an opaque grey child panel
        /// with a wait cursor over the control, and draws nothing on it when no painter is given.
        /// DevExpress instead shows a separate, partly see-through overlay window that can fade in
        /// and out, and draws a loading indicator when no custom painter is given.
        /// </summary>
        public static IOverlaySplashScreenHandle ShowOverlayForm(Control owner, bool? fadeIn = null, bool? fadeOut = null, IOverlayWindowPainter customPainter = null)
        {
            OverlayPanel panel = new OverlayPanel(customPainter);
            owner.Controls.Add(panel);
            panel.BringToFront();
            owner.Refresh();
            return panel;
        }

        public static void CloseOverlayForm(IOverlaySplashScreenHandle handle)
        {
            if (handle is OverlayPanel panel && !panel.IsDisposed)
            {
                if (panel.InvokeRequired)
                {
                    panel.BeginInvoke(new Action(panel.Close));
                }
                else
                {
                    panel.Close();
                }
            }
        }
    }
}
