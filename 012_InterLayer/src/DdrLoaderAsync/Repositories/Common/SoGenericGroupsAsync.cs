/*
 * Turns the named parameter groups held in
 * IntLayer.StructureObjects.InternalDataBaseParameterGroups into SoGenericGroupInfo models, keyed
 * by their GroupGuId string. LoadList fills a caller-supplied list on a started background task.
 * The other lookups scan the same collection synchronously and return completed tasks. Every path
 * shares ConvertToModel for the mapping.
 */
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.BaseClasses.GenericGroups;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.DdrLoaderAsync.Interfaces;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class SoGenericGroupsAsync : IBaseAsyncInterLayerGuidRepository<SoGenericGroupInfo>
    {
        public Task LoadList(List<SoGenericGroupInfo> items)
        {
            // The task is started before it is returned, so items is written off the calling
            // thread and should be read only after the task completes.
            var task = new Task(() =>
                {
                    foreach (GenericNamedGroup<DataBaseObjectParameterWithBaseObject> dataBaseObject in IntLayer.StructureObjects
                        .InternalDataBaseParameterGroups)
                    {
                        items.Add(ConvertToModel(dataBaseObject));
                    }
                }
            );
            task.Start();

            return task;
        }

        public Task<SoGenericGroupInfo> GetModel(string guId)
        {
            foreach (GenericNamedGroup<DataBaseObjectParameterWithBaseObject> dataBaseObject in IntLayer.StructureObjects
                .InternalDataBaseParameterGroups)
            {
                // The first group whose GroupGuId equals guId is returned, and no match gives a
                // null result.
                if (dataBaseObject.GroupGuId == guId)
                {
                    return Task.FromResult(ConvertToModel(dataBaseObject));
                }
            }

            return Task.FromResult<SoGenericGroupInfo>(null);
        }

        public Task<List<SoGenericGroupInfo>> GetModelsFromGuIds(List<string> guIds)
        {
            List<SoGenericGroupInfo> items = new List<SoGenericGroupInfo>();
            foreach (GenericNamedGroup<DataBaseObjectParameterWithBaseObject> genericGroup in IntLayer.StructureObjects
                .InternalDataBaseParameterGroups)
            {
                // Groups are collected in collection order, not in the order of guIds. After each
                // group the count check returns once as many models as requested guIds are held,
                // so an empty guIds list returns an empty list after the first group.
                if (guIds.Contains(genericGroup.GroupGuId))
                {
                    items.Add(ConvertToModel(genericGroup));
                }

                ///Earlry exist if we have all ids in items list.
                if (items.Count == guIds.Count)
                {
                    return Task.FromResult(items);
                }

            }

            return Task.FromResult(items);
        }

        public Task<List<SoGenericGroupInfo>> GetAllModels()
        {
            List<SoGenericGroupInfo> items = new List<SoGenericGroupInfo>();
            foreach (GenericNamedGroup<DataBaseObjectParameterWithBaseObject> genericGroup in IntLayer.StructureObjects
                .InternalDataBaseParameterGroups)
            {
                items.Add(ConvertToModel(genericGroup));
            }

            return Task.FromResult(items);
        }

        private SoGenericGroupInfo ConvertToModel(GenericNamedGroup<DataBaseObjectParameterWithBaseObject> group)
        {
            // Both Caption and Description are filled from GroupCaption, and GroupName feeds Name.
            SoGenericGroupInfo retVal = new SoGenericGroupInfo
            {
                GuId = @group.GroupGuId,
                Name = @group.GroupName,
                Caption = @group.GroupCaption,
                Description = @group.GroupCaption
            };

            return retVal;
        }
    }
}
