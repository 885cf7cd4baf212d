/*
 * Builds a PvModule from one DataRow by reading columns named after the module's properties. Most
 * columns must exist. BifacialityFactor and ModelId are read only when the table has them. Each
 * Value assignment clears the module's cached GuId, so no identifier is computed here.
 */
using System;
using System.Data;
using Ion.PvDb.Core.Models;

namespace Ion.PvDb.Core.Logic
{
    public class CreatePvModule
    {
        public static PvModule CreateFromDataRow(DataRow row)
        {
            var pvModule = new PvModule((string)row["ShortName"]);
            pvModule.Supplier.Value = (string)row["Supplier"];
            pvModule.ModuleType.Value = (string)row["ModuleType"];
            pvModule.ShortName.Value = (string)row["ShortName"];
            // These direct casts need a non-empty cell holding a boxed double; a DBNull or another
            // numeric type throws InvalidCastException.
            pvModule.NominalPower.Value = (double?)row["NominalPower"];
            pvModule.Vmpp.Value = (double?)row["Vmpp"];
            pvModule.Impp.Value = (double?)row["Impp"];
            pvModule.Voc.Value = (double?)row["Voc"];
            pvModule.Isc.Value = (double?)row["Isc"];
            // Columns that may be empty are checked with IsDBNull and stay null instead of failing
            // the cast.
            pvModule.Noct.Value = Convert.IsDBNull(row["Noct"]) ? default(double?) : (double?)row["Noct"];
            pvModule.CurrentCoefficient.Value = (double?)row["CurrentCoefficient"];
            pvModule.VoltageCoefficient.Value = (double?)row["VoltageCoefficient"];
            pvModule.PowerCoefficient.Value = Convert.IsDBNull(row["PowerCoefficient"]) ? default(double?) : (double?)row["PowerCoefficient"];
            pvModule.SerialResistance.Value = Convert.IsDBNull(row["SerialResistance"]) ? default(double?) : (double?)row["SerialResistance"];
            pvModule.PosPowerTolerance.Value = Convert.IsDBNull(row["PosPowerTolerance"]) ? default(double?) : (double?)row["PosPowerTolerance"];
            pvModule.NegPowerTolerance.Value = Convert.IsDBNull(row["NegPowerTolerance"]) ? default(double?) : (double?)row["NegPowerTolerance"];
            // ToString on a DBNull cell yields an empty string, so an empty CellType does not
            // throw.
            pvModule.CellType.Value = row["CellType"].ToString();
            // The cell must hold a boxed long; a boxed int would fail the unboxing cast.
            pvModule.NumberOfCells.Value = Convert.IsDBNull(row["NumberOfCells"]) ? default(long?) : (long?)row["NumberOfCells"];
            pvModule.MaxSystemVoltageEu.Value = Convert.IsDBNull(row["MaxSystemVoltageEu"]) ? default(double?) : (double?)row["MaxSystemVoltageEu"];


            // Tables without this column leave BifacialityFactor null.
            if (row.Table.Columns.Contains("BifacialityFactor"))
            {//Added in template version 1.0.0
                // A present but null BifacialityFactor cell leaves the value null.
                pvModule.BifacialityFactor.Value = Convert.IsDBNull(row["BifacialityFactor"]) ? default(double?) : (double?)row["BifacialityFactor"];
            }

            if (row.Table.Columns.Contains("ModelId"))
            {//Added in template version 1.0.0
                // ModelId is set but not hashed into the identifier.
                pvModule.ModelId.Value = Convert.IsDBNull(row["ModelId"]) ? default(long?) : (long?)row["ModelId"];
            }

            return pvModule;
        }
    }
}
