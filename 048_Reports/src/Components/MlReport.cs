/*
 * Describes one report variation: the certificate it belongs to, its template name, culture and
 * source file, and the report plugin that renders it. MlReports builds these from variation
 * archives and attaches the matching plugin right after construction. DispayName then labels the
 * variation either by its own template name or by the certificate caption plus the culture text.
 */
using System;
using System.Globalization;
using System.IO;
using InterLayer.InterLayer;
using InterLayer.LanguageSupport;
using Manager.AppUtility;
using MlRep.Reader;
using Reports.Interfaces;

namespace Reports.Components
{
    public class MlReport
    {
        public int Id { get; set; }

        public CultureInfo CultureInfo { get; set; }

        public FileInfo FileInfo { get; set; }

        public IReportPlugin IReport { get; set; }

        public Language Language { get; set; } = Constants.CurrentLanguage;

        public string TemplateName { get; set; }

        /// <summary>
        /// Reading this needs IReport to be set, because both branches consult the plugin. The
        /// (ReportEntity, string) constructor does not set it.
        /// </summary>
        public string DispayName
        {
            get
            {
                if (IReport.GetCertificateCaptionFromMLRepFile)
                {
                    return TemplateName;
                }
                else
                {
                    return IReport.CertificateDefinition.Caption + " " + ApplicationObjectHelper.GetMyCultureInfoText(CultureInfo);
                }
            }
        }

        public MlReport(IReportPlugin _iReport)
        {
            IReport = _iReport;
        }

        /// <summary>
        /// TemplateEnumId must parse as an int, and that id must resolve to a known certificate.
        /// Otherwise an exception is thrown before any other property is set. TemplateLanguage must
        /// be a culture name that CultureInfo accepts.
        /// </summary>
        public MlReport(ReportEntity cre, string file)
        {
            Id = int.Parse(cre.TemplateEnumId);
            if (IntLayer.Certificates.GetById(int.Parse(cre.TemplateEnumId)) == null)
            {
                throw new Exception("Can not find certificate when loading MLReport. Id= " + cre.TemplateEnumId);
            }
            TemplateName = cre.TemplateName;
            CultureInfo = new CultureInfo(cre.TemplateLanguage);
            FileInfo = new FileInfo(file);
        }
    }
}
