/*
 * Writes one line per display formula with these parts: the padded id, the name/key/caption block,
 * the formula file name in .FN[...], and the region text.
 */
using System.Text;
using InterLayer.BaseClasses.Formulas;


namespace InterLayer.Overloaders
{
    public static class FormulaToExportHelper
    {
        public static string ToTextStructure(this DataDisplayFormulas formulas)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataDisplayFormula formula in formulas)
            {
                string line = string.Format("FORM[Id={0:D3}]", formula.Id);
                line += ".NKC[N=" + formula.Name + "|KSN=" + formula.KeyStringName;
                line += "|C=" + formula.Caption + "]";
                // A formula without a file still gets an empty .FN[] block, so the region text
                // always follows an .FN block.
                if (formula.FormulaFile != null)
                {
                    line += ".FN["+ formula.FormulaFile.Name +"]";
                }
                else
                {
                    line += ".FN[]";
                }                
                line += formula.InRegions.ToTextStructure();
                sb.AppendLine(line);
            }
            return sb.ToString();

        }
    }
}
