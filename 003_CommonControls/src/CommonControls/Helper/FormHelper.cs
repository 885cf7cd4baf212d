/*
 * Sets the application's starting region scope, then loads the rest of the saved settings. A
 * region read from settings wins; without one, the code shows a first-use wizard or picks a
 * default scope from the visible database regions, depending on dealer properties. A medical
 * region check can then replace that scope. Errors in either phase are logged, not thrown.
 */
using CommonControls.Forms;
using CommonControls.Medical;
using CommonControls.Wizards;
using Manager.AppUtility;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using InterLayer;
using InterLayer.BaseClasses.Regions;
using InterLayer.InterLayer;
using Manager.Util;
using Manager.WindowsComponents;
using Ion.Cloud.Service.Models;
using Manager.Cloud;
using Ion.Tools.Common;
using System;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using ResourceDealer.Properties;
using Ion.Cloud.Service;
using PhyInterface.StructureTranslator.Models;
using System.Reflection.Emit;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CommonControls.Forms.WinExplorer;
using Ion.Tools.Results;
using CommonControls.ExtendedControls;
using Manager.Database;

namespace CommonControls.Helper
{
    /// <summary>
    /// FormHelper: Class contains helpful static functions used on forms.
    /// 
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// Captured once when the class is first used, so later changes to Current are not seen
        /// here.
        /// </summary>
        private static DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        public static void SetDefaultSettings()
        {
            SimpleRegion region = null;
            // A failure while reading settings is logged and leaves region null, so the fallback
            // path below still runs.
            try
            {
                SimpleRegion readdRegionFromSettings = ApplicationSettings.ReaddRegionFromSettings();

                if (readdRegionFromSettings is not null)
                {
                    var value = readdRegionFromSettings;
                    Constants.CurrentRegion = value;
                    region = value;
                }
            }
            catch (Exception e)
            {
                MLogger.WriteError("Error on set default Settings", e);
            }
            try
            {
                if (region is null)
                {
                    if (DealerSpecificProperties.ShowFirstUseWizard)
                    {
                        using (FirstUseWizard wizard = new FirstUseWizard())
                        {
                            // The splash screen is hidden before the modal wizard opens and is not
                            // shown again here.
                            Manager.CustomSplashScreen.SetSplashFormVisibility(false);
                            wizard.ShowDialog();
                        }
                    }
                    else if (DealerSpecificProperties.isOnlyOneRegionSet)
                        ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.FirstOrDefault(x => x.IsVisible && x.Id ==
                        DealerSpecificProperties.GetOnlyOneRegion().Id).ChildRegions.FirstOrDefault(y => y.IsVisible));
                    else
                        ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.First(x => x.IsVisible).ChildRegions.Where(y => y.IsVisible).First());

                    // This runs after any of the branches above, so for a medical region it
                    // overrides the scope that was just set.
                    if (CommonControls.Medical.MoUtils.IsMedicalRegion(DealerSpecificProperties.GetOnlyOneRegion()))
                    {
                        ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.GetById(9000).ChildRegions.GetById(1));
                    }
                }

                // Runs whether or not a region was found, but is skipped if anything earlier in
                // this try throws.
                ApplicationSettings.TryDeserialize();
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Error on set default Settings", ex);
            }
        }
    }
}
