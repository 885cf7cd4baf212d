/*
 * Serves InstrumentVariantInfo models built from the profiles in
 * IntLayer.IntLayer.InstrumentProfiles, with each profile's Id, name, ProfileCode and regions. Ids
 * here are profile Ids, so the VariantIds on an InstrumentInfo can be passed straight to
 * GetModelsFromIds. LoadList fills a given list on a started task. Every other method scans the
 * profiles synchronously and wraps its answer with Task.FromResult.
 */
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using IntLayer = InterLayer.InterLayer;
using Ion.Sdk.Ddr.Models.InstrumentModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Instrument
{
    public class InstrumentVariantInfoAsync : IBaseAsyncInterLayerRepository<InstrumentVariantInfo>
    {
        public Task LoadList(List<InstrumentVariantInfo> items)
        {
            // The task stays cold until Start below, and the adds happen on that task, so await
            // the returned task before using items.
            Task result = new Task(() => {
                foreach (var profile in IntLayer.IntLayer.InstrumentProfiles)
                {
                    items.Add(ConvertToModel(profile));
                }
            });


            result.Start();
            return result;
        }

        public Task<InstrumentVariantInfo> GetModel(int id)
        {
            foreach (Instruments.InstrumentProfile profile in IntLayer.IntLayer.InstrumentProfiles)
            {
                if (profile.Id == id)
                {
                    return Task.FromResult(ConvertToModel(profile));
                }
            }
            // Gives a null result, not an exception, when no profile has this Id.
            return Task.FromResult((InstrumentVariantInfo)null);
        }

        public Task<InstrumentVariantInfo> GetModelByName(string name)
        {
            foreach (Instruments.InstrumentProfile profile in IntLayer.IntLayer.InstrumentProfiles)
            {
                // The match is exact and case-sensitive, and with duplicate names only the first
                // profile is returned.
                if (profile.Name == name)
                {
                    return Task.FromResult(ConvertToModel(profile));
                }
            }
            return Task.FromResult((InstrumentVariantInfo)null);
        }

        public Task<List<InstrumentVariantInfo>> GetModelsFromIds(List<int> ids)
        {
            List<InstrumentVariantInfo> models = new List<InstrumentVariantInfo>();
            foreach (Instruments.InstrumentProfile profile in IntLayer.IntLayer.InstrumentProfiles)
            {
                if (ids.Contains(profile.Id))
                {
                    models.Add(ConvertToModel(profile));
                }

                // Returning once the count equals ids.Count skips the rest of the scan. The test
                // follows the add, so an empty ids list ends on the first profile. If ids repeats
                // a value, each profile is still added at most once, so the count may stay short
                // and the loop then runs to the end.
                if (models.Count == ids.Count)
                {
                    return Task.FromResult(models);
                }
            }

            return Task.FromResult(models);
        }

        public Task<List<InstrumentVariantInfo>> GetModelsFromNames(List<string> names)
        {
            List<InstrumentVariantInfo> models = new List<InstrumentVariantInfo>();
            foreach (Instruments.InstrumentProfile profile in IntLayer.IntLayer.InstrumentProfiles)
            {
                if (names.Contains(profile.Name))
                {
                    models.Add(ConvertToModel(profile));
                }

                // The names list gets the same early exit.
                if (models.Count == names.Count)
                {
                    return Task.FromResult(models);
                }

            }

            return Task.FromResult(models);
        }

        public Task<List<InstrumentVariantInfo>> GetAllModels()
        {
            List<InstrumentVariantInfo> models = new List<InstrumentVariantInfo>();
            foreach (Instruments.InstrumentProfile profile in IntLayer.IntLayer.InstrumentProfiles)
            {
                models.Add(ConvertToModel(profile));
            }

            return Task.FromResult(models);
        }

        private InstrumentVariantInfo ConvertToModel(Instruments.InstrumentProfile intLayerInstrumentProfile)
        {
            InstrumentVariantInfo infoModel = new InstrumentVariantInfo();
            infoModel.Id = intLayerInstrumentProfile.Id;
            infoModel.Name = intLayerInstrumentProfile.Name;
            // ProfileCode is exposed under the model's Code.
            infoModel.Code = intLayerInstrumentProfile.ProfileCode;
            infoModel.IsObsolete = intLayerInstrumentProfile.IsObsolete;
            infoModel.InRegions.AddRange(intLayerInstrumentProfile.InRegions.ConvertToSimpleRegions());
            return infoModel;
        }
    }
}
