using System;
using System.Xml.Linq;
using InterLayer.Core;
using InterLayer.Wizard.WizardParameters;

namespace InterLayer.Certificates
{
    /// <summary>
    /// A report certificate (the form a report plug-in fills) with the wizard parameters its pages show.
    /// </summary>
    [Serializable]
    public class Certificate : CoreEntity<Certificate>
    {
        public Certificate(XElement element) : base(element)
        {
        }

        public WizardParameters WizardParameters { get; } = new WizardParameters();
    }

    [Serializable]
    public class Certificates : CoreEntities<Certificate, Certificates>
    {
        public override void LoadFromXml(XElement element)
        {
            LoadItemsFromXml(element, "Certificates", "Certificate", a => new Certificate(a));
        }

        /// <summary>
        /// Fills each certificate's wizard parameters from the file that lists them per certificate
        /// (&lt;Certificate Id="..."&gt;&lt;WizardParameters&gt;...).
        /// </summary>
        public void LoadWizardParametersFromXml(XElement element)
        {
            foreach (var certificate in this)
            {
                certificate.WizardParameters.Clear();
            }
            foreach (var certificateElement in element.Elements("Certificate"))
            {
                GetById(XmlValues.Int(certificateElement, "Id"))?.WizardParameters.LoadFromXml(certificateElement);
            }
        }
    }
}

namespace InterLayer.Wizard.WizardParameters
{
    using System.Collections.Generic;
    using System.Linq;
    using global::InterLayer.Parameters;

    /// <summary>
    /// A value a certificate page shows; the page's editors carry its id in their Tag.
    /// </summary>
    [Serializable]
    public class WizardParameter : ParameterBase<WizardParameter>
    {
        public WizardParameter(XElement element) : base(element)
        {
            StructureParameterId = (int?)element.Attribute("StructureParameterId");
            DataBaseAttributeId = (int?)element.Attribute("DataBaseAttributeId");
        }

        /// <summary>
        /// The structure parameter whose value the report shows in this parameter; none when the report fills it.
        /// </summary>
        public int? StructureParameterId { get; set; }

        /// <summary>
        /// When set, the parameter takes the structure parameter's value only where that value is the one of this id.
        /// </summary>
        public int? DataBaseAttributeId { get; set; }
    }

    /// <summary>
    /// A wizard parameter that shows a structure parameter's value (see WizardParameter.DataBaseAttributeId).
    /// </summary>
    public class ReferenceWizardData
    {
        public ReferenceWizardData(WizardParameter wizardParameter)
        {
            WizardParameter = wizardParameter;
        }

        public WizardParameter WizardParameter { get; }

        public int? DataBaseAttributeId => WizardParameter.DataBaseAttributeId;
    }

    [Serializable]
    public class WizardParameters : ParameterList<WizardParameter, WizardParameters>
    {
        public override void LoadFromXml(XElement element)
        {
            LoadParametersFromXml(element, "WizardParameters", "WizardParameter", a => new WizardParameter(a));
        }

        /// <summary>
        /// The wizard parameters that show the structure parameter of that id.
        /// </summary>
        public List<ReferenceWizardData> GetWizardTParameterReferenceById(int structureParameterId)
        {
            return this.Where(x => x.StructureParameterId == structureParameterId).Select(x => new ReferenceWizardData(x)).ToList();
        }
    }
}

namespace InterLayer.AppConfiguration.BusinessLogic
{
    public class CertificatesXmlConfig : XmlConfigSection
    {
        private string _certificates, _wizardParameters;

        public CertificatesXmlConfig(XmlAppConfig root) : base(root)
        {
        }

        public string XMLCertificatesFile { get => Root.InBase(_certificates, "Certificates.xml"); set => _certificates = value; }

        public string XMLWizardParametersFile { get => Root.InBase(_wizardParameters, "WizardParameters.xml"); set => _wizardParameters = value; }
    }
}

namespace InterLayer.InterLayer
{
    public static partial class IntLayer
    {
        public static global::InterLayer.Certificates.Certificates Certificates { get; } = new global::InterLayer.Certificates.Certificates();

        public static global::InterLayer.Wizard.WizardParameters.WizardParameters WizardParameters(global::InterLayer.Certificates.Certificate certificate)
        {
            return certificate.WizardParameters;
        }

        /// <summary>
        /// Loads the certificates and their wizard parameters when the files exist.
        /// </summary>
        private static void LoadCertificatesFromXml(global::InterLayer.AppConfiguration.BusinessLogic.CertificatesXmlConfig config)
        {
            Certificates.Clear();
            if (System.IO.File.Exists(config.XMLCertificatesFile))
            {
                Certificates.LoadFromXml(XElement.Load(config.XMLCertificatesFile));
                if (System.IO.File.Exists(config.XMLWizardParametersFile))
                {
                    Certificates.LoadWizardParametersFromXml(XElement.Load(config.XMLWizardParametersFile));
                }
            }
        }
    }
}
