/*
 * Serves every predefined value in IntLayer.ParameterDataTypes.PredefinedValues as a
 * MeasurementInspectionDataTypePredefinedValueInfo, copying Id, Name and EnumValue. Unlike the
 * data type repository, there is no inspection-test filter here, so values of any data type can be
 * returned. Lookups scan in collection order and return completed tasks, except LoadList, which
 * fills the caller's list from a started task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Common;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementInspectionDataTypePredefinedValueInfoAsync : IBaseAsyncInterLayerRepository<MeasurementInspectionDataTypePredefinedValueInfo>
    {
        /// <summary>
        /// Returns the first value whose Id matches, or a completed task holding null when none
        /// does.
        /// </summary>
        public Task<MeasurementInspectionDataTypePredefinedValueInfo> GetModel(int id)
        {
            foreach (var pd in IntLayer.ParameterDataTypes.PredefinedValues)
            {
                if (pd.Id == id)
                {
                    return Task.FromResult(ConvertToModel(pd));
                }
            }
            return Task.FromResult<MeasurementInspectionDataTypePredefinedValueInfo>(null);
        }

        public Task<MeasurementInspectionDataTypePredefinedValueInfo> GetModelByName(string name)
        {
            foreach (var pd in IntLayer.ParameterDataTypes.PredefinedValues)
            {
                // Names are compared with ==, so the match is exact and case-sensitive. Only the
                // first value with that name is returned, even if other data types have a value of
                // the same name.
                if (pd.Name == name)
                {
                    return Task.FromResult(ConvertToModel(pd));
                }
            }
            return Task.FromResult<MeasurementInspectionDataTypePredefinedValueInfo>(null);
        }

        public Task<List<MeasurementInspectionDataTypePredefinedValueInfo>> GetModelsFromIds(List<int> ids)
        {
            var items = new List<MeasurementInspectionDataTypePredefinedValueInfo>();
            foreach (var pd in IntLayer.ParameterDataTypes.PredefinedValues)
            {
                if (ids.Contains(pd.Id))
                {
                    items.Add(ConvertToModel(pd));
                }
                // Stops once one item has been found per requested id. For ids [5, 5] the count
                // never reaches 2, so the whole collection is scanned. An empty ids list returns
                // empty as soon as one value has been checked.
                if (items.Count == ids.Count)
                {
                    return Task.FromResult(items);
                }
            }
            return Task.FromResult(items);
        }

        public Task<List<MeasurementInspectionDataTypePredefinedValueInfo>> GetModelsFromNames(List<string> names)
        {
            var items = new List<MeasurementInspectionDataTypePredefinedValueInfo>();
            foreach (var pd in IntLayer.ParameterDataTypes.PredefinedValues)
            {
                if (names.Contains(pd.Name))
                {
                    items.Add(ConvertToModel(pd));
                }
                // If names is ["Low"] and several data types define a value named Low, only the
                // first one found is returned.
                if (items.Count == names.Count)
                {
                    return Task.FromResult(items);
                }
            }
            return Task.FromResult(items);
        }

        public Task<List<MeasurementInspectionDataTypePredefinedValueInfo>> GetAllModels()
        {
            var items = new List<MeasurementInspectionDataTypePredefinedValueInfo>();
            foreach (var pd in IntLayer.ParameterDataTypes.PredefinedValues)
            {
                items.Add(ConvertToModel(pd));
            }
            return Task.FromResult(items);
        }

        /// <summary>
        /// Runs on TaskScheduler.Current and adds to the caller's list without clearing it. Wait
        /// for the returned task before reading the list.
        /// </summary>
        public Task LoadList(List<MeasurementInspectionDataTypePredefinedValueInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (var pd in IntLayer.ParameterDataTypes.PredefinedValues)
                {
                    items.Add(ConvertToModel(pd));
                }
            });
            task.Start();
            return task;
        }

        private MeasurementInspectionDataTypePredefinedValueInfo ConvertToModel(GlobalParameterDataTypePredefinedValue pv)
        {
            var model = new MeasurementInspectionDataTypePredefinedValueInfo
            {
                Id = pv.Id,
                Name = pv.Name,
                EnumValue = pv.EnumValue
            };
            return model;
        }
    }
}
