/*
 * Declares the instrument collection, which gets all of its behavior from the generic CoreEntities
 * base typed by item and collection.
 */
using InterLayer.Core;
using SmartHelpers;
using InterLayer.Common.Errors;
using InterLayer.Common.Interfaces;
using InterLayer.LanguageSupport;
using InterLayer.Parameters;

namespace InterLayer.Measurements.DataSets.PhyInstrument
{
    public class PhyInstruments : CoreEntities<PhyInstrument, PhyInstruments>
    {
    }
}
