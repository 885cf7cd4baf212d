/*
 * Maps the units in IntLayer.Units to UnitInfo models for the async repository interface. LoadList
 * fills a caller-owned list on a started background task. The id and name lookups scan
 * IntLayer.Units synchronously, convert matches through ConvertToModel and return completed tasks,
 * and a single lookup that finds nothing gives a null result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.DdrLoaderAsync.Interfaces;
using UnitsAndPrefixes = InterLayer.Common.UnitsAndPrefixes;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class UnitInfoAsync : IBaseAsyncInterLayerRepository<UnitInfo>
    {
        public Task LoadList(List<UnitInfo> items)
        {
            // The task is started before it is returned, so items is filled off the calling thread
            // and should be read only once the task has completed.
            var task = new Task(() =>
                {
                    foreach (UnitsAndPrefixes.Unit unit in IntLayer.Units)
                    {
                        items.Add(ConvertToModel(unit));
                    }                
                }
            );
            task.Start();

            return task;
        }

        public Task<UnitInfo> GetModel(int id)
        {
            foreach (UnitsAndPrefixes.Unit unit in IntLayer.Units)
            {
                if (unit.Id == id)
                {
                    return Task.FromResult(ConvertToModel(unit));
                }
            }

            return Task.FromResult<UnitInfo>(null);
        }

        public Task<UnitInfo> GetModelByName(string name)
        {
            foreach (UnitsAndPrefixes.Unit unit in IntLayer.Units)
            {
                // Names are compared with exact, case-sensitive string equality, and the first
                // unit with that name wins.
                if (unit.Name == name)
                {
                    return Task.FromResult(ConvertToModel(unit));
                }
            }

            return Task.FromResult<UnitInfo>(null);
        }

        public Task<List<UnitInfo>> GetModelsFromIds(List<int> ids)
        {
            List<UnitInfo> items = new List<UnitInfo>();
            foreach (UnitsAndPrefixes.Unit unit in IntLayer.Units)
            {
                // Results follow the order of IntLayer.Units. After each unit the count check
                // stops the scan once as many models as ids are held, so an empty ids list returns
                // an empty list after the first unit.
                if (ids.Contains(unit.Id))
                {
                    items.Add(ConvertToModel(unit));
                }

                ///Earlry exist if we have all ids in items list.
                if (items.Count == ids.Count)
                {
                    return Task.FromResult(items);
                }
            }

            return Task.FromResult(items);
        }

        public Task<List<UnitInfo>> GetModelsFromNames(List<string> names)
        {
            List<UnitInfo> items = new List<UnitInfo>();
            foreach (UnitsAndPrefixes.Unit unit in IntLayer.Units)
            {
                // Units are collected in IntLayer.Units order. Two units sharing a requested name
                // are both added, which can end the scan early through the count check while other
                // requested names are still unmatched. For names A and B with units A, A, B, the
                // result is A, A.
                if (names.Contains(unit.Name))
                {
                    items.Add(ConvertToModel(unit));
                }

                ///Early exit if we have all names in items list.
                if (items.Count == names.Count)
                {
                    return Task.FromResult(items);
                }
            }

            return Task.FromResult(items);
        }

        public Task<List<UnitInfo>> GetAllModels()
        {
            List<UnitInfo> items = new List<UnitInfo>();
            foreach (UnitsAndPrefixes.Unit unit in IntLayer.Units)
            {
                items.Add(ConvertToModel(unit));
            }

            return Task.FromResult(items);
        }

        private UnitInfo ConvertToModel(UnitsAndPrefixes.Unit unit)
        {
            // An empty CodedValue becomes null, so callers see null for both a missing and an
            // empty code. Name and DisplayValue are copied as they are.
            UnitInfo retVal = new UnitInfo
            {
                Id = unit.Id,
                Name = unit.Name,
                CodedValue = string.IsNullOrEmpty(unit.CodedValue) ? null : unit.CodedValue,
                DisplayValue = unit.DisplayValue
            };

            return retVal;
        }
    }
}
