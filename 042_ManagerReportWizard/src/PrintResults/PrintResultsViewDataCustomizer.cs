using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using System.ComponentModel;

namespace Manager.ReportWizard.PrintResults
{
    /// <summary>
    /// Glavna klasa za customiziranje podataka za print - sadrži registrirane customizere za različite tipove merenja
    /// </summary>
    public class PrintResultsViewDataCustomizer
    {
        /// <summary>
        /// A single customizer instance is reused for every call.
        /// </summary>
        private readonly DCEVSEFunctionalPrintResultCustomizer DCEVSECustomizer;

        public PrintResultsViewDataCustomizer()
        {
            DCEVSECustomizer = new DCEVSEFunctionalPrintResultCustomizer();
        }

        /// <summary>
        /// Customiziranje podataka za prikaz u stabilu rezultata tipa BindingList
        /// </summary>
        public void CustomizeViewData(BindingList<IBaseObject> baseObjectList)
        {
            // For BindingList data, only the DC EVSE Functional customization is applied.
            DCEVSECustomizer.CustomizeData(baseObjectList);
        }

        /// <summary>
        /// Customiziranje podataka za prikaz u stabilu rezultata tipa StructureBaseObjectList
        /// </summary>
        public void CustomizeData(StructureBaseObjectList dataSource)
        {
        }
    }
}
