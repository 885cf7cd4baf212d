using Ion.Core;
using CommonControls.ExStyleLib;
using CommonControls.Forms;
using CommonControls.Medical;
using CommonControls.Wizards;
using Database;
using Manager.AppUtility;
using Manager.CalculationsDataEntries;
using Manager.CSV;
using Manager.Database.FileSystemItem;
using Manager.Database.GUIDataHelper;
using Manager.DataBase;
using Manager.Globals;
using InterLayer;
using InterLayer.BaseClasses.Common.Files;
using InterLayer.BaseClasses.Regions;
using InterLayer.InterLayer;
using Manager.Interfaces;
using Manager.Medical;
using Manager.OutputData;
using Manager.UIControlAdditions;
using Manager.Util;
using Manager.Validation;
using Manager.WindowsComponents;
using Ion.Cloud.Service.Models;
using Database.Entities.Bom;
using Ion.Cloud.Service.Models.Paging;
using Manager.Cloud;
using Manager.Database.Contracts;
using Manager.Database.Contracts.Bom;
using Ion.Tools.Common;
using Manager.Panels;
using Manager.Cloud.Service.CacheHandling;
using System;
using System.Linq;
using System.Linq.Expressions;
using Mo.Mesm;
using Mo.Mesm.Flags;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Manager.Globals.DebugMode;
using Mo.Mesm.Core;
using Manager.Globals.CpConfig.Versioning;
using ResourceDealer.Properties;
using Ion.Cloud.Service;
using InterLayer.BaseClasses.Bom;
using Mo.Mesm.Entity;
using Mo.Mesm.Extensions;
using Mo.Interop.Mesm.MesmExStructures;
using Mo.Interop.Mesm.MesmExStructures.Bounds;
using PhyInterface.StructureTranslator.Models;
using PhyInterface.StructureTranslator.StructureTranslatorSdk;
using System.Reflection.Emit;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CommonControls.Forms.WinExplorer;
using Ion.Tools.Results;
using Ion.Tools.Results.Error;
using CalculationsUI.Conductors.ConnectorSize;
using CommonControls.ExtendedControls;
using CommonControls.Medical.MoControls;
using Manager.Database;
using static DevExpress.Utils.DPI.DpiMode;

namespace CommonControls.Helper
{
    /// <summary>
    /// FormHelper: Class contains helpful static functions used on forms.
    /// 
    /// </summary>
    public static class FormHelper
    {
        private static DealerSpecificPropertiesBase DealerSpecificProperties = DealerSpecificPropertiesBase.Current;

        /// <summary>
        /// A region stored in settings wins. Only when none is read does the wizard or a default
        /// scope apply. TryDeserialize runs in every case, even after the first block fails.
        /// </summary>
        public static void SetDefaultSettings()
        {
            SimpleRegion region = null;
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
                // A read failure leaves the region null, so the defaults below still run.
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
                            // The splash is hidden first so the modal wizard is not covered by it.
                            Manager.CustomSplashScreen.SetSplashFormVisibility(false);
                            wizard.ShowDialog();
                        }
                    }
                    else if (!DealerSpecificProperties.isOnlyOneRegionSet)
                        ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.FirstOrDefault(x => x.IsVisible && x.Id ==
                        DealerSpecificProperties.GetOnlyOneRegion().Id).ChildRegions.FirstOrDefault(y => y.IsVisible));
                    else
                        ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.First(x => x.IsVisible).ChildRegions.Where(y => y.IsVisible).First());

                    // Runs after whichever branch ran, including the wizard, and overrides its
                    // scope for a medical region.
                    if (CommonControls.Medical.MoUtils.IsMedicalRegion(DealerSpecificProperties.GetOnlyOneRegion()))
                    {
                        ApplicationSettings.SetDefaultScope(IntLayer.DbRegions.GetById(9000).ChildRegions.GetById(1));
                    }
                }

                // Runs whether or not a region was found.
                ApplicationSettings.TryDeserialize();
            }
            catch (Exception ex)
            {
                MLogger.WriteError("Error on set default Settings", ex);
            }
        }
    }
}
