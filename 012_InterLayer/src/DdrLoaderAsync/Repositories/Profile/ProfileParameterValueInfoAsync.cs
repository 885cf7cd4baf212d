/*
 * Flattens the values of each profile parameter in IntLayer.ProfileParameters into
 * ProfileParameterValueInfo models, each tagged with its owning parameter's id. LoadList collects
 * the values of all parameters on a started task and appends them to the caller's list.
 * GetAllChildModels synchronously picks the values of one parameter. Both go through
 * ConvertToModel.
 */
namespace InterLayer.DdrLoaderAsync.Repositories.Profile
{
    using global::InterLayer.Common.CommonSimpleNodes;
    using DBParameters.DataSets.ProfileParameters;
    using DdrLoaderAsync.Extensions;
    using Ion.Sdk.Ddr.Models.ProfileModels;
    using Interfaces;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class ProfileParameterValueInfoAsync : IBaseAsyncInterLayerChildRepository<ProfileParameterValueInfo>
    {
        public Task LoadList(List<ProfileParameterValueInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (var param in IntLayer.ProfileParameters)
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

        public Task<List<ProfileParameterValueInfo>> GetAllChildModels(int parentId)
        {
            var result = new List<ProfileParameterValueInfo>();

            // Only the first parameter with parentId is used, and the method returns right after
            // it. An unknown parentId, or a parameter with no values, gives an empty list.
            foreach (var param in IntLayer.ProfileParameters)
            {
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

        private ProfileParameterValueInfo ConvertToModel(
            SimpleNode parameterValue, ProfileParameter parameter)
        {
            // IsDefaultValue is true when this value's id appears among the parameter's
            // DefaultValues, found by a linear Any for every value. ChildTypeId stores
            // DataParameterChildType as its underlying integer.
            var model = new ProfileParameterValueInfo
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
