/*
 * Exposes the shared instrument collection as InstrumentInfo models through lookups by Id, by
 * name, by sets of Ids or names, and in bulk. Every lookup is a linear scan of
 * IntLayer.IntLayer.Instruments that converts matches through ConvertToModel. Only LoadList runs
 * on a started task; the others finish on the caller's thread and return completed tasks. Each
 * model lists its instrument's profile Ids as VariantIds, the same Ids that
 * InstrumentVariantInfoAsync looks up.
 */
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using IntLayer = InterLayer.InterLayer;
using InterLayer.Instruments;
using Ion.Sdk.Ddr.Models.InstrumentModels;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Instrument
{
    public class InstrumentInfoAsync : IBaseAsyncInterLayerRepository<InstrumentInfo>
    {
        public Task LoadList(List<InstrumentInfo> items)
        {
            // The task is started below on the current task scheduler, and the caller's list is
            // filled from that task, so read it only after awaiting.
            Task result = new Task(() => {
                foreach (global::InterLayer.Instruments.Instrument instrument in IntLayer.IntLayer.Instruments)
                {
                    items.Add(ConvertToModel(instrument));
                }
            });
            result.Start();
            return result;
        }

        public Task<InstrumentInfo> GetModel(int id)
        {
            foreach (Instruments.Instrument instrument in IntLayer.IntLayer.Instruments)
            {
                if (instrument.Id == id)
                {
                    return Task.FromResult(ConvertToModel(instrument));
                }
            }
            // A missing Id gives a completed task whose result is null rather than a faulted task.
            return Task.FromResult((InstrumentInfo)null);
        }

        public Task<InstrumentInfo> GetModelByName(string name)
        {
            foreach (Instruments.Instrument instrument in IntLayer.IntLayer.Instruments)
            {
                // Names are compared with ordinal, case-sensitive string equality, and the first
                // match wins.
                if (instrument.Name == name)
                {
                    return Task.FromResult(ConvertToModel(instrument));
                }
            }
            return Task.FromResult((InstrumentInfo)null);
        }

        public Task<List<InstrumentInfo>> GetModelsFromIds(List<int> ids)
        {

            List<InstrumentInfo> models = new List<InstrumentInfo>();
            foreach (global::InterLayer.Instruments.Instrument instrument in IntLayer.IntLayer.Instruments)
            {
                if (ids.Contains(instrument.Id))
                {
                    models.Add(ConvertToModel(instrument));
                }

                // The scan stops once as many models were collected as Ids were asked for, so ids
                // [3, 7] ends on finding the second. An empty ids list returns an empty result
                // after the first instrument. Repeated Ids can keep the count short, and then the
                // whole collection is read.
                if (models.Count == ids.Count)
                {
                    return Task.FromResult(models);
                }

            }

            return Task.FromResult(models);
        }

        public Task<List<InstrumentInfo>> GetModelsFromNames(List<string> names)
        {
            List<InstrumentInfo> models = new List<InstrumentInfo>();
            foreach (global::InterLayer.Instruments.Instrument instrument in IntLayer.IntLayer.Instruments)
            {
                if (names.Contains(instrument.Name))
                {
                    models.Add(ConvertToModel(instrument));
                }

                // The same early exit as in GetModelsFromIds, here counted against names.
                if (models.Count == names.Count)
                {
                    return Task.FromResult(models);
                }

            }

            return Task.FromResult(models);
        }

        public Task<List<InstrumentInfo>> GetAllModels()
        {
            List<InstrumentInfo> models = new List<InstrumentInfo>();
            foreach (Instruments.Instrument instrument in IntLayer.IntLayer.Instruments)
            {
                models.Add(ConvertToModel(instrument));
            }

            return Task.FromResult(models);
        }



        private InstrumentInfo ConvertToModel(Instruments.Instrument inst)
        {
            InstrumentInfo infoModel = new InstrumentInfo();
            infoModel.Id = inst.Id;
            infoModel.Name = inst.Name;
            infoModel.IsObsolete = inst.IsObsolete;
            // Null profile entries are dropped before their Ids are taken.
            infoModel.VariantIds.AddRange(inst.Profiles.Where(e => e != null).Select(a => a.Id));
            infoModel.InRegions.AddRange(inst.InRegions.ConvertToSimpleRegions());

            return infoModel;
        }
    }
}
