/*
 * Gives each PV module property a fixed number from 0 to 19, covering the same fields as the
 * PvPanels columns apart from Id and GuId.
 */
namespace Ion.PvDb.Core.Models
{
    public enum PvModulePropertyType
    {
        Supplier = 0, 
        
        ModuleType = 1, 
        
        ShortName = 2, 
        
        NominalPower = 3, 
        
        Vmpp = 4, 
        
        Impp = 5, 
        
        Voc = 6, 
        
        Isc = 7, 
        
        Noct = 8, 
        
        CurrentCoefficient = 9,
        
        VoltageCoefficient = 10, 
        
        PowerCoefficient = 11,
        
        /// <summary>
        /// The values are explicit, so each member keeps its number even though BifacialityFactor
        /// sits here rather than last as it does in the table.
        /// </summary>
        BifacialityFactor = 12, 
        
        SerialResistance = 13,
        
        PosPowerTolerance = 14,
        
        NegPowerTolerance = 15,
        
        CellType = 16, 
        
        NumberOfCells = 17, 
        
        MaxSystemVoltageEu = 18,
        
        ModelId = 19, 
    }
}
