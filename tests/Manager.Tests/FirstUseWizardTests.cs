using System;
using System.IO;
using System.Windows.Forms;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility;
using Manager.Main.Communication;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The start's settings step on a first start (no settings file): the first-use wizard sets the scope.
    /// </summary>
    public class FirstUseWizardTests
    {
        static FirstUseWizardTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
            // The wizard takes the telemetry queue from the program's services.
            TestApplication.Services ??= ServiceRegistration.BuildServiceProvider(configuration);
        }

        /// <summary>
        /// Clicks the wizard's Next (Finish on the last page) that many times; on the scope page it first chooses
        /// Europe / Industry.
        /// </summary>
        private static void ClickNext(int clicks)
        {
            UiThread.ClickWhenShown("nextButton", form =>
            {
                TreeView scopes = (TreeView)form.Controls.Find("treeListScopes1", true)[0];
                if (scopes.Visible)
                {
                    scopes.SelectedNode = scopes.Nodes[0].Nodes[1];
                }

                if (clicks > 1)
                {
                    ClickNext(clicks - 1);
                }
            });
        }

        [Fact]
        public void Without_saved_scope_or_instrument_the_scope_chosen_in_the_wizard_is_set_and_kept()
        {
            File.Delete(ApplicationSettings.SerializationFilePath);
            CommunicationHelper.LastConnection = ConnectionType.Ethernet;
            ApplicationSettings.ApplicationSettingsPoco.LastUsedEthernetAddress = "no-instrument";

            try
            {
                // Welcome, instrument (skipped), scope, firmware, finish.
                UiThread.Run(() =>
                {
                    ClickNext(5);
                    Start.LoadSettings();
                    return 0;
                });

                Assert.Equal((1000, 2L), (Constants.CurrentRegion.Id, Constants.CurrentRegion.ChildMaskValue));
                Assert.Equal(1000, ApplicationSettings.ReaddRegionFromSettings().Id);
            }
            finally
            {
                // Back to the dealer's scope the other tests work in.
                SimpleRegion dealer = DealerSpecificPropertiesBase.Current.GetOnlyOneRegion();
                ApplicationSettings.SetDefaultScope(dealer.GetFirstChildDbRegion());
                Constants.CurrentRegion = dealer;
            }
        }
    }
}
