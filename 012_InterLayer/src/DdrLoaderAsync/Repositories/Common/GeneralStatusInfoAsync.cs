/*
 * Exposes each member of GeneralStatusEnum as a GeneralStatusInfo model through the repository
 * interface. Each public method walks Enum.GetValues and filters by id or name. Matching members
 * pass through ConvertToModel, the one place an enum value becomes a model. LoadList alone works
 * on a started task and appends to a list the caller owns; the other methods finish synchronously
 * and return already completed tasks.
 */
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using GeneralStatusEnum = Ion.Sdk.Ddr.Models.Base.Model.GeneralStatusEnum;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    // Summary:
    //    This class contains implementation of IBaseAsyncInterLayerRepository interface
    //    methods for GeneralStatusInfo.
    public class GeneralStatusInfoAsync : IBaseAsyncInterLayerRepository<GeneralStatusInfo>
    {

        /// <summary>
        /// Appends one model per enum member to items without clearing it, so entries already
        /// present stay and a second call adds them again. The loop may still be running when this
        /// returns, so the caller must await the task before reading items.
        /// </summary>
        public Task LoadList(List<GeneralStatusInfo> items)
        {
            Task tsk = new Task(() =>
            {
                foreach (GeneralStatusEnum genStatus in System.Enum.GetValues(typeof(GeneralStatusEnum)))
                {
                    items.Add(ConvertToModel(genStatus));
                }

            });

            tsk.Start();
            return tsk;
        }

        public Task<GeneralStatusInfo> GetModel(int id)
        {
            foreach (GeneralStatusEnum genStatus in System.Enum.GetValues(typeof(GeneralStatusEnum)))
            {
                if ((int)genStatus == id)
                    return Task.FromResult(ConvertToModel(genStatus));
            }

            // No member has this numeric value, so the task completes with null rather than
            // faulting.
            return Task.FromResult((GeneralStatusInfo)null);
        }

        public Task<GeneralStatusInfo> GetModelByName(string name)
        {
            foreach (GeneralStatusEnum genStatus in System.Enum.GetValues(typeof(GeneralStatusEnum)))
            {
                if (genStatus.ToString() == name)
                    return Task.FromResult(ConvertToModel(genStatus));
            }

            return Task.FromResult((GeneralStatusInfo)null);
        }

        public Task<List<GeneralStatusInfo>> GetModelsFromIds(List<int> ids)
        {
            List<GeneralStatusInfo> generalStatuses = new List<GeneralStatusInfo>();
            // Results follow Enum.GetValues order, which is sorted by value, not the order of ids.
            foreach (GeneralStatusEnum genStatus in System.Enum.GetValues(typeof(GeneralStatusEnum)))
            {
                if (ids.Contains((int)genStatus))
                    generalStatuses.Add(ConvertToModel(genStatus));
                // Stops once the number of models equals the number of requested ids. An empty ids
                // list breaks on the first pass with an empty result. If ids is [1, 999] and 999
                // is no member's value, the count stays at 1 and every member is scanned.
                if (generalStatuses.Count == ids.Count)
                    break;
            }

            return Task.FromResult(generalStatuses);
        }

        public Task<List<GeneralStatusInfo>> GetModelsFromNames(List<string> names)
        {
            List<GeneralStatusInfo> generalStatuses = new List<GeneralStatusInfo>();
            foreach (GeneralStatusEnum genStatus in System.Enum.GetValues(typeof(GeneralStatusEnum)))
            {
                if (names.Contains(genStatus.ToString()))
                    generalStatuses.Add(ConvertToModel(genStatus));
                if (generalStatuses.Count == names.Count)
                    break;

            }

            return Task.FromResult(generalStatuses);
        }

        public Task<List<GeneralStatusInfo>> GetAllModels()
        {
            List<GeneralStatusInfo> generalStatuses = new List<GeneralStatusInfo>();
            foreach (GeneralStatusEnum genStatus in System.Enum.GetValues(typeof(GeneralStatusEnum)))
            {
                generalStatuses.Add(ConvertToModel(genStatus));
            }

            return Task.FromResult(generalStatuses);
        }

        private GeneralStatusInfo ConvertToModel(GeneralStatusEnum genStatus)
        {
            // Id and GenStatus both carry the member's integer value. Name carries its identifier
            // text, which GetModelByName and GetModelsFromNames compare against with
            // case-sensitive equality.
            GeneralStatusInfo generalStatus = new GeneralStatusInfo
            {
                Id = (int)genStatus,
                Name = genStatus.ToString(),
                GenStatus = (int)genStatus
            };

            return generalStatus;
        }
    }
}
