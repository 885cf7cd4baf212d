/*
 * Turns the values of each structure parameter into StructureParameterValueInfo models, linked
 * back to their parameter by ParentId. LoadList walks all parameters on a started task and appends
 * to the caller's list, which must not be read until that task completes. GetAllChildModels runs
 * synchronously for one parent.
 */
namespace InterLayer.DdrLoaderAsync.Repositories.StructureObjects
{
    using global::InterLayer.Common.CommonSimpleNodes;
    using DBParameters.DataSets.StructureParameters;
    using Extensions;
    using Ion.Sdk.Ddr.Models.StructureObjectsModels;
    using Interfaces;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class StructureParameterValueInfoAsync : IBaseAsyncInterLayerChildRepository<StructureParameterValueInfo>
    {
        public Task LoadList(List<StructureParameterValueInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (var param in IntLayer.StructureParameters)
                {
                    foreach (var value in param.Values)
                    {
                        items.Add(ConvertToModel(value, param));
                    }
                }
            });
            task.Start();
            return task;
        }

        public Task<List<StructureParameterValueInfo>> GetAllChildModels(int parentId)
        {
            var result = new List<StructureParameterValueInfo>();

            foreach (var param in IntLayer.StructureParameters)
            {
                // The parent lookup stops at the first parameter whose id matches. An unmatched
                // parentId returns an empty list, which looks the same as a parameter without
                // values.
                if (param.Id == parentId)
                {
                    foreach (var value in param.Values)
                    {
                        result.Add(ConvertToModel(value, param));
                    }
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        private StructureParameterValueInfo ConvertToModel(
            SimpleNode parameterValue, StructureParameter parameter)
        {
            // Each value runs a linear Any over DefaultValues to set IsDefaultValue, so a
            // parameter with n values and d defaults costs up to n×d comparisons. ChildTypeId
            // holds the enum's underlying integer.
            var model = new StructureParameterValueInfo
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

            model.RegionInfos.AddRange(parameterValue.InRegions.ConvertToSimpleRegions());

            return model;
        }

    }
}
