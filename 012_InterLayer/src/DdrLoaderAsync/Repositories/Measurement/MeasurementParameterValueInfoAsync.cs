/*
 * Produces MeasurementParameterValueInfo models for the values nested inside each measurement
 * parameter in IntLayer.MeasurementParameters, and tags every value with the Id of the parameter
 * that owns it. LoadList flattens the values of all parameters inside a started task, while
 * GetAllChildModels returns one parameter's values synchronously. Both go through ConvertToModel,
 * which needs the owning parameter to decide the default flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Enums;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.Measurements.DataSets.Parameter;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementParameterValueInfoAsync : IBaseAsyncInterLayerChildRepository<MeasurementParameterValueInfo>
    {
        public Task LoadList(List<MeasurementParameterValueInfo> items)
        {
            Task taskWork = new Task(() =>
            {
                foreach (MeasurementParameter parameter in IntLayer.MeasurementParameters)
                {
                    foreach (SimpleNode value in parameter.Values)
                    {
                        items.Add(ConvertToModel(value, parameter));
                    }
                }
            });
            taskWork.Start();
            return taskWork;
        }

        /// <summary>
        /// Stops at the first parameter whose Id equals parentId. An unknown parentId yields an
        /// empty list rather than null, and so does a parameter with no values.
        /// </summary>
        public Task<List<MeasurementParameterValueInfo>> GetAllChildModels(int parentId)
        {
            List<MeasurementParameterValueInfo> values = new List<MeasurementParameterValueInfo>();
            foreach (MeasurementParameter parameter in IntLayer.MeasurementParameters)
            {
                if (parameter.Id == parentId)
                {
                    foreach (SimpleNode value in parameter.Values)
                    {
                        values.Add(ConvertToModel(value, parameter));
                    }
                    return Task.FromResult(values);
                }
            }
            return Task.FromResult(values);
        }

        /// <summary>
        /// IsDefaultValue is true when the value's Id appears among the parent's DefaultValues,
        /// checked by a linear Any scan per value, so a parameter can have several defaults. The
        /// DataParameterChildType enum is stored as its integer value.
        /// </summary>
        private MeasurementParameterValueInfo ConvertToModel(SimpleNode parameterValue, MeasurementParameter parameter)
        {
            MeasurementParameterValueInfo parameterValueInfo = new MeasurementParameterValueInfo
            {
                Id = parameterValue.Id,
                Name = parameterValue.Name,
                IsObsolete = parameterValue.IsObsolete,
                IsDefaultValue = parameter.DefaultValues.Any(x => x.Id == parameterValue.Id),
                ChildId = parameterValue.DataParameterChildsId,
                ChildTypeId = (int)parameterValue.DataParameterChildType,
                ParentId = parameter.Id,
                KeyStringName = parameterValue.KeyStringName,
                Caption = parameterValue.Caption
            };
            parameterValueInfo.RegionInfos.AddRange(parameterValue.InRegions.ConvertToSimpleRegions());
            return parameterValueInfo;
        }
    }
}
