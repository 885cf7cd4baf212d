/*
 * Async helpers for measurement objects. The first returns the graphs of a measurement that pass
 * an asynchronous predicate, keeping their order. The second uses it to keep the graphs whose
 * stream list contains a given stream id. The third finds a predefined value by id through an
 * inspection's data type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.MeasurementModels;

namespace Ion.Sdk.Ddr
{
    public static class AsyncExtensions
    {
        public static async Task<List<MeasurementGraphInfo>> GetGraphInfoListAsync(this MeasurementInfo measurementInfo, Func<MeasurementGraphInfo, Task<bool>> filter)
        {
            var list = new List<MeasurementGraphInfo>();

            var list1 = await measurementInfo.GetGraphInfoListAsync();
            foreach (var a in list1)
            {
                // Each graph's predicate is awaited before the next starts, so the checks run one
                // after another.
                if (await filter(a))
                    list.Add(a);
            }

            return list;
        }

        public static Task<List<MeasurementGraphInfo>> GetGraphInfoListWithStreamAsync(this MeasurementInfo measurementInfo, int streamId)
        {
            return measurementInfo.GetGraphInfoListAsync(async graph =>
            {
                var list = await graph.GetStreamInfoListAsync();
                return list.Any(a => a.Id == streamId);
            });
        }
        
        public static async Task<IMeasurementInspectionDataTypePredefinedValueInfo> GetPredefinedValueInfoAsync(this MeasurementInspectionInfo inspection, int valueId)
        {
            if (inspection != null)
            {
                var dataType = await inspection.GetDataTypeInfoAsync();
                var list = await dataType.GetPredefinedValueInfoListAsync();
                // Yields null when no value has the id, as does a null inspection.
                return list.FirstOrDefault(a => a.Id == valueId);
            }

            return null;
        }
    }
}
