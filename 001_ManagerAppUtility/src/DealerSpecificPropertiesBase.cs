using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using static CommonData;
using InterLayer.BaseClasses.Regions;
using Microsoft.Extensions.Options;
using PhyInterface.StructureTranslator.Common;
using PhyInterface.StructureTranslator.Models;

namespace Manager.AppUtility
{
    /// <summary>
    /// Dealer specific properties.
    /// </summary>
    /// <remarks>
    /// Please never add any property here. Add the property to <see cref="DealerSpecificProperties"/> instead.
    /// </remarks>
    public abstract class DealerSpecificPropertiesBase
    {
        /// <summary>
        /// Endpoint values read by the Cloud* properties, captured once from the options at
        /// construction.
        /// </summary>
        protected readonly DealerSpecificCloudOptions cloudOptions;
        /// <summary>
        /// Maps a region id to a child-mask bit pattern; a region matching any bit has the autotest
        /// button hidden.
        /// </summary>
        private readonly Dictionary<long, long> autotestButtonHideRegionIds;
        /// <summary>
        /// Maps a region id to the exact child mask value for which the ISC factor is allowed.
        /// </summary>
        private readonly Dictionary<long, long> allowIscFactorRegionIds;
        public abstract OEMVersion OEMVersion { get; }
        public abstract int MasterRegion { get; }
        public abstract int ChildRegion { get; }
        public abstract Bitmap SplashScreen { get; }
        public abstract Icon DealerIcon { get; }

        protected DealerSpecificPropertiesBase(IOptions<DealerSpecificCloudOptions> cloudOptions)
        {
            // Value is read once here, so later changes to the options are not seen by this
            // instance.
            this.cloudOptions = cloudOptions.Value;

            autotestButtonHideRegionIds = new Dictionary<long, long>
            {
                { 7000, 1 }
            };

            allowIscFactorRegionIds = new Dictionary<long, long>
            {
                { 1000, 1 },
                { 2000, 4 },
                { 4000, 2 }
            };
        }

        /// <summary>
        /// Process-wide instance that callers must assign before reading dealer settings through
        /// it.
        /// </summary>
        public static DealerSpecificProperties Current { get; set; }

        /// <summary>
        /// Use case: In dealers specific form, subfolder 'appsettings', in that copy your file 'Marketing.settings' for display under splashscreen.
        /// </summary>
        public virtual string MarketingSettingFolder => "";

        /// <summary>
        /// Use case: Allow/deny showing the news panel.
        /// </summary>
        public virtual bool NewsPanelAllowed => false;

        /// <summary>
        /// Use case: Allow/deny showing the video panel.
        /// </summary>
        public virtual bool VideoPanelAllowed => false;

        /// <summary>
        /// Use case: Show Logo or Marketing at SplashScreen at main form. Only for dealers specific logo.
        /// </summary>
        public virtual bool SplashScreenOnWelcomePage => false;

        /// <summary>
        /// Use case: Show/hide import from ApplicationData button.
        /// </summary>
        public virtual bool ImportFromAPATBtnVisible => false;
        /// <summary>
        /// Use case: Show/hide import from PAT button.
        /// </summary>
        public virtual bool ImportFromPATLinkButtonVisible => false;

        /// <summary>
        /// Use case: Show/hide import from Excel button.
        /// </summary>
        public virtual bool ImportFromExcelLinkButtonVisible => false;

        /// <summary>
        /// Use case: Show/hide e-check information link.
        /// </summary>
        public virtual bool EcheckVisible => false;
        /// <summary>
        /// Use case: Show/hide basic export dropdown button item.
        /// </summary>
        public virtual bool BasicReportVisible => true;

        /// <summary>
        /// Use case: Allow/deny specific features at pro exporting.
        /// </summary>
        public virtual bool ProExportAllowed => true;

        /// <summary>
        /// Use case: Allow/deny web reports.
        /// </summary>
        public virtual bool WebReportsSupported => false;
        /// <summary>
        /// Use case: Allow/deny classic reports.
        /// </summary>
        public virtual bool ClassicReportsAvailable => true;

        /// <summary>
        /// Use case: Enable/Disable checking for updates.
        /// </summary>
        public virtual bool CheckForUpdates => true;

        /// <summary>
        /// Use case: Allow/deny InstructedBy Operator language editor in AutoSequence window.
        /// </summary>
        public virtual bool AutoSequenceEditor_RibbonLanguageSettingsAvailable => false;

        /// <summary>
        /// Use case: Allow/deny showing the license page tab in settings.
        /// </summary>
        public virtual bool SettingsControl_tabPageLicensePageVisible => true;

        /// <summary>
        /// Use case: Allow/deny showing license manager in settings.
        /// </summary>
        public virtual bool SettingsControl_licenseManager1Visible => true;

        /// <summary>
        /// Use case: Allow/deny showing report tab in settings.
        /// </summary>
        public virtual bool SettingsControl_tabProReport => true;

        /// <summary>
        /// Use case: Allow/deny showing operator location in settings.
        /// </summary>
        public virtual bool SettingsControl_tabReport_OperatorLocationVisibility => true;

        /// <summary>
        /// Use case: Allow/deny showing measurements organizer button at mainform.
        /// </summary>
        public virtual bool MainForm_bbiMeasurementsOrganizerVisibility => false;

        /// <summary>
        /// Use case: Allow/deny showing scheduling button at mainform.
        /// </summary>
        public virtual bool MainForm_btnSchedulerVisibility => false;

        /// <summary>
        /// Use case: Allow/deny showing import group at mainform.
        /// </summary>
        public virtual bool MainForm_iImportVisibility => false;

        /// <summary>
        /// Use case: Allow/deny showing settings group at mainform.
        /// </summary>
        public virtual bool MainForm_groupSettingVisible => true;

        /// <summary>
        /// Use case: Show default systems to all users in main form, even to simple user who is not 'setup user'.
        /// </summary>
        public virtual bool MainForm_barScopeStaticNameVisibility => true;

        /// <summary>
        /// Use case: Allow/deny showing 'import structure...' menu entry at toolbar at mainform.
        /// </summary>
        public virtual bool MainForm_btnImportStructureVisibility => true;

        /// <summary>
        /// Use case: Allow/deny showing 'import from eul ...' menu entry at toolbar at mainform.
        /// </summary>
        public virtual bool MainForm_btnImportFromEULVisibility => true;

        /// <summary>
        /// Use case: Allow/deny showing PVdb ribbon page at mainform.
        /// </summary>
        public virtual bool MainForm_groupPVdbExplorerVisibility => false;

        /// <summary>
        /// Use case: Dealer specific color of text at ribbon 'associate PAT' option when an update for 'IPATS_PC' or 'IPATS_PA' is available.
        /// </summary>
        public virtual Color MainForm_barItemUpdateAvailableColor => Color.Red;

        /// <summary>
        /// Use case: Allow/deny showing update status at about form.
        /// </summary>
        public virtual bool AboutForm_labelControlUpdateStatusVisible => true;

        /// <summary>
        /// Use case: Allow/deny showing the 'View ReleaseNote' hyperLink in the AboutForm.
        /// </summary>
        public virtual bool AboutForm_hyperLinkEditReleaseNotesViewVisible => false;

        /// <summary>
        /// Use case: Allow/deny showing instrument updater controls in about form.
        /// </summary>
        public virtual bool AboutForm_hyperLinkEditUpdateActionVisible => true;

        /// <summary>
        /// Use case: Allow/deny showing custom list inside list organizer.
        /// </summary>
        public virtual bool ListOrganizer_navbarCustomListVisible => true;

        /// <summary>
        /// Use case: Allow / deny show visual inspection record item at detailed report options dialog.
        /// </summary>
        public virtual bool ExportOptions_ShowVisualInspections => true;

        /// <summary>
        /// Use case: Allow/deny showing all work levels or only structure element for ASE message types.
        /// </summary>
        public virtual bool ShowAllScopeWorkLevels => true;

        /// <summary>
        /// Use case: Hide drop down arrow in front of the the browse button for autotest configuration.
        /// </summary>
        public virtual bool HideAutotestDropDownArrowFroBrowseButton => false;

        public virtual string DefaultSetSkinStyle => "Seven";
        public virtual string DefaultFontName => "Helvetica";
        public virtual int DefaultFontSize => 8;

        /// <summary>
        /// Use case: Allow/deny activate/deactivate instrument for Pemasure and Paguard in file menu.
        /// </summary>
        public virtual bool LicensingDisabled => false;

        public virtual bool GlobalSettingsVisible => true;

        public virtual bool FileOwnerCheckDisabled => false;

        public virtual bool isOnlyOneRegionSet => false;

        /// <summary>
        /// Gets the base cloud URL.
        /// </summary>
        public virtual string CloudUrl
        {
            get
            {
                // Every cloud endpoint is empty unless the Nadstandard constant is set and the
                // options hold values; callers can test for an empty string to mean cloud is off.
                if (!Constants.Nadstandard || cloudOptions.IsEmpty)
                    return string.Empty;
                
                return cloudOptions.Url;
            }
        }

        /// <summary>
        /// Gets the cloud auth client ID.
        /// </summary>
        public virtual string CloudAuthClientId
        {
            get
            {
                if (!Constants.Nadstandard || cloudOptions.IsEmpty)
                    return string.Empty;
                
                return cloudOptions.AuthClientId;
            }
        }

        /// <summary>
        /// Gets the cloud auth endpoint.
        /// </summary>
        public virtual string CloudAuthEndpoint
        {
            get
            {
                if (!Constants.Nadstandard || cloudOptions.IsEmpty)
                    return string.Empty;
                
                return cloudOptions.AuthEndpoint;
            }
        }

        /// <summary>
        /// Gets the cloud API endpoint.
        /// </summary>
        public virtual string CloudApiEndpoint
        {
            get
            {
                if (!Constants.Nadstandard || cloudOptions.IsEmpty)
                    return string.Empty;
                
                return cloudOptions.ApiEndpoint;
            }
        }

        /// <summary>
        /// Gets the cloud web reports endpoint.
        /// </summary>
        public virtual string CloudWrEndpoint
        {
            get
            {
                if (!Constants.Nadstandard || cloudOptions.IsEmpty)
                    return string.Empty;
                
                return cloudOptions.WrEndpoint;
            }
        }

        /// <summary>
        /// Use case: At priority on regions. Do allow/deny additional Melnomex information sources
        /// </summary>
        public virtual bool AllowAdditionalMelnomexRegions => false;

        /// <summary>
        /// Use case: Turn off/on showing first use wizard
        /// </summary>
        public virtual bool ShowFirstUseWizard => true;
        /// <summary>
        /// Use case: Turn off/on showing first use wizard Firmware upgrade page
        /// </summary>
        public virtual bool ShowFirstUseWizard_FW_UpgradePage => true;

        public virtual bool AllowSendCorruptBinFilesToSupport => false;

        public virtual string defaultExportPluginName => "BasicExport";

        /// <summary>
        /// Use case: For displaying dedicated instrument properties about form, really needed, a simple decision toggle.
        /// </summary>
        public virtual bool InstrumentInfo_ShowAllProperties => true;

        /// <summary>
        /// Use case: Allows to show additional text at splash screen for dealers.
        /// </summary>
        public virtual bool ShowAdditionalTextOnSplashScreen => true;

        public virtual Color DefaultColor => Color.SteelBlue;

        public virtual bool IsEthernetSupported => false;

        public virtual bool ShowInstrumentFilterInMESM => false;
        public virtual bool ShowInstrumentFilterInASE => false;

        public virtual bool InstrumentInfo_hyperLinkEditViewReleaseNotesVisible(StructureInstrument _instrument)
        {
            return false;
        }
        public virtual bool InstrumentInfo_hyperLinkEditUpdateActionVisible(StructureInstrument _instrument)
        {
            return false;
        }
        public virtual bool InstrumentInfo_labelControlUpdateStatusVisible(StructureInstrument _instrument)
        {
            return false;
        }
        public virtual bool InstrumentInfo_showUpdateControls(StructureInstrument _instrument)
        {
            return false;
        }
        
        /// <summary>
        /// Use case: Filter AutoSequence list items which are not in the product range.
        /// </summary>
        public virtual bool IsUnsupportedStructureObject(int id)
        {
            return false;
        }

        /// <summary>
        /// Use case: overriden if dealer specific language settings are available.
        /// </summary>
        public virtual List<CultureInfo> GetSupportedCultures()
        {
            return new List<CultureInfo>();
        }

        public virtual List<(string, int)> GetDefaultAutotestFileNames() => null;

        public virtual bool AllowAutotestEditor(SimpleRegion parentRegion) => false;

        public virtual bool AllowGetAutotestButton(SimpleRegion region)
        {
            // A null region counts as an old-instruments region, so this check also keeps the
            // lookups below from dereferencing null.
            if (IsOldInstrumentsRegion(region))
                return false;

            // Hidden only when the region is listed and shares a mask bit. Example: region 7000
            // with ChildMaskValue 3 gives 1 & 3 = 1, so the button is hidden; with mask 2 it
            // shows.
            return !autotestButtonHideRegionIds.ContainsKey(region.Id) ||
                   (autotestButtonHideRegionIds[region.Id] & region.ChildMaskValue) == 0;
        }

        public virtual bool IsCloudSupporting(SimpleRegion region) => false;
        public virtual bool IsCurrentRegionWebReportSupporting(SimpleRegion region) => false;

        public virtual bool AllowSchedulerEditor(SimpleRegion parentRegionId) => false;

        public virtual bool AllowCustomInspectionEditor(SimpleRegion parentRegionId) => false;

        public virtual bool AllowSwitchAdapterCheckBox(SimpleRegion parentRegionId) => false;

        /// <summary>
        /// Needs an exact mask match, not a bit test: region 2000 with mask 3 returns false. A null
        /// region throws.
        /// </summary>
        public virtual bool AllowAutotestInstructedPersonCheckBox(SimpleRegion parentRegion) => parentRegion.Id == 2000 && parentRegion.ChildMaskValue == 1;

        public virtual bool MainForm_btnConnectVisibility(SimpleRegion region) => true;

        public virtual void SetCurrentRegion()
        {
            try
            {
                // Any failure along the lookup chain, such as an unknown master or child id, is
                // replaced by one generic exception, and the inner exception is dropped.
                Constants.CurrentRegion = InterLayer.InterLayer.IntLayer.DbRegions.GetById(MasterRegion).ChildRegions.GetById(ChildRegion).GetSimpleRegion
                                              ();
            }
            catch
            {
                throw new Exception("Incorrect Region set");
            }
        }

        public virtual SimpleRegion GetOnlyOneRegion()
        {
            try
            {
                // Same lookup and error handling as SetCurrentRegion, but the region is returned
                // without being stored in Constants.
                return InterLayer.InterLayer.IntLayer.DbRegions.GetById(MasterRegion).ChildRegions.GetById(ChildRegion).GetSimpleRegion();
            }
            catch
            {
                throw new Exception("Incorrect Region set");
            }
        }

        public virtual bool IsOEMVersionDifferent(int thisVersion, int OEMVersion)
        {
            return !(thisVersion == OEMVersion);
        }

        public virtual bool IsOldInstrumentsRegion(SimpleRegion region)
        {
            List<int> oldInstrumentsRegions = new List<int>()
            {
                4000,
            };

            // A null region returns true, so callers treat an unknown region as old instruments.
            return region == null || oldInstrumentsRegions.Contains(region.Id);
        }

        public virtual bool IsFileRegionSupported(int masterRegionId) => true;

        public virtual bool IsIscFactorAllowed(SimpleRegion region)
        {
            // The stored value must equal the whole child mask. Example: region 2000 is allowed
            // only when ChildMaskValue is 4, and region 3000 is never allowed. A null region
            // throws.
            return allowIscFactorRegionIds.TryGetValue(region.Id, out var valById) && valById == region.ChildMaskValue;
        }
    }
}
