/*
 * Turns the values of each measurement result in IntLayer.IntLayer.MeasurementResults into
 * MeasurementResultValueInfo models. ParentId is set to the owning result's Id, so models can be
 * grouped by it. LoadList covers every result on a started background task that writes into the
 * caller's list, while GetAllChildModels covers a single result on the calling thread. Both share
 * ConvertToModel, which flags default values and copies the child link, key string name, caption
 * and regions.
 */
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using IntLayer = InterLayer.InterLayer;
using InterLayer.Measurements.DataSets.Result;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement {
    public class MeasurementResultValueInfoAsync : IBaseAsyncInterLayerChildRepository<MeasurementResultValueInfo> {
        public Task LoadList(List<MeasurementResultValueInfo> items) {
            // The task is cold until started below, and the caller must await it before the list
            // is complete.
            Task result = new Task(() => {
                foreach (var parameter in IntLayer.IntLayer.MeasurementResults) {
                    foreach (var simpleNode in parameter.Values) {
                        items.Add(ConvertToModel(simpleNode, parameter));
                    }
                }
            });

            result.Start();
            return result;
        }

        public Task<List<MeasurementResultValueInfo>> GetAllChildModels(int parentId) {
            List<MeasurementResultValueInfo> items = new List<MeasurementResultValueInfo>();

            foreach (MeasurementResult parameter in IntLayer.IntLayer.MeasurementResults) {
                // Stops at the first result whose Id matches; if none does, the list comes back
                // empty.
                if (parameter.Id == parentId) {
                    foreach (SimpleNode simpleNode in parameter.Values) {
                        items.Add(ConvertToModel(simpleNode, parameter));
                    }
                    return Task.FromResult(items);
                }
            }

            return Task.FromResult(items);
        }

        private MeasurementResultValueInfo ConvertToModel(SimpleNode parameterValue, MeasurementResult parameter) {
            MeasurementResultValueInfo infoModel = new MeasurementResultValueInfo();
            infoModel.Id = parameterValue.Id;
            infoModel.Name = parameterValue.Name;
            infoModel.IsObsolete = parameterValue.IsObsolete;
            // A value counts as a default if its Id appears among the result's DefaultValues, so
            // with defaults {2}, value 2 gets true and value 3 gets false.
            infoModel.IsDefaultValue = parameter.DefaultValues.Any(x => x.Id == parameterValue.Id);
            infoModel.ChildId = parameterValue.DataParameterChildsId;
            // The enum is stored as its int value in the model.
            infoModel.ChildTypeId = (int)parameterValue.DataParameterChildType;
            infoModel.ParentId = parameter.Id;
            infoModel.KeyStringName = parameterValue.KeyStringName;

            infoModel.Caption = parameterValue.Caption;


            infoModel.RegionInfos.AddRange(parameterValue.InRegions.ConvertToSimpleRegions());
            return infoModel;
        }
    }
}
