/*
 * Serves the display formulas in IntLayer.Formulas as FormulaInfo models through the async
 * repository interface. Every method converts a formula with ConvertToModel, which pulls in the
 * formula's script text, so each returned model carries its full content. LoadList fills a list
 * the caller supplies on a task it starts. The id and name lookups scan synchronously and return
 * completed tasks. When nothing matches they return null or an empty list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.Common;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.BaseClasses.Formulas;
using Task = System.Threading.Tasks.Task;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class FormulaInfoAsync : IBaseAsyncInterLayerRepository<FormulaInfo>
    {
        public Task LoadList(List<FormulaInfo> items)
        {
            // Explicitly started, so the returned task is already running; the caller should await
            // it before reading items, to which converted formulas are appended.
            Task listTask = new Task(() =>
                                            {
                                                // The script text is fetched once for each formula
                                                // here, so loading the whole list costs one
                                                // GetFormulaFileContent call per formula.
                                                foreach(DataDisplayFormula displayFormula in IntLayer.Formulas)
                                                {
                                                    items.Add(ConvertToModel(displayFormula));
                                                }
                                            });
            listTask.Start();
            return listTask;
        }

        public Task<FormulaInfo> GetModel(int id)
        {
            foreach (DataDisplayFormula displayFormula in IntLayer.Formulas)
            {
                // Only the first formula with this id is converted, so GetFormulaFileContent runs
                // for that one formula alone.
                if (displayFormula.Id == id)
                {
                    return Task.FromResult(ConvertToModel(displayFormula));
                }
            }

            return Task.FromResult<FormulaInfo>(null);
        }

        public Task<FormulaInfo> GetModelByName(string name)
        {
            foreach (DataDisplayFormula displayFormula in IntLayer.Formulas)
            {
                // Matching uses the string == operator, which is ordinal and case-sensitive.
                if (displayFormula.Name == name)
                {
                    return Task.FromResult(ConvertToModel(displayFormula));
                }
            }

            return Task.FromResult<FormulaInfo>(null);
        }

        public Task<List<FormulaInfo>> GetModelsFromIds(List<int> ids)
        {
            List<FormulaInfo> result = new List<FormulaInfo>();
            foreach (DataDisplayFormula displayFormula in IntLayer.Formulas)
            {
                if (ids.Contains(displayFormula.Id))
                {
                    result.Add(ConvertToModel(displayFormula));
                }
                // The scan ends once result.Count reaches ids.Count. With ids [10, 20] over
                // formulas 5, 10, 20, 30 it returns after 20 and formula 30 is never read. An
                // empty ids list returns empty on the first iteration.
                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<FormulaInfo>> GetModelsFromNames(List<string> names)
        {
            List<FormulaInfo> result = new List<FormulaInfo>();
            foreach (DataDisplayFormula displayFormula in IntLayer.Formulas)
            {
                // List.Contains compares names with the default string equality, so differences in
                // case are not matched.
                if (names.Contains(displayFormula.Name))
                {
                    result.Add(ConvertToModel(displayFormula));
                }
                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<FormulaInfo>> GetAllModels()
        {
            List<FormulaInfo> result = new List<FormulaInfo>();
            foreach (DataDisplayFormula displayFormula in IntLayer.Formulas)
            {
                result.Add(ConvertToModel(displayFormula));
            }
            return Task.FromResult(result);
        }

        private FormulaInfo ConvertToModel(DataDisplayFormula formula)
        {
            FormulaInfo result = new FormulaInfo
                                     {
                                             Id = formula.Id,
                                             Name = formula.Name,
                                             Script = formula.GetFormulaFileContent(),
                                             IsObsolete = formula.IsObsolete
                                     };
            return result;
        }

    }
}
