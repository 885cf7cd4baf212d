/*
 * Defines a named instrument entity that may have a parent of the same type. It displays as its
 * name and reports a wrong-value error when checked for saving if its name fails the ANSI-only
 * character check.
 */
using InterLayer.Common.Errors;
using InterLayer.Common.Interfaces;
using InterLayer.Core;
using InterLayer.LanguageSupport;
using SmartHelpers;

namespace InterLayer.Measurements.DataSets.PhyInstrument
{
    public class PhyInstrument : CoreEntity<PhyInstrument>
    {
        public PhyInstrument(int id, string name) : base(id, name)
        {

        }

        public PhyInstrument(int id, string name, PhyInstrument parrent) : base(id, name, parrent)
        {
        }

        public override string ToString()
        {
            return this.Name;
        }

        public override SavableErrors IsSavable()
        {
            SavableErrors errors = new SavableErrors();

            if (!this.Name.TextContainsOnlyAnsiCcharachters())
            {
                errors.Add(new ClasicSavableError("ParameterBase", "ParameterBase", Id, -1, SavableErrorEnum.WrongValue,
                    "Text (Name) contains illegal chars!")); // Zvolený text obsahuje cizí (nepovolené) znaky.
            }

            // An empty collection means no problem was found.
            return errors;
        }
    }
}
