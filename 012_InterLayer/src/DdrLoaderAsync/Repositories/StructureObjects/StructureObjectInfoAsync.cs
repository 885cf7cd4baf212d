/*
 * Turns each entry of the shared IntLayer.StructureObjects collection into an SDK
 * StructureObjectInfo model, and serves those models by id, by name, by lists of either, or all at
 * once. Every lookup walks the collection in its own order and sends each match through
 * ConvertToModel. ConvertToModel copies the scalar fields and flattens parents with their regions
 * and area group ids. It also collects the direct parameter ids and the ids of every parameter
 * reachable through database-parameter children. LoadList does its work inside a started Task; the
 * other methods finish synchronously and wrap their result with Task.FromResult.
 */
using global::InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.StructureObjects
{
    public class StructureObjectInfoAsync : IBaseAsyncInterLayerRepository<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>
    {
        /// <summary>
        /// Appends to the caller's list inside a started Task, so the caller must await the
        /// returned task before reading items. Existing entries in items are kept, and new models
        /// go after them.
        /// </summary>
        public Task LoadList(List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo> items)
        {
            var task = new Task(() =>
            {
                foreach (var structureObject in IntLayer.StructureObjects)
                {
                    items.Add(ConvertToModel(structureObject));
                }

                return;
            });

            task.Start();

            return task;
        }

        /// <summary>
        /// Returns the first object whose Id matches, or a completed task holding null when none
        /// does.
        /// </summary>
        public Task<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo> GetModel(int id)
        {
            foreach (var item in IntLayer.StructureObjects)
            {
                if (item.Id == id)
                {
                    return Task.FromResult(ConvertToModel(item));
                }
            }

            return Task.FromResult<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>(null);
        }

        /// <summary>
        /// Uses string ==, which is an ordinal, case-sensitive comparison; the first match wins and
        /// a miss yields null.
        /// </summary>
        public Task<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo> GetModelByName(string name)
        {
            foreach (var item in IntLayer.StructureObjects)
            {
                if (item.Name == name)
                {
                    return Task.FromResult(ConvertToModel(item));
                }
            }

            return Task.FromResult<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>(null);
        }

        /// <summary>
        /// Results follow the collection's order, not the order of ids. The early exit counts
        /// matches, not distinct ids. For ids [5,5] with only one Id 5 object, the count stays at 1
        /// and the whole collection is scanned. With ids [1,2] and two objects with Id 1 ahead of
        /// Id 2, both Id 1 models are returned and Id 2 is never reached. An empty ids list returns
        /// empty after checking the first object.
        /// </summary>
        public Task<List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>> GetModelsFromIds(List<int> ids)
        {
            var result = new List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>();

            foreach (var structureObject in IntLayer.StructureObjects)
            {
                if (ids.Contains(structureObject.Id))
                {
                    result.Add(ConvertToModel(structureObject));
                }

                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }

            return Task.FromResult(result);
        }
        /// <summary>
        /// Same scan and early-exit rule as GetModelsFromIds, matched on Name with ordinal string
        /// equality.
        /// </summary>
        public Task<List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>> GetModelsFromNames(List<string> names)
        {
            var result = new List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>();

            foreach (var structureObject in IntLayer.StructureObjects)
            {
                if (names.Contains(structureObject.Name))
                {
                    result.Add(ConvertToModel(structureObject));
                }

                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }

            return Task.FromResult(result);
        }
        public Task<List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>> GetAllModels()
        {
            var result = new List<Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo>();

            foreach (var structureObject in IntLayer.StructureObjects)
            {
                result.Add(ConvertToModel(structureObject));
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// Builds a fresh model on every call, so repeated lookups of one object give separate
        /// instances.
        /// </summary>
        private Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo ConvertToModel(StructureObject obj)
        {
            var model = new Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectInfo()
            {
                Id = obj.Id,
                Name = obj.Name,
                IsObsolete = obj.IsObsolete
            };

            if (obj.ObjectNamingParameter != null)
            {
                model.ObjectNamingParameterInfoId = obj.ObjectNamingParameter.Id;
            }
            else
            {
                // -1 marks an object with no naming parameter, because the id field cannot be left
                // unset.
                model.ObjectNamingParameterInfoId = -1;
            }

            // Each parent adds its id to ParentIds and a matching ParentInfo entry, so the two
            // lists stay index-aligned.
            foreach (var item in obj.Parents)
            {
                model.ParentIds.Add(item.BaseObject.Id);

                var parentInfoItem = new Ion.Sdk.Ddr.Models.StructureObjectsModels.StructureObjectParentInfo()
                {
                    StructureObjectId = item.BaseObject.Id
                };

                parentInfoItem.RegionInfoList.AddRange(item.InRegions.ConvertToSimpleRegions());

                model.ParentInfoList.Add(parentInfoItem);
            }

            foreach (var item in obj.AreaGroups)
            {
                model.AreaGroupsIds.Add(item.Id);
            }


            // One accumulator is shared across all direct parameters, so a sub-parameter reached
            // from two of them is listed once.
            var foundParameters = new List<global::InterLayer.DBParameters.DataSets.StructureParameters.StructureParameter>();

            foreach (var item in obj.Parameters)
            {
                model.ParameterIds.Add(item.Parameter.Id);

                FindStructureObjectSubParameters(item.Parameter, foundParameters);
            }

            // Ids come out in depth-first discovery order.
            foreach (var item in foundParameters)
            {
                model.SubParameterInfoIds.Add(item.Id);
            }

            return model;
        }

        /// <summary>
        /// Walks database-parameter children depth-first, adding each new child to list before
        /// recursing into it. The Contains check removes duplicates and also ends cycles. The
        /// starting parameter is not added itself, so with A→B→A, list gets B and then A, and the
        /// walk stops when A's child B is found already present.
        /// </summary>
        public static void FindStructureObjectSubParameters(global::InterLayer.DBParameters.DataSets.StructureParameters.StructureParameter first,
                                                            List<global::InterLayer.DBParameters.DataSets.StructureParameters.StructureParameter> list)
        {
            foreach (var item in first.Values)
            {
                if (item.DataParameterChildType == global::InterLayer.Common.CommonSimpleNodes.ParameterChildType.DataBaseParameter)
                {
                    // The as-cast yields null for children of another type, and those are skipped.
                    var child = item.DataParameterChild as global::InterLayer.DBParameters.DataSets.StructureParameters.StructureParameter;

                    if (child != null && !list.Contains(child))
                    {
                        list.Add(child);
                        FindStructureObjectSubParameters(child, list);
                    }
                }
            }
        }
    }
}
