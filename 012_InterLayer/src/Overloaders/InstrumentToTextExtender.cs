/*
 * Exports instruments in ascending Id order. Each one writes an instrument line, then one line per
 * profile, also in ascending Id order. The settings' LeadStr is prefixed to the instrument tag,
 * and that combined lead starts every profile line, so each profile line names its instrument.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using InterLayer.Instruments;
using InterLayer.LocalClasses;

namespace InterLayer.Overloaders
{
    public static class InstrumentToTextExtender
    {
        public static string ToTextStructure(this IEnumerable<Instrument> instruments, ExportSettings settings)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Instrument instrument in instruments.OrderBy(x => x.Id))
            {
                sb.Append(instrument.ToTextStructure(settings));
            }
            return sb.ToString();
        }
        
        public static string ToTextStructure(this Instrument instrument, ExportSettings settings)
        {
            StringBuilder sb = new StringBuilder();
            // A null LeadStr concatenates as empty text, so the line then starts with .INST.
            string strLead = settings.LeadStr + string.Format(".INST[Id={0:D3}]", instrument.Id);
            string issueLine = strLead + ".N[" + instrument.Name + "]";           
            issueLine += instrument.InRegions.ToTextStructure();
            sb.AppendLine(issueLine);

            foreach (var instrumentProfile in instrument.Profiles.OrderBy(x => x.Id))
            {
                //Instrument profile                
                string instProfLine = string.Format("{0}.IP[Id={1:D3}].Code[{2}].N[{3}]", strLead, instrumentProfile.Id, instrumentProfile.ProfileCode, instrumentProfile.Name);
                //Add DataRegions
                instProfLine += instrumentProfile.InRegions.ToTextStructure(); 
                sb.AppendLine(instProfLine);
            }
            return sb.ToString();
        }
    }
}
