/*
 * Produces one model per value of every extended parameter. Each model is linked to its parameter
 * through ParentId and marked as default when that parameter's DefaultValues lists it. LoadList
 * converts all values on a started task. GetAllChildModels converts only the values of the first
 * parameter whose Id equals parentId, and returns an empty list when none does.
 */
using Ion.Sdk.Ddr.Models.OptionalParameterModels;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.OptionalItems.Parameters;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.OptionalParameter
{
    public class OptionalParameterValueInfoAsync : IBaseAsyncInterLayerChildRepository<OptionalParameterValueInfo>
    {
        public Task LoadList(List<OptionalParameterValueInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
                {
                    foreach (var value in parameter.Values)
                    {
                        items.Add(ConvertToModel(value, parameter));
                    }
                }
            });
            task.Start();
            return task;
        }
        
        public Task<List<OptionalParameterValueInfo>> GetAllChildModels(int parentId)
        {
            var models = new List<OptionalParameterValueInfo>();
            foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
            {
                if (parameter.Id == parentId)
                {
                    foreach (var value in parameter.Values)
                    {
                        models.Add(ConvertToModel(value, parameter));
                    }
                    return Task.FromResult(models);
                }
            }
            return Task.FromResult(models);
        }

        private OptionalParameterValueInfo ConvertToModel(global::InterLayer.Common.CommonSimpleNodes.SimpleNode parameterValue, ExtendedParameter parameter)
        {
            // IsDefaultValue matches by Id. If DefaultValues holds Ids 3 and 8, a value with Id 8
            // is a default and one with Id 4 is not. Each value rescans DefaultValues, so the work
            // grows with values times defaults. ChildTypeId is the integer behind the
            // DataParameterChildType enum.
            OptionalParameterValueInfo model = new OptionalParameterValueInfo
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

            // InRegions
            model.RegionInfos.AddRange(parameterValue.InRegions.ConvertToSimpleRegions());
            return model;
        }
    }
}
