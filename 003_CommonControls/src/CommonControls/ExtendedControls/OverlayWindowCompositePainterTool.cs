/*
 * Builds DevExpress painters for a splash-screen overlay window: either a text painter alone, or a
 * text painter plus an image button that runs a given callback when clicked. The painters and
 * button images are kept in properties, so the caller holds the same objects the composite painter
 * draws.
 */
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;
using System.Drawing;

namespace CommonControls.ExtendedControls
{
    public class OverlayWindowCompositePainterTool
    {
        public Image ButtonImage { get; set; }

        public Image HotButtonImage { get; set; }

        public OverlayTextPainter OverlayLabel { get; set; }

        public OverlayImagePainter OverlayButton { get; set; }

        public OverlayWindowCompositePainter GetOverlayPainter(System.Action OnCancelButtonClick)
        {
            this.ButtonImage = this.CreateButtonImage();
            this.HotButtonImage = this.CreateHotButtonImage();
            this.OverlayLabel = new OverlayTextPainter();
            // The normal and hot images are the two looks of the cancel button, and
            // OnCancelButtonClick is what a click on it runs.
            this.OverlayButton = new OverlayImagePainter(this.ButtonImage, this.HotButtonImage, OnCancelButtonClick);

            return new DevExpress.XtraSplashScreen.OverlayWindowCompositePainter(
                new DevExpress.XtraSplashScreen.IOverlayWindowPainter[]
                { 
                    this.OverlayLabel,
                    this.OverlayButton  
                }
            );
        }

        public OverlayWindowCompositePainter GetOverlayPainterWithoutCancel()
        {
            // Only the label is replaced here; OverlayButton and both images keep whatever an
            // earlier GetOverlayPainter call set.
            this.OverlayLabel = new OverlayTextPainter();

            return new DevExpress.XtraSplashScreen.OverlayWindowCompositePainter(
                new DevExpress.XtraSplashScreen.IOverlayWindowPainter[]
                {
                this.OverlayLabel,
                }
            );
        }

        private Image CreateButtonImage()
        {
            return Properties.Resources.cancel_normal1;
        }

        private Image CreateHotButtonImage()
        {
            return Properties.Resources.cancel_active1;
        }
    }
}
