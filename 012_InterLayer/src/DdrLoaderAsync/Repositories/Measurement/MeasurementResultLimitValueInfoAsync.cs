/*
 * Converts the values of each limit in IntLayer.IntLayer.MeasurementResultLimits into
 * MeasurementResultLimitValueInfo models, one per value, each linked back to its limit through
 * ParentId. LoadList flattens all limits into the caller's list on a started task.
 * GetAllChildModels returns the values of one limit synchronously. ConvertToModel also marks which
 * values are the limit's defaults and carries the child link and caption.
 */
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using IntLayer = InterLayer.InterLayer;
using InterLayer.Measurements.DataSets.Limits;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement {
    public class MeasurementResultLimitValueInfoAsync : IBaseAsyncInterLayerChildRepository<MeasurementResultLimitValueInfo> {
        public Task LoadList(List<MeasurementResultLimitValueInfo> items) {
            // Runs once Start is called below; items is filled on that task and is complete only
            // after it finishes.
            Task result = new Task(() => {
                foreach (var parameter in IntLayer.IntLayer.MeasurementResultLimits) {
                    foreach (var simpleNode in parameter.Values) {
                        items.Add(ConvertToModel(simpleNode, parameter));
                    }
                }
            });

            result.Start();
            return result;
        }

        public Task<List<MeasurementResultLimitValueInfo>> GetAllChildModels(int parentId) {
            List<MeasurementResultLimitValueInfo> items = new List<MeasurementResultLimitValueInfo>();

            foreach (MeasurementResultLimit parameter in IntLayer.IntLayer.MeasurementResultLimits) {
                // The first limit with this Id supplies all the children, and an unknown parentId
                // gives an empty list.
                if (parameter.Id == parentId) {
                    foreach (SimpleNode simpleNode in parameter.Values) {
                        items.Add(ConvertToModel(simpleNode, parameter));
                    }
                    return Task.FromResult(items);
                }
            }
            return Task.FromResult(items);
        }

        private MeasurementResultLimitValueInfo ConvertToModel(SimpleNode parameterValue, MeasurementResultLimit parameter) {
            MeasurementResultLimitValueInfo infoModel = new MeasurementResultLimitValueInfo();
            infoModel.Id = parameterValue.Id;
            infoModel.Name = parameterValue.Name;
            infoModel.IsObsolete = parameterValue.IsObsolete;
            // True when a default shares this value's Id, so defaults {4} over values 4 and 5 mark
            // only 4.
            infoModel.IsDefaultValue = parameter.DefaultValues.Any(x => x.Id == parameterValue.Id);
            infoModel.ChildId = parameterValue.DataParameterChildsId;
            // The child type is stored as its underlying int.
            infoModel.ChildTypeId = (int)parameterValue.DataParameterChildType;
            infoModel.ParentId = parameter.Id;
            infoModel.KeyStringName = parameterValue.KeyStringName;
            infoModel.Caption = parameterValue.Caption;


            infoModel.RegionInfos.AddRange(parameterValue.InRegions.ConvertToSimpleRegions());

            return infoModel;
        }
    }
}
