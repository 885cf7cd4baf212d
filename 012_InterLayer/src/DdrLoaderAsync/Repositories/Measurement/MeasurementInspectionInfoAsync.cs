/*
 * Turns each entry of IntLayer.Inspections into a MeasurementInspectionInfo. The model gets the
 * inspection's type as an integer, the id of its parameter value data type, its regions and its
 * parent's id. The data type id points at the entries served by the inspection data type
 * repository. Lookups scan the collection in order and return completed tasks; LoadList fills the
 * caller's list from a started task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Measurements.DataSets.Inspections;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementInspectionInfoAsync: IBaseAsyncInterLayerRepository<MeasurementInspectionInfo>
    {
        /// <summary>
        /// The list is written from within the task, so await it before using the list. Existing
        /// entries are kept, and each call appends a full set.
        /// </summary>
        public Task LoadList(List<MeasurementInspectionInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (var i in IntLayer.Inspections)
                {
                    items.Add(ConvertToModel(i));
                }
            });
            task.Start();
            return task;
        }

        /// <summary>
        /// Returns the first match by Id, or a completed task holding null.
        /// </summary>
        public Task<MeasurementInspectionInfo> GetModel(int id)
        {
            foreach (var i in IntLayer.Inspections)
            {
                if (i.Id == id)
                {
                    return Task.FromResult(ConvertToModel(i));
                }
            }

            return Task.FromResult<MeasurementInspectionInfo>(null);
        }

        public Task<MeasurementInspectionInfo> GetModelByName(string name)
        {
            foreach (var i in IntLayer.Inspections)
            {
                if (i.Name == name)
                {
                    return Task.FromResult(ConvertToModel(i));
                }
            }

            return Task.FromResult<MeasurementInspectionInfo>(null);
        }

        public Task<List<MeasurementInspectionInfo>> GetModelsFromIds(List<int> ids)
        {
            var items = new List<MeasurementInspectionInfo>();
            foreach (var i in IntLayer.Inspections)
            {
                if (ids.Contains(i.Id))
                {
                    items.Add(ConvertToModel(i));
                }
                // Stops once the result count equals ids.Count. Duplicate requested ids keep that
                // from happening, so the scan goes on to the end.
                if (items.Count == ids.Count)
                {
                    return Task.FromResult(items);
                }
            }
            return Task.FromResult(items);
        }

        public Task<List<MeasurementInspectionInfo>> GetModelsFromNames(List<string> names)
        {
            var items = new List<MeasurementInspectionInfo>();
            foreach (var i in IntLayer.Inspections)
            {
                if (names.Contains(i.Name))
                {
                    items.Add(ConvertToModel(i));
                }
                // For names ["A"] with two inspections named A, the count reaches 1 after the
                // first, so the second is never returned.
                if (items.Count == names.Count)
                {
                    return Task.FromResult(items);
                }
            }
            return Task.FromResult(items);
        }


        public Task<List<MeasurementInspectionInfo>> GetAllModels()
        {
            var items = new List<MeasurementInspectionInfo>();
            foreach (var i in IntLayer.Inspections)
            {
                items.Add(ConvertToModel(i));
            }
            return Task.FromResult(items);
        }

        /// <summary>
        /// IsVisible is always the inverse of IsObsolete, and MeasurementInspectionTypeId is the
        /// numeric value of the InspectionType enum. The data type id is read from
        /// ParameterValueDataType without a null check, so an inspection without one fails here.
        /// </summary>
        private MeasurementInspectionInfo ConvertToModel(Inspection inspection)
        {
            var model = new MeasurementInspectionInfo
            {
                Id = inspection.Id,
                Name = inspection.Name,
                MeasurementInspectionTypeId = (int)inspection.InspectionType,
                DataTypeId = inspection.ParameterValueDataType.Id,
                IsVisible = !inspection.IsObsolete,
                IsObsolete = inspection.IsObsolete
            };
            model.RegionInfoList.AddRange(inspection.InRegions.ConvertToSimpleRegions());

            // A root inspection has no parent, so ParentInspectionInfoId keeps whatever default
            // the model gives it.
            if (inspection.Parrent != null)
            {
                model.ParentInspectionInfoId = inspection.Parrent.Id;
            }

            return model;
        }
    }
}
