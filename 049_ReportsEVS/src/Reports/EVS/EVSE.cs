using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.ReportPlugins.EVSE.EVSE_ENG.Customizers;
using Manager.Util;
using Reports.Helper;
using WData;
using WData.Interfaces;

namespace Reports.EVS
{
    /// <summary>
    /// The EV-charger report (certificate "EVSE"): for a charging station (structure object 118) its data and
    /// instruments (page 1), its measurements and inspections as a table grouped as EVSClass groups them (page 2,
    /// continued over as many pages as the rows need), and the closing page with remarks and signature (page 3).
    /// </summary>
    public class EVSE : EVSClass
    {
        /// <summary>
        /// The columns of the measurement table a page shows, as the measurement rows name them.
        /// </summary>
        public static readonly string[] TableColumns = { "Name", "Results", "Limits", "Status" };

        public EVSE()
        {
            CertificateDefinition = InterLayer.InterLayer.IntLayer.Certificates.GetByName("EVSE");
            CertificateName = MAssembly.GetAssemblyName(GetType());
            CertificateCaption = " EVSE";
            CertificateGroup = ResourceDealer.Properties.Resources.CertificateGroup;
            IsPreprintedReady = false;
            IsAddLogoReady = true;
            IsFixedLogoReady = false;
            EditControlBackColor = Color.Transparent;
            IsTextPositionConsider = true;
            IsMultiLanguageSupported = true;
            CertificateCulture = new CultureInfo("en-GB");
        }

        public override BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardObject, ReportInfoHolder reportInfoHolder)
        {
            return new BindingList<ReportPageInfo>
            {
                new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EVSE_1)),
                new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EVSE_2)),
                new ReportPageInfo(this, wizardObject, reportInfoHolder, typeof(EVSE_3)),
            };
        }

        /// <summary>
        /// The report object's measurement rows as the table the pages show: a caption row where a group starts (in
        /// the order of the group keys), then the group's rows; each text passed through the view-data customizers
        /// that apply to its row.
        /// </summary>
        public static DataTable CreateMeasurementTable(IWizardObject wizardObject)
        {
            var table = new DataTable("Measurements");
            foreach (string column in TableColumns)
            {
                table.Columns.Add(column);
            }
            var measurements = ((wizardObject.WizardObjectData as WizardObjectDataClassPAT)?.ApplianceList)?.Tables["Measurements"];
            if (measurements == null)
            {
                return table;
            }
            var customizers = new List<IMeasurementViewDataCustomizer>
            {
                new DCEVSEFunctionalViewDataCustomizer(StructureXml(wizardObject.WizardData?.RecursiveTVDColl)),
                new DCEVSEParameterViewDataCustomizer()
            };
            string group = null;
            foreach (var row in measurements.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Deleted)
                         .Select((x, i) => new { Row = x, Index = i })
                         .OrderBy(x => Text(x.Row, "GroupName"), System.StringComparer.Ordinal).ThenBy(x => x.Index).Select(x => x.Row))
            {
                string rowGroup = Text(row, "GroupName");
                if (rowGroup != group)
                {
                    group = rowGroup;
                    int separator = rowGroup.IndexOf("?_%");
                    table.Rows.Add(separator < 0 ? rowGroup : rowGroup.Substring(separator + 3));
                }
                var line = table.NewRow();
                foreach (string column in TableColumns)
                {
                    string text = Text(row, column);
                    foreach (var customizer in customizers.Where(x => x.AppliesTo(row)))
                    {
                        text = customizer.CustomizeViewData(text, column, row, row);
                    }
                    line[column] = text.TrimEnd('\r', '\n');
                }
                table.Rows.Add(line);
            }
            return table;
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column]?.ToString() ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// The project's measurements (with their graphs) under one element, where the states customizer finds them
        /// by id.
        /// </summary>
        private static XElement StructureXml(RecursiveTreeViewdataCollection nodes)
        {
            var measurements = nodes?.List.Where(x => x.iTVD is TVDMeasurement && x.iTVD.Element != null).Select(x => new XElement(x.iTVD.Element));
            return new XElement(MStructure.Data.StringValue, new XElement(MStructure.Measurements.StringValue, measurements));
        }
    }
}
