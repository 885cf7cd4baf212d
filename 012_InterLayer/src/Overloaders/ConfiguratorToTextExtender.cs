/*
 * Exports configurators in ascending Id order. Each one writes a header line with its padded id,
 * then the lines of its measurement parameters, sorted by Id and prefixed "MP", then the lines of
 * its measurements. All of these lines use that header as their lead, so every line names its
 * configurator.
 */
using System.Linq;
using System.Text;
using InterLayer.Measurements.DataSets.Configurator;
using InterLayer.Measurements.DataSets.Measurement;

namespace InterLayer.Overloaders
{
    public static class ConfiguratorToTextExtender
    {
        public static string ToTextStructure(this Configurators configurators)
        {
            var sb = new StringBuilder();
            foreach (var configurator in configurators.OrderBy(x => x.Id))
            {
                sb.Append(configurator.ToTextStructure());
            }
            return sb.ToString();
        }
     
        public static string ToTextStructure(this Configurator configurator)
        {
            var sb = new StringBuilder();
            string strLead = string.Format(".CONF[Id={0:D3}]", configurator.Id);
            sb.AppendLine(strLead);

            foreach (var measurementParameter in configurator.MeasParameters.OrderBy(x => x.Id))
            {
                string prefix  = "MP";
                // A null export result becomes empty text, so that parameter adds nothing.
                string str = measurementParameter.ToTextStructure(prefix, new ExportSettings { LeadStr = strLead }) ?? "";
                sb.Append(str);

            }
            
            // Measurements are not sorted, unlike the parameters, so their lines follow the
            // collection's order.
            foreach (var measurement in configurator.Measurements)
            {
                string str = measurement.ToTextStructure(new ExportSettings { LeadStr = strLead }) ?? "";
                sb.Append(str);

            }


            return sb.ToString();
        }



    }
}
