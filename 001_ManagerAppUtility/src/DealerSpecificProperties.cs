/*
 * Supplies one dealer's fixed feature switches, branding resources, default endpoints and region
 * rules by overriding members of DealerSpecificPropertiesBase. Each cloud endpoint property
 * returns a built-in default unless Constants.Nadstandard is true and the injected cloud options
 * are not empty; only then does it return the configured value. Region checks compare a
 * SimpleRegion's Id against fixed id sets. The switch-adapter check uses GetRegionValue instead.
 * When Constants.Nadstandard is true, the cloud, web-report and custom-inspection checks return
 * true for every region. All four instrument-tab methods defer to IsOldGenerationInstrument from
 * InterlayerUtils, so only newer instruments get the update controls.
 */
using DevExpress.Utils.Drawing.Helpers;
using ResourceDealer.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PhyInterface.StructureTranslator.Models;
using static Manager.AppUtility.ApplicationSettings;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace Manager.AppUtility
{
    /// <summary>
    /// These are the switches and endpoints for the ELSALIX dealer. Most features are switched on
    /// unconditionally.
    /// </summary>
    public class DealerSpecificProperties : DealerSpecificPropertiesBase
    {

        /// <summary>
        /// Only forwards the injected options to the base constructor; the endpoint properties
        /// below read the inherited cloudOptions member.
        /// </summary>
        public DealerSpecificProperties(Microsoft.Extensions.Options.IOptions<DealerSpecificCloudOptions> cloudOptions) : base(cloudOptions) { }
        public override CommonData.OEMVersion OEMVersion { get { return CommonData.OEMVersion.ELSALIX; } }


        #region Basics
        /// <summary>
        /// Same rule as the cloud endpoints: the configured folder is used only when
        /// Constants.Nadstandard is true and cloudOptions is not empty, otherwise the built-in
        /// settings folder is returned.
        /// </summary>
        public override string MarketingSettingFolder { get { return (!Constants.Nadstandard || cloudOptions.IsEmpty ? "https://www.vendor.example/updates/settings/" : cloudOptions.MarketingSettingFolder); } }

        #endregion



        #region MainForm objects specific



        /// <summary>
        /// These MainForm switches are constants, so the related panels and buttons are enabled for
        /// this dealer regardless of region or configuration.
        /// </summary>
        public override bool NewsPanelAllowed { get { return true; } }
        public override bool VideoPanelAllowed { get { return true; } }
        public override bool ImportFromAPATBtnVisible { get { return true; } }
        public override bool ImportFromPATLinkButtonVisible { get { return true; } }
        public override bool ImportFromExcelLinkButtonVisible { get { return true; } }

        public override bool EcheckVisible { get { return true; } }

        public override bool MainForm_btnSchedulerVisibility { get { return true; } }
        public override bool MainForm_iImportVisibility { get { return true; } }
        public override bool MainForm_groupPVdbExplorerVisibility { get { return true; } }


        #endregion

        #region AboutForm
        public override bool AboutForm_hyperLinkEditReleaseNotesViewVisible { get { return true; } }       
        #endregion


        #region WebReports
        public override bool WebReportsSupported { get { return true; } }
        #endregion

        #region customization

        public override bool AllowAdditionalMelnomexRegions { get { return true; } }
        #endregion
        #region Regions
        public override bool FileOwnerCheckDisabled { get { return true; } }
        #endregion

        #region global specifics

        public override string defaultExportPluginName
        {
            get
            {
                return "PATExport";
            }
        }

        /// <summary>
        /// Both images come from the ResourceDealer resources, so changing the branding means
        /// replacing the resource, not this class.
        /// </summary>
        public override System.Drawing.Bitmap SplashScreen
        {
            get { return Resources.SplashScreen; }
        }

        public override System.Drawing.Icon DealerIcon
        {
            get { return Resources.home; }
        }

        /// <summary>
        /// MasterRegion and ChildRegion are fixed numbers; 7000 is also one of the ids accepted by
        /// AllowAutotestEditor and AllowCustomInspectionEditor.
        /// </summary>
        public override int MasterRegion
        {
            get { return 7000; }
        }

        public override int ChildRegion
        {
            get { return 1; }
        }

        public override string CloudUrl
        {
            get
            {
                // With Nadstandard false the default is returned whatever the options hold; with
                // Nadstandard true and IsEmpty true the default is still returned; only
                // Nadstandard true with IsEmpty false returns cloudOptions.Url. The four endpoint
                // properties below follow the same rule, each reading its own option member.
                return (!Constants.Nadstandard || cloudOptions.IsEmpty ? "https://dms.vendor-cloud.example/" : cloudOptions.Url);
            }
        }
        public override string CloudAuthClientId
        {
            get
            {
                return (!Constants.Nadstandard || cloudOptions.IsEmpty ? "YOUR_CLOUD_AUTH_CLIENT_ID" : cloudOptions.AuthClientId);
            }
        }
        public override string CloudAuthEndpoint
        {
            get
            {
                return (!Constants.Nadstandard || cloudOptions.IsEmpty ? "https://dms-auth.vendor-cloud.example/" : cloudOptions.AuthEndpoint);
            }
        }
        public override string CloudApiEndpoint
        {
            get
            {
                return (!Constants.Nadstandard || cloudOptions.IsEmpty ? "https://dms-api.vendor-cloud.example/" : cloudOptions.ApiEndpoint);
            }
        }
        public override string CloudWrEndpoint
        {
            get
            {
                return (!Constants.Nadstandard || cloudOptions.IsEmpty ? "https://wr-api.vendor-cloud.example/" : cloudOptions.WrEndpoint);
            }
        }

        public override bool IsEthernetSupported
        {
            get
            {
                return true;
            }
        }

        public override bool AllowSendCorruptBinFilesToSupport
        {
            get
            {
                return true;
            }
        }

        public override bool ShowInstrumentFilterInMESM { get { return true; } }
        public override bool ShowInstrumentFilterInASE { get { return true; } }

        #endregion

        #region instrumentDetails Tab controls
        /// <summary>
        /// Null is accepted here: IsOldGenerationInstrument returns false for null, so this and the
        /// three methods below return true and the controls are shown.
        /// </summary>
        public override bool InstrumentInfo_hyperLinkEditViewReleaseNotesVisible(StructureInstrument _instrument)
        {
            return !_instrument.IsOldGenerationInstrument();
        }
        public override bool InstrumentInfo_hyperLinkEditUpdateActionVisible(StructureInstrument _instrument)
        {
            return !_instrument.IsOldGenerationInstrument();
        }
        public override bool InstrumentInfo_labelControlUpdateStatusVisible(StructureInstrument _instrument)
        {
            return !_instrument.IsOldGenerationInstrument();
        }
        public override bool InstrumentInfo_showUpdateControls(StructureInstrument _instrument)
        {
            return !_instrument.IsOldGenerationInstrument();
        }
        #endregion

        #region Application Settings
        public override List<CultureInfo> GetSupportedCultures()
        {
            // A new list is built on every call, so a caller may modify the result without
            // affecting later calls; the capacity of 23 equals the number of cultures listed.
            var supportedCultures = new List<CultureInfo>(23)
            {
                new CultureInfo("cs-CZ"),
                new CultureInfo("da-DK"),
                new CultureInfo("de-CH"),
                new CultureInfo("de-DE"),
                new CultureInfo("el-GR"),
                new CultureInfo("en-GB"),
                new CultureInfo("es-ES"),
                new CultureInfo("fi-FI"),
                new CultureInfo("fr-CH"),
                new CultureInfo("fr-FR"),
                new CultureInfo("hu-HU"),
                new CultureInfo("it-CH"),
                new CultureInfo("ko-KR"),
                new CultureInfo("lt-LT"),
                new CultureInfo("nb-NO"),
                new CultureInfo("nl-NL"),
                new CultureInfo("pl-PL"),
                new CultureInfo("pt-PT"),
                new CultureInfo("ru-RU"),
                new CultureInfo("sk-SK"),
                new CultureInfo("sl-SI"),
                new CultureInfo("sv-SE"),
                new CultureInfo("tr-TR"),
            };

            return supportedCultures;
        }
        #endregion


        #region Cloud
        /// <summary>
        /// Short-circuits in order: Nadstandard true or a null region returns true before region.Id
        /// is read; otherwise only ids 1000, 2000, 4000 and 10000 qualify, so for example region
        /// 7000 returns false.
        /// </summary>
        public override bool IsCloudSupporting(InterLayer.BaseClasses.Regions.SimpleRegion region)
        {
            return Constants.Nadstandard || region == null || cloudSupportingRegionIds.Contains(region.Id);
        }
        /// <summary>
        /// Maps a region Id to the ChildMaskValue values that have web reports. Membership is
        /// tested exactly, not as bit flags: for region 2000 a mask of 4 matches but a combined
        /// value such as 6 does not, and region 1000 with 256 fails because 256 is absent from that
        /// list.
        /// </summary>
        static readonly Dictionary<int, List<long>> webReportsSupportedRegions = new Dictionary<int, List<long>> {
            {
                1000, new List<long> {
                    1,      // Electrical function – General
                    2,      // High voltage
                    4,      // Earth electrode resistance
                    8,      // Continuity and connection
                    16,     // Insulation resistance
                    32,     // Automotive test
                    64,     // Ph, Rh measurements every 15 min
                    128,    // Earth leakage current
                    512,    // Comfort, work and radiation
                    1024,   // Power meter, load profile, Harmonics
                    2048    // Instrument settings
                }
            },
            {
                2000, new List<long> {
                    1,      // Gemini AX general
                    2,      // Gemini AX - High Voltage
                    4,      // Gemini AX - RCD & Connection tester
                    8,      // Gemini AX - Insulation Resistance
                    16,     // Gemini AX - Earth electrode resistance
                    32,     // Gemini AX Loop & Line Impedance Test
                    64,     // Gemini AX +In
                    128,    // Silverline PV150A
                    256,    // Silverline PV 50
                }
            },
            {
                4000, new List<long> {
                   2,       // StationMaster - Insulation
                   4,       // StationMaster - RCD
                   8,       // StationMaster - earth electrode
                   16,      // StationMaster - resistance
                   32,      // StationMaster - voltage drop
                   64,      // StationMaster - zs, zl, pfc
                   128,     // StationMaster - continuity
                   512,     // StationMaster - harmonics
                   1024,    // StationMaster - Power meter, load profile
                   2048,    // StationMaster - Frequency response analysis
                }
            },
            {
                10000, new List<long> {
                    1,      // webReports setting
                }
            },
        };
        /// <summary>
        /// Read only by IsCloudSupporting; it holds the same four ids that key
        /// webReportsSupportedRegions, but the two collections are checked independently.
        /// </summary>
        static readonly HashSet<int> cloudSupportingRegionIds = new HashSet<int>
        {
            1000, // GeminiHandlers
            2000, // GeminiAxHandlers
            4000, // StationMaster
            10000 // Cports
        };
        #endregion Cloud

        #region Region editators
        /// <summary>
        /// parentRegion must not be null, since its Id is read without a check. A new list is built
        /// on each call; 4000 is the one cloud-capable id absent here, so it returns false.
        /// </summary>
        public override bool AllowAutotestEditor(InterLayer.BaseClasses.Regions.SimpleRegion parentRegion)
        {
            return new List<int>()
            {
                1000, //GeminiHandlers
                2000, //GeminiAxHandlers
                3000, //GeminiAxHandlersUnknownGeneration
                5000, //IonHandlers
                6000, //MiHandlers
                7000, //MiPv
                8000, //MiSolar
                10000, //Cports
                11000 //Lisun
            }.Contains(parentRegion.Id);
        }

        /// <summary>
        /// Only the two listed ids pass, so for example region 1000 returns false; a null argument
        /// is not handled.
        /// </summary>
        public override bool AllowSchedulerEditor(InterLayer.BaseClasses.Regions.SimpleRegion parentRegionId)
        {
            return new List<int>()
            {
                2000, //GeminiAxHandlers
                3000, //GeminiAxHandlersUnknownGeneration
            }.Contains(parentRegionId.Id);
        }

        /// <summary>
        /// When Nadstandard is true every region is allowed and the argument is never read, so null
        /// is tolerated only then; otherwise the same nine ids as AllowAutotestEditor apply.
        /// </summary>
        public override bool AllowCustomInspectionEditor(InterLayer.BaseClasses.Regions.SimpleRegion parentRegionId)
        {
            if (Constants.Nadstandard)
                return true;
            return new List<int>()
            {
                1000, //GeminiHandlers
                2000, //GeminiAxHandlers
                3000, //GeminiAxHandlersUnknownGeneration
                5000, //IonHandlers
                6000, //MiHandlers
                7000, //MiPv
                8000, //MiSolar
                10000, //Cports
                11000 //Lisun
            }.Contains(parentRegionId.Id);
        }
        /// <summary>
        /// Unlike the other editor checks this compares GetRegionValue() rather than Id, and only
        /// the value 3001 enables the check box.
        /// </summary>
        public override bool AllowSwitchAdapterCheckBox(InterLayer.BaseClasses.Regions.SimpleRegion parentRegion)
        {
            return new List<int>()
            {
                3001, //PrimaryInjectionUnknown
            }.Contains(parentRegion.GetRegionValue());
        }
        #endregion
        /// <summary>
        /// Null or Nadstandard gives true; an Id with no entry in webReportsSupportedRegions leaves
        /// childReportIds null and gives false; otherwise ChildMaskValue must appear in that Id's
        /// list. Example: Id 4000 with ChildMaskValue 2 returns true, Id 7000 returns false.
        /// </summary>
        public override bool IsCurrentRegionWebReportSupporting(InterLayer.BaseClasses.Regions.SimpleRegion region)
        {
            if (Constants.Nadstandard || region == null)
                return true;
            webReportsSupportedRegions.TryGetValue(region.Id, out var childReportIds);
            if (childReportIds == null)
                return false;
            return childReportIds.Contains(region.ChildMaskValue);
        }

    }
}
