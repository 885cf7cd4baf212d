/*
 * Compares a PV module's manufacturer ratings with values read from a measured STC chart, and
 * grades each deviation against two percentage thresholds. GetCriterionData stores the thresholds,
 * module and chart in instance fields, then calls GetCriterionPropertyData once per quantity. That
 * method reads those fields, so they must be set before it runs. Each quantity's chart value comes
 * from GetCalculatedValueForAllElements and its colour and symbol from GetColorSignForCriteria.
 * GetCriterionData then derives fill factors from the assembled results.
 */
using Ion.PvDb.Core.Models;
using PvPostProcModule.Interfaces;
using PvPostProcModule.Interfaces.Criterion;
using System;
using System.Collections.Generic;
using System.Linq;
using PvPostProcModule.Models.CriterionModels;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Services.ServiceCriterion
{
    public class ManageCriterionService : IManageCriterionService
    {
        /// <summary>
        /// Selects which quantity GetCalculatedValueForAllElements extracts from the chart lists.
        /// </summary>
        private enum SelectedProperty
        {
            Uoc,
            Isc,
            Umpp,
            Impp,
            Pmpp
        }
        
        private double _firstPassPercentage;
        private double _secondPassPercentage;
        private Ion.PvDb.Core.Models.PvModule _pvModule;
        private ChartStc _chartData;

        public CriterionData GetCriterionData(StcData stcData, double firstPassPercentage, double secondPassPercentage)
        {
            _firstPassPercentage = firstPassPercentage;
            _secondPassPercentage = secondPassPercentage;
            _pvModule = stcData.IuCurveData.PvModule;
            _chartData = stcData.ChartStc;
            
            var usedValues = stcData.UsedValues;

            // Voltages scale by the module count, currents by the string count and power by their
            // product, so with 20 modules and 2 strings the Pmpp rating is multiplied by 40.
            var criterionData = new CriterionData
            {
                Uoc = GetCriterionPropertyData(SelectedProperty.Uoc, _pvModule.Voc.Value, usedValues.NumberOfModules),
                Isc = GetCriterionPropertyData(SelectedProperty.Isc, _pvModule.Isc.Value, usedValues.NumberOfStrings),
                Umpp = GetCriterionPropertyData(SelectedProperty.Umpp, _pvModule.Vmpp.Value, usedValues.NumberOfModules),
                Impp = GetCriterionPropertyData(SelectedProperty.Impp, _pvModule.Impp.Value, usedValues.NumberOfStrings),
                Pmpp = GetCriterionPropertyData(SelectedProperty.Pmpp, _pvModule.NominalPower.Value, usedValues.NumberOfModules*usedValues.NumberOfStrings)
            };

            // Manufacturer fill factor is Pn / (Voc * Isc); if any rating is null, Ff keeps
            // whatever value it already had, and FfManufacturer is still derived from it.
            if (_pvModule?.NominalPower.Value != null && _pvModule?.Isc.Value != null && _pvModule?.Voc.Value != null) criterionData.Ff = (double)(_pvModule.NominalPower.Value / (_pvModule.Voc.Value * _pvModule.Isc.Value));
            criterionData.FfManufacturer = 100 * (criterionData.Ff);
            // Measured fill factor in percent, built from per-module values; a NaN in any of the
            // three values carries through to the result.
            criterionData.FfCalculated = 100 * criterionData.Pmpp.CalculatedValues.SingleElement / (criterionData.Uoc.CalculatedValues.SingleElement * criterionData.Isc.CalculatedValues.SingleElement);

            return criterionData;
        }
        
        /// <summary>
        /// Returns an empty CriterionPropertyData when the rating is missing, so callers must
        /// tolerate unset parts.
        /// </summary>
        private CriterionPropertyData GetCriterionPropertyData(SelectedProperty selectedProperty, double? value, int numberOfElements)
        {
            if (!value.HasValue) return new CriterionPropertyData();

            var storedFfData = new CriterionPropertyData
            {
                ManufacturerData = new ManufacturerData
                {
                    SingleElement = (double)value.Value,
                    AllElements = (value.Value * numberOfElements)
                },
                CalculatedValues = new CalculatedValues()
                {
                    AllElements = GetCalculatedValueForAllElements(selectedProperty, _chartData.StcDataList),
                }
            };

            // The per-element value is the chart total divided back by the count, e.g. 780 V over
            // 20 modules gives 39 V.
            storedFfData.CalculatedValues.SingleElement = storedFfData.CalculatedValues.AllElements / numberOfElements;
            
            // Deviation is a percentage of the manufacturer total: a measured 780 V against 20 ×
            // 40 V = 800 V gives -2.5.
            storedFfData.Deviation = 100 * (storedFfData.CalculatedValues.AllElements - storedFfData.ManufacturerData.AllElements) / storedFfData.ManufacturerData.AllElements;
            
            

            // The same deviation is graded twice, once per threshold, so a value can pass the
            // wider check and fail the narrower one.
            var firstPassColorSign = GetColorSignForCriteria(storedFfData.Deviation, _firstPassPercentage);
        
            var secondPassColorSign = GetColorSignForCriteria(storedFfData.Deviation, _secondPassPercentage);
            
            storedFfData.PassCondition.FirstPassCondition.Color = firstPassColorSign.Item1;
            storedFfData.PassCondition.FirstPassCondition.Sign = firstPassColorSign.Item2;
            storedFfData.PassCondition.SecondPassCondition.Color = secondPassColorSign.Item1;
            storedFfData.PassCondition.SecondPassCondition.Sign = secondPassColorSign.Item2;
            
            return storedFfData;
        }
        
        
        private double GetCalculatedValueForAllElements(SelectedProperty selectedProperty, MeasDataList measDataList)
        {
            // A single NaN voltage or an empty list makes every quantity NaN, which then flows
            // into the deviation and the fill factor.
            if (measDataList.UList.Contains(double.NaN) || measDataList.UList.Count==0) return double.NaN;
            
            switch (selectedProperty)
            {
                case SelectedProperty.Uoc:
                    // Open-circuit voltage is taken as the largest voltage in the list.
                    return measDataList.UList.OrderByDescending(d => d).ToList()[0];
                
                case SelectedProperty.Isc:
                    // Short-circuit current is whichever end of the current list is larger, so the
                    // curve may be stored in either sweep direction.
                    return measDataList.IList[0] > measDataList.IList[measDataList.IList.Count - 1] ? measDataList.IList.First() : measDataList.IList.Last();
                
                case SelectedProperty.Umpp:
                    // Uses the first index of the maximum power, so ties resolve to the earliest
                    // point; Impp below picks its current the same way.
                    return measDataList.UList[measDataList.PList.IndexOf(measDataList.PList.Max())];
                
                case SelectedProperty.Impp:
                    return measDataList.IList[measDataList.PList.IndexOf(measDataList.PList.Max())];

                case SelectedProperty.Pmpp:
                    return measDataList.PList.Max();
                
                default:
                    return double.NaN; 
            }
        }

        private (string, string) GetColorSignForCriteria(double deviation, double percentageCriteria)
        {
            // A positive deviation above the threshold gets an up arrow, so only negative
            // deviations can reach the next check. With a threshold of 3, a deviation of 5 gives
            // red ▲, -5 gives red ▼ and -2 gives green.
            if (deviation > percentageCriteria) return ("Red", "▲");
            if (Math.Abs(deviation) > percentageCriteria) return ("Red", "▼");
            return ("LawnGreen", "•");
        }
    }
}
