/*
 * Builds MeasurementInfo models from the measurements held in IntLayer.Measurements. Every public
 * lookup walks that collection in order and passes each hit to ConvertToModel, awaiting one
 * conversion at a time, so results come out in collection order, not in the order of the requested
 * ids or names. ConvertToModel reduces the measurement's related objects to id lists, and it asks
 * DataProviderAsync.Default to resolve each result limit and its result. Single lookups return
 * null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Measurements.DataSets.Measurement;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementInfoAsync : IBaseAsyncInterLayerRepository<MeasurementInfo>
    {
        /// <summary>
        /// Appends to the caller's list without clearing it, so calling it twice on the same list
        /// adds every measurement twice.
        /// </summary>
        public async Task LoadList(List<MeasurementInfo> items)
        {
            foreach (var m in IntLayer.Measurements)
            {
                items.Add(await ConvertToModel(m));
            }
        }

        /// <summary>
        /// Returns the first measurement whose Id matches and stops there; later measurements with
        /// the same Id are never read.
        /// </summary>
        public async Task<MeasurementInfo> GetModel(int id)
        {
            foreach (var m in IntLayer.Measurements)
            {
                if (m.Id == id)
                {
                    return await ConvertToModel(m);
                }
            }
            return null;
        }

        public async Task<MeasurementInfo> GetModelByName(string name)
        {
            foreach (var m in IntLayer.Measurements)
            {
                if (m.Name == name)
                {
                    return await ConvertToModel(m);
                }
            }

            return null;
        }

        /// <summary>
        /// Output order follows IntLayer.Measurements, not the order of ids.
        /// </summary>
        public async Task<List<MeasurementInfo>> GetModelsFromIds(List<int> ids)
        {
            var items = new List<MeasurementInfo>();
            foreach (var m in IntLayer.Measurements)
            {
                if (ids.Contains(m.Id))
                {
                    items.Add(await ConvertToModel(m));
                }
                // Stops the scan once the item count equals the number of requested ids. Duplicate
                // ids defeat this: for ids [3, 3] with one measurement of Id 3, the count stays at
                // 1, so the scan runs to the end and returns one item. An empty ids list returns
                // empty at the first measurement.
                if (items.Count == ids.Count)
                {
                    return items;
                }
            }
            return items;
        }

        public async Task<List<MeasurementInfo>> GetModelsFromNames(List<string> names)
        {
            var items = new List<MeasurementInfo>();
            foreach (var m in IntLayer.Measurements)
            {
                if (names.Contains(m.Name))
                {
                    items.Add(await ConvertToModel(m));
                }
                if (items.Count == names.Count)
                {
                    return items;
                }
            }

            return items;
        }

        public async Task<List<MeasurementInfo>> GetAllModels()
        {
            var items = new List<MeasurementInfo>();
            foreach (var m in IntLayer.Measurements)
            {
                items.Add(await ConvertToModel(m));
            }

            return items;
        }

        /// <summary>
        /// Copies the scalar fields and turns each related collection into ids. Result limits are
        /// kept only when both sides resolve through DataProviderAsync.Default, so the model can
        /// hold fewer limit pairs than the measurement.
        /// </summary>
        private async Task<MeasurementInfo> ConvertToModel(global::InterLayer.Measurements.DataSets.Measurement.Measurement measurement)
        {
            var model = new MeasurementInfo
            {
                Id = measurement.Id,
                Name = measurement.Name,
                IsObsolete = measurement.IsObsolete
            };
            model.RegionInfoList.AddRange(measurement.InRegions.ConvertToSimpleRegions());
            foreach (var result in measurement.Results)
            {
                model.ResultInfoIds.Add(result.Id);
            }
            foreach (var areaGroup in measurement.AreaGroups)
            {
                model.AreaGroupsIds.Add(areaGroup.Id);
            }

            // Each pairing needs two awaited provider lookups, one for the limit and one for the
            // result. If either returns null, the pairing is dropped without notice. The stored
            // ids come from the resolved models, not from the raw objects.
            foreach (var resultLimit in measurement.ResultLimits)
            {
                var limitInfo = await DataProviderAsync.Default.GetModel<MeasurementResultLimitInfo>(resultLimit.ResultLimit.Id);
                var resultInfo = await DataProviderAsync.Default.GetModel<MeasurementResultInfo>(resultLimit.Result.Id);
                if (limitInfo != null && resultInfo != null)
                {
                    var resultWithCompInfo = new MeasurementResultLimitWithComparerInfo
                    {
                        LimitInfoId = limitInfo.Id,
                        ResultInfoId = resultInfo.Id,
                        Comparer = resultLimit.Comparer
                    };
                    model.ResultLimitWithComparerInfoList.Add(resultWithCompInfo);
                }
            }

            // Works the same way as the result limits above, but the pairings go to the separate
            // sub-limit list.
            foreach (var subLimit in measurement.SubResultLimits)
            {
                var limitInfo = await DataProviderAsync.Default.GetModel<MeasurementResultLimitInfo>(subLimit.ResultLimit.Id);
                var resultInfo = await DataProviderAsync.Default.GetModel<MeasurementResultInfo>(subLimit.Result.Id);
                if (limitInfo != null && resultInfo != null)
                {
                    var resultWithCompInfo = new MeasurementResultLimitWithComparerInfo
                    {
                        LimitInfoId = limitInfo.Id,
                        ResultInfoId = resultInfo.Id,
                        Comparer = subLimit.Comparer
                    };
                    model.SubResultLimitWithComparerInfoList.Add(resultWithCompInfo);
                }
            }

            foreach (var subResult in measurement.SubResults)
            {
                model.SubResultInfoIds.Add(subResult.Id);
            }

            // Parameter ids are added without a duplicate check, unlike the sub-parameter and
            // graph ids below.
            foreach (var parameter in measurement.Parameters)

            {
                model.ParameterInfoIds.Add(parameter.Id);
                // Collects child parameters only one level deep. It does not read the values of a
                // child parameter, so grandchildren are not listed.
                foreach (var dataParameterValue in parameter.Values)
                {
                    // A value counts only when its type tag says MeasurementParameter and its
                    // child object really is a MeasurementParameter; a tag that mismatches the
                    // object is skipped.
                    if (dataParameterValue.DataParameterChildType == global::InterLayer.Common.CommonSimpleNodes.ParameterChildType.MeasurementParameter)
                    {
                        if (dataParameterValue.DataParameterChild is global::InterLayer.Measurements.DataSets.Parameter.MeasurementParameter childParameter)
                        {
                            // Several parameters can point to the same child, so the list check
                            // keeps each child id once.
                            if (!model.SubParameterInfoIds.Contains(childParameter.Id))
                            {
                                model.SubParameterInfoIds.Add(childParameter.Id);
                            }
                        }
                    }
                }
            }

                foreach (var graph in measurement.MeasurementGraphs)
                {
                    // Keeps each graph id once, even when a graph appears in the collection more
                    // than once.
                    if (!model.GraphInfoIds.Contains(graph.Id))
                    {
                        model.GraphInfoIds.Add(graph.Id);
                    }
                }

                foreach (var formula in measurement.Formulas)
                {
                    // Only formulas flagged RunInProduction are listed.
                    if (formula.RunInProduction)
                    {
                        model.FormulaInfoIds.Add(formula.Id);
                    }
                }

            return model;
        }
    }
}
