/*
 * Opens the main window on a UI thread after repeating the start-up loading for a given dealer. It
 * checks which buttons are visible, reads the scope caption, and confirms that settings reach the
 * serialized settings file. Values are captured into locals inside the UI delegate and asserted
 * after UiThread.Run returns, so failures surface on the test thread.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Manager.AppUtility;
using Manager.Main.Communication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The start as Program.Main runs it (definitions, dealer, saved scope) and the main window it opens.
    /// </summary>
    public class MainWindowTests
    {
        static MainWindowTests()
        {
            TestApplication.Setup();
        }

        private static void StartAs(DealerSpecificProperties dealer)
        {
            // Set before the loaders run, so anything they read from
            // DealerSpecificPropertiesBase.Current sees this dealer.
            DealerSpecificPropertiesBase.Current = dealer;
            IConfiguration configuration = Program.LoadConfiguration(System.AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            Start.LoadSettings();
        }

        /// <summary>
        /// Searches nested controls. Single throws if the name is missing or appears twice, so a
        /// renamed control fails the test instead of reading as hidden.
        /// </summary>
        private static bool Shown(Form form, string name) => form.Controls.Find(name, true).Single().Visible;

        [Fact]
        public void Main_window_shows_what_the_dealer_allows_and_the_scope_and_saves_on_close()
        {
            StartAs(new DealerSpecificProperties(Options.Create(new DealerSpecificCloudOptions())));
            string scope = null;
            // Each flag starts at the opposite of its expected value, so a delegate that never
            // reaches the reads fails the assertions.
            bool settings = false, scheduler = true, organizer = true, exit = false;
            UiThread.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    // Pumps pending messages so that visibility set while the form loads is in
                    // effect before it is read.
                    Application.DoEvents();
                    settings = Shown(form, "bbiSettings");
                    exit = Shown(form, "bbiExit");
                    // Allowed by this dealer, but its screen is not in the program yet.
                    scheduler = Shown(form, "btnScheduler");
                    // Not allowed by this dealer.
                    organizer = Shown(form, "bbiMeasurementsOrganizer");
                    scope = form.Controls.Find("barScopeStaticName", true).Single().Text;
                    // Changed just before Close, so the file check at the end shows that closing
                    // the window saved the setting.
                    ApplicationSettings.ApplicationSettingsPoco.LastUsedComPort = "COM9";
                    form.Close();
                }

                return 0;
            });

            Assert.True(settings);
            Assert.True(exit);
            Assert.False(scheduler);
            Assert.False(organizer);
            Assert.Equal("Scope: Photovoltaics - General", scope);
            Assert.Equal(7000, Constants.CurrentRegion.Id);
            // Reads the settings file itself, proving the value reached disk and not only the
            // object in memory.
            Assert.Equal("COM9", XElement.Load(ApplicationSettings.SerializationFilePath).Element("LastUsedComPort").Value);
        }

        [Fact]
        public void The_connection_chosen_in_the_settings_is_the_one_the_instrument_screen_uses_at_once()
        {
            StartAs(new DealerSpecificProperties(Options.Create(new DealerSpecificCloudOptions())));
            // Starting from Serial makes the switch to Ethernet observable.
            CommunicationHelper.LastConnection = ConnectionType.Serial;
            UiThread.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    // Registered before ShowSettings is invoked on this same thread; the handler
                    // picks Ethernet in the dialog's combo before buttonOK is clicked.
                    UiThread.ClickWhenShown("buttonOK", settings => ((ComboBox)settings.Controls.Find("comboConnection", true).Single()).SelectedItem = "Ethernet");
                    // ShowSettings is private, so it is reached by reflection. The binding flags
                    // must match a non-public instance method, or GetMethod returns null and
                    // Invoke throws.
                    typeof(MainForm).GetMethod("ShowSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                }

                return 0;
            });

            // Checks for the same reference: the shared Ethernet helper must be in use as soon as
            // the dialog closes.
            Assert.Same(CommunicationHelper.EthernetHelper, CommunicationHelper.GetConnectionHelper());
            Assert.Equal("Ethernet", XElement.Load(ApplicationSettings.SerializationFilePath).Element("LastUsedConnection").Value);
        }
    }
}
