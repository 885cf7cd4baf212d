/*
 * Produces one SoGenericGroupParametersPosIdx record for each parameter of each structure object
 * in IntLayer.StructureObjects, giving the parameter's position and, for generic parameters, its
 * group guid. Each record is keyed by a composite GuId made of the structure object's Id, a hyphen
 * and the parameter's Id. LoadList fills a caller-owned list on a started background task and
 * builds the records inline. GetModel, GetModelsFromGuIds and GetAllModels walk the same nested
 * loops synchronously, rebuild the key for matching and delegate to ConvertToModel. Both building
 * paths compute the same fields in the same way.
 */
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.DBParameters.DataSets.StructureObjects;
using InterLayer.DdrLoaderAsync.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class SoParameterGroupIxInfoAsync : IBaseAsyncInterLayerGuidRepository<SoGenericGroupParametersPosIdx>
    {
        public Task LoadList(List<SoGenericGroupParametersPosIdx> items)
        {
            // The task is started before it is returned, and items is written off the calling
            // thread, so it should be read only after awaiting. Records follow structure object
            // order, then each object's parameter order.
            var task = new Task(() =>
                {
                    foreach (StructureObject structureObject in IntLayer.StructureObjects)
                    {
                        foreach (DataBaseBaseObjectParameter dataBaseBaseObjectParameter in structureObject.Parameters)
                        {
                            /// Обрабатывем случай когда параметр - генерик, т.е имет непустой guid в ParameterBaseObjectsGroupGuId
                            if (dataBaseBaseObjectParameter.ParameterBaseObjectsGroupGuId != null)
                            {
                                // For a generic parameter the position is the parameter's index
                                // inside its GenericGroup, not inside the structure object, and
                                // IndexOf yields -1 if the parameter is absent.
                                int posIdx = dataBaseBaseObjectParameter.Parameter.GenericGroup.IndexOf(dataBaseBaseObjectParameter.Parameter);
                                // The key for structure object 12 and parameter 7 is "12-7".
                                // GetModel and GetModelsFromGuIds rebuild this string to find a
                                // match.
                                SoGenericGroupParametersPosIdx positionsIndInfo = new SoGenericGroupParametersPosIdx
                                {
                                    GuId = string.Format("{0}-{1}", structureObject.Id, dataBaseBaseObjectParameter.Parameter.Id),
                                    SoId = structureObject.Id,
                                    ParamId = dataBaseBaseObjectParameter.Parameter.Id,
                                    PossIdx = posIdx,
                                    GroupGuid = dataBaseBaseObjectParameter.ParameterBaseObjectsGroupGuId
                                };
                                items.Add(positionsIndInfo);
                            }
                            else
                            {
                                // A non-generic parameter is positioned by its wrapper's index in
                                // structureObject.Parameters, so the third entry gives 2. Its
                                // GroupGuid is the empty string rather than null.
                                int posIdx = structureObject.Parameters.IndexOf(dataBaseBaseObjectParameter);
                                SoGenericGroupParametersPosIdx positionsIndInfo = new SoGenericGroupParametersPosIdx
                                {
                                    GuId = string.Format("{0}-{1}", structureObject.Id, dataBaseBaseObjectParameter.Parameter.Id),
                                    SoId = structureObject.Id,
                                    ParamId = dataBaseBaseObjectParameter.Parameter.Id,
                                    PossIdx = posIdx,
                                    GroupGuid = string.Empty
                                };
                                items.Add(positionsIndInfo);
                            }
                        }
                    }
                }
            );
            task.Start();

            return task;
        }

        /// <summary>
        /// Matches on the "so-param" GuId ConvertToModel builds.
        /// </summary>
        public Task<SoGenericGroupParametersPosIdx> GetModel(string guId)
        {
            foreach (StructureObject structureObject in IntLayer.StructureObjects)
            {
                foreach (DataBaseBaseObjectParameter dataBaseBaseObjectParameter in structureObject.Parameters)
                {
                    // The key is rebuilt for each parameter and compared by string equality. The
                    // first match is returned, and a null result means no pair matched.
                    if (string.Format("{0}-{1}", structureObject.Id, dataBaseBaseObjectParameter.Parameter.Id) == guId)
                    {
                        return Task.FromResult(ConvertToModel(structureObject, dataBaseBaseObjectParameter));
                    }
                }
            }

            return Task.FromResult<SoGenericGroupParametersPosIdx>(null);
        }

        public Task<List<SoGenericGroupParametersPosIdx>> GetModelsFromGuIds(List<string> guIds)
        {
            List<SoGenericGroupParametersPosIdx> items = new List<SoGenericGroupParametersPosIdx>();
            foreach (StructureObject structureObject in IntLayer.StructureObjects)
            {
                foreach (DataBaseBaseObjectParameter dataBaseBaseObjectParameter in structureObject.Parameters)
                {
                    // Matches are gathered in structure object and parameter order, not in the
                    // order of guIds. The count check runs after every parameter, so an empty
                    // guIds list returns an empty list after the first parameter. The loops stop
                    // as soon as the item count reaches the number of requested keys.
                    if (guIds.Contains(string.Format("{0}-{1}", structureObject.Id, dataBaseBaseObjectParameter.Parameter.Id)))
                    {
                        items.Add(ConvertToModel(structureObject, dataBaseBaseObjectParameter));
                    }

                    ///Earlry exist if we have all ids in items list.
                    if (items.Count == guIds.Count)
                    {
                        return Task.FromResult(items);
                    }
                }
            }

            return Task.FromResult(items);
        }

        public Task<List<SoGenericGroupParametersPosIdx>> GetAllModels()
        {
            List<SoGenericGroupParametersPosIdx> items = new List<SoGenericGroupParametersPosIdx>();
            foreach (StructureObject structureObject in IntLayer.StructureObjects)
            {
                foreach (DataBaseBaseObjectParameter dataBaseBaseObjectParameter in structureObject.Parameters)
                {
                    // Each parameter of each structure object yields one record, whether or not it
                    // is generic.
                    items.Add(ConvertToModel(structureObject, dataBaseBaseObjectParameter));
                }
            }

            return Task.FromResult(items);
        }

        private SoGenericGroupParametersPosIdx ConvertToModel(StructureObject so, DataBaseBaseObjectParameter parameter)
        {
            // A non-null ParameterBaseObjectsGroupGuId marks the parameter as generic and selects
            // the group-relative position. Otherwise the position is relative to so.Parameters.
            if (parameter.ParameterBaseObjectsGroupGuId != null)
            {
                int posIdx = parameter.Parameter.GenericGroup.IndexOf(parameter.Parameter);
                SoGenericGroupParametersPosIdx positionsIndInfo = new SoGenericGroupParametersPosIdx
                {
                    GuId = string.Format("{0}-{1}", so.Id, parameter.Parameter.Id),
                    SoId = so.Id,
                    ParamId = parameter.Parameter.Id,
                    PossIdx = posIdx,
                    GroupGuid = parameter.ParameterBaseObjectsGroupGuId
                };

                return positionsIndInfo;
            }

            else
            {
                int posIdx = so.Parameters.IndexOf(parameter);
                SoGenericGroupParametersPosIdx positionsIndInfo = new SoGenericGroupParametersPosIdx
                {
                    GuId = string.Format("{0}-{1}", so.Id, parameter.Parameter.Id),
                    SoId = so.Id,
                    ParamId = parameter.Parameter.Id,
                    PossIdx = posIdx,
                    GroupGuid = string.Empty
                };

                return positionsIndInfo;
            }
        }
    }
}
