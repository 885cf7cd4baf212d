/*
 * Exposes only the parameter data types in IntLayer.ParameterDataTypes whose
 * IsInspectionTestDataType flag is set; every lookup applies that filter before it matches ids or
 * names. ConvertToModel copies Id and Name and collects the ids of the type's predefined values.
 * Those ids are the ones the predefined-value repository resolves. Every method except LoadList
 * does its work on the calling thread and returns an already completed task.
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
    public class MeasurementInspectionDataTypeInfoAsync : IBaseAsyncInterLayerRepository<MeasurementInspectionDataTypeInfo>
    {
        /// <summary>
        /// Fills the caller's list inside a task started on TaskScheduler.Current, so the list is
        /// being written after this method returns. The caller must await the task before reading
        /// the list or touching it from another thread.
        /// </summary>
        public Task LoadList(List<MeasurementInspectionDataTypeInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (var dt in IntLayer.ParameterDataTypes)
                {
                    if (dt.BoolProperties.IsInspectionTestDataType)
                    {
                        items.Add(ConvertToModel(dt));
                    }
                }
            });
            task.Start();
            return task;
        }

        /// <summary>
        /// A data type whose Id matches but whose inspection flag is not set returns null, just as
        /// if the id did not exist.
        /// </summary>
        public Task<MeasurementInspectionDataTypeInfo> GetModel(int id)
        {
            foreach (var dt in IntLayer.ParameterDataTypes)
            {
                if (dt.BoolProperties.IsInspectionTestDataType && dt.Id == id)
                {
                    return Task.FromResult(ConvertToModel(dt));
                }
            }
            return Task.FromResult<MeasurementInspectionDataTypeInfo>(null);
        }

        public Task<MeasurementInspectionDataTypeInfo> GetModelByName(string name)
        {
            foreach (var dt in IntLayer.ParameterDataTypes)
            {
                if (dt.BoolProperties.IsInspectionTestDataType && dt.Name == name)
                {
                    return Task.FromResult(ConvertToModel(dt));
                }
            }
            return Task.FromResult<MeasurementInspectionDataTypeInfo>(null);
        }

        public Task<List<MeasurementInspectionDataTypeInfo>> GetModelsFromIds(List<int> ids)
        {
            var items = new List<MeasurementInspectionDataTypeInfo>();
            foreach (var dt in IntLayer.ParameterDataTypes)
            {
                if (dt.BoolProperties.IsInspectionTestDataType)
                {
                    if (ids.Contains(dt.Id))
                    {
                        items.Add(ConvertToModel(dt));
                    }

                    // The early-exit check runs only for flagged types. With an empty ids list it
                    // returns empty at the first flagged type. Duplicate ids keep the count from
                    // reaching the target, so the scan goes on to the end.
                    if (items.Count == ids.Count)
                    {
                        return Task.FromResult(items);
                    }
                }
            }
            return Task.FromResult(items);
        }

        public Task<List<MeasurementInspectionDataTypeInfo>> GetModelsFromNames(List<string> names)
        {
            var items = new List<MeasurementInspectionDataTypeInfo>();
            foreach (var dt in IntLayer.ParameterDataTypes)
            {
                if (dt.BoolProperties.IsInspectionTestDataType)
                {
                    if (names.Contains(dt.Name))
                    {
                        items.Add(ConvertToModel(dt));
                    }

                    // The same early exit as for ids. If names is ["X"] and two flagged types are
                    // named X, only the first is returned, because the count reaches 1 right after
                    // it.
                    if (items.Count == names.Count)
                    {
                        return Task.FromResult(items);
                    }
                }
            }
            return Task.FromResult(items);
        }

        public Task<List<MeasurementInspectionDataTypeInfo>> GetAllModels()
        {
            var items = new List<MeasurementInspectionDataTypeInfo>();
            foreach (var dt in IntLayer.ParameterDataTypes)
            {
                if (dt.BoolProperties.IsInspectionTestDataType)
                {
                    items.Add(ConvertToModel(dt));
                }
            }

            return Task.FromResult(items);
        }

        /// <summary>
        /// Predefined values are reduced to their ids in enumeration order, with no duplicate
        /// check.
        /// </summary>
        private MeasurementInspectionDataTypeInfo ConvertToModel(GlobalParameterDataType dt)
        {
            var model = new MeasurementInspectionDataTypeInfo
            {
                Id = dt.Id,
                Name = dt.Name
            };
            foreach (var value in dt.PredefinedValues)
            {
                model.PredefinedValueInfoIds.Add(value.Id);
            }
            return model;
        }
    }
}
