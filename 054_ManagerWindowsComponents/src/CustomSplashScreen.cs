using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Manager.AppUtility;

namespace Manager
{
    /// <summary>
    /// The start's splash: the dealer's splash picture, with the program's name and version where the dealer shows them.
    /// Shown by SplashScreenManager.ShowForm(typeof(CustomSplashScreen)).
    /// </summary>
    public class CustomSplashScreen : SplashScreen
    {
        public CustomSplashScreen()
        {
            DealerSpecificPropertiesBase dealer = DealerSpecificPropertiesBase.Current;
            Bitmap picture = dealer?.SplashScreen;
            ClientSize = picture?.Size ?? new Size(480, 300);
            BackColor = dealer?.DefaultColor ?? Color.SteelBlue;

            PictureBox pictureBox = new PictureBox { Name = "pictureSplash", Dock = DockStyle.Fill, Image = picture, SizeMode = PictureBoxSizeMode.StretchImage };
            if (dealer == null || dealer.ShowAdditionalTextOnSplashScreen)
            {
                LabelControl labelInfo = new LabelControl
                {
                    Name = "labelInfo",
                    Text = $"{ApplicationInfoBase.Current?.AppName} {Assembly.GetEntryAssembly()?.GetName().Version}",
                    ForeColor = Color.White,
                    BackColor = Color.Transparent,
                    Font = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold),
                    Location = new Point(16, ClientSize.Height - 40)
                };
                pictureBox.Controls.Add(labelInfo);
            }

            Controls.Add(pictureBox);
        }

        /// <summary>
        /// Hides the open splash (so a dialog of the start is not covered) or shows it again.
        /// </summary>
        public static void SetSplashFormVisibility(bool visible)
        {
            Form splash = SplashScreenManager.Default?.SplashForm;
            if (splash != null && !splash.IsDisposed)
            {
                splash.Visible = visible;
            }
        }
    }
}
