/*
 * Caches data definition models in concurrent dictionaries keyed first by the type argument T, so
 * one Model object can sit under several type keys. Lookups never load anything. They return null,
 * an empty list, or a split into cached results and missing keys, which a caller loads and stores
 * back. Flags mark a type whose complete set was stored. Stopwatches from StartDiagnostic are
 * stopped and summed per type into Diagnostic or TranDiagnostic.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;

namespace Ion.Sdk.Ddr.Models.Base
{
    /// <summary>
    /// In-memory cache of data definition models, kept per model type: by id, by guid, children by
    /// parent id, translations by (id, language) and attribute translations by (parent, id, language).
    /// Also sums up the time spent per type.
    /// </summary>
    public class AsyncDataHolder
    {
        /// <summary>
        /// Type to (id to model); filled only with models that implement IBaseModel.
        /// </summary>
        private readonly ConcurrentDictionary<Type, ConcurrentDictionary<int, Model>> _idModels = new ConcurrentDictionary<Type, ConcurrentDictionary<int, Model>>();
        /// <summary>
        /// Type to (guid to model); null guids are never stored.
        /// </summary>
        private readonly ConcurrentDictionary<Type, ConcurrentDictionary<string, Model>> _guIdModels = new ConcurrentDictionary<Type, ConcurrentDictionary<string, Model>>();
        /// <summary>
        /// Type to (parent id to a private copy of the children list).
        /// </summary>
        private readonly ConcurrentDictionary<Type, ConcurrentDictionary<int, List<Model>>> _children = new ConcurrentDictionary<Type, ConcurrentDictionary<int, List<Model>>>();
        /// <summary>
        /// Set by StoreAllIdModels; a type without an entry counts as not fully cached.
        /// </summary>
        private readonly ConcurrentDictionary<Type, bool> _allIdCached = new ConcurrentDictionary<Type, bool>();
        private readonly ConcurrentDictionary<Type, bool> _allGuIdCached = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Child regions per master region id, not split by type.
        /// </summary>
        private readonly ConcurrentDictionary<int, List<RegionInfo>> _childRegions = new ConcurrentDictionary<int, List<RegionInfo>>();
        /// <summary>
        /// Key is (type, id, language); Tuple.Create keys compare by value, so a new tuple with
        /// equal parts finds the entry.
        /// </summary>
        private readonly ConcurrentDictionary<Tuple<Type, int, int>, TranslationModel> _translations = new ConcurrentDictionary<Tuple<Type, int, int>, TranslationModel>();
        /// <summary>
        /// Key is (type, parent id, id, language).
        /// </summary>
        private readonly ConcurrentDictionary<Tuple<Type, int, int, int>, TranslationModel> _attributeTranslations = new ConcurrentDictionary<Tuple<Type, int, int, int>, TranslationModel>();

        /// <summary>
        /// Total elapsed time per type for model lookups, summed across calls.
        /// </summary>
        public ConcurrentDictionary<Type, TimeSpan> Diagnostic { get; } = new ConcurrentDictionary<Type, TimeSpan>();

        public ConcurrentDictionary<Type, TimeSpan> TranDiagnostic { get; } = new ConcurrentDictionary<Type, TimeSpan>();

        #region Diagnostic

        public Stopwatch StartDiagnostic()
        {
            return Stopwatch.StartNew();
        }

        public void EndDiagnostic<T>(Stopwatch stopwatch)
        {
            AddTime(Diagnostic, typeof(T), stopwatch);
        }

        public void EndGuidDiagnostic<T>(Stopwatch stopwatch)
        {
            // Guid lookups add to the same Diagnostic table as id lookups.
            AddTime(Diagnostic, typeof(T), stopwatch);
        }

        public void EndTranDiagnostic<T>(Stopwatch stopwatch)
        {
            AddTime(TranDiagnostic, typeof(T), stopwatch);
        }

        private static void AddTime(ConcurrentDictionary<Type, TimeSpan> table, Type type, Stopwatch stopwatch)
        {
            // Stopping first freezes Elapsed, so both AddOrUpdate branches use the same final
            // value; e.g. 2 ms and then 3 ms for one type give 5 ms.
            stopwatch.Stop();
            table.AddOrUpdate(type, stopwatch.Elapsed, (key, old) => old + stopwatch.Elapsed);
        }

        #endregion

        #region Id models

        public Task<Model> GetIdModel<T>(int id)
        {
            Model model = null;
            if (_idModels.TryGetValue(typeof(T), out var models))
            {
                // A missing type or id leaves model null, so the task holds null.
                models.TryGetValue(id, out model);
            }
            return Task.FromResult(model);
        }

        /// <summary>
        /// Cached models in the order of ids, and the ids not in the cache.
        /// </summary>
        public Task<(List<Model> cachedResults, List<int> missingIds)> GetIdModels<T>(List<int> ids)
        {
            var cached = new List<Model>();
            var missing = new List<int>();
            // A type never stored leaves models null, which sends every id to missing.
            _idModels.TryGetValue(typeof(T), out var models);
            // For ids [3, 7] with only 7 cached, cachedResults is [model 7] and missingIds is [3];
            // a repeated id is reported once per occurrence.
            foreach (var id in ids)
            {
                if (models != null && models.TryGetValue(id, out var model))
                {
                    cached.Add(model);
                }
                else
                {
                    missing.Add(id);
                }
            }
            return Task.FromResult((cached, missing));
        }

        public void StoreIdModel<T>(Model model)
        {
            // Models that are not IBaseModel are skipped; an existing entry with the same id is
            // replaced.
            if (model is IBaseModel baseModel)
            {
                _idModels.GetOrAdd(typeof(T), t => new ConcurrentDictionary<int, Model>())[baseModel.Id] = model;
            }
        }

        public void StoreIdModels<T>(IEnumerable<Model> models)
        {
            foreach (var model in models)
            {
                StoreIdModel<T>(model);
            }
        }

        /// <summary>
        /// Stores the complete set of T; AreAllModelsCached&lt;T&gt; is true afterwards.
        /// </summary>
        public void StoreAllIdModels<T>(List<T> models) where T : Model
        {
            StoreIdModels<T>(models);
            // The flag is set even for an empty list and stays set; no member of this class clears
            // it.
            _allIdCached[typeof(T)] = true;
        }

        public bool AreAllModelsCached<T>()
        {
            return _allIdCached.TryGetValue(typeof(T), out var all) && all;
        }

        public Task<List<Model>> GetAllIdModels<T>()
        {
            // Sorted by id ascending, e.g. ids 5, 2, 9 come back as 2, 5, 9; a type never stored
            // gives an empty list.
            var result = _idModels.TryGetValue(typeof(T), out var models)
                ? models.OrderBy(a => a.Key).Select(a => a.Value).ToList()
                : new List<Model>();
            return Task.FromResult(result);
        }

        public Model GetModelByName<T>(string name)
        {
            if (_idModels.TryGetValue(typeof(T), out var models))
            {
                // Linear scan with case-sensitive == on Name; the cast holds because StoreIdModel
                // only stores IBaseModel models. If several share a name, which one comes back
                // depends on dictionary order.
                return models.Values.FirstOrDefault(a => ((IBaseModel)a).Name == name);
            }
            return null;
        }

        /// <summary>
        /// Unlike the other batch getters, this one is synchronous.
        /// </summary>
        public (List<Model> cachedResults, List<string> missingNames) GetModelsByName<T>(string[] names)
        {
            var cached = new List<Model>();
            var missing = new List<string>();
            foreach (var name in names)
            {
                var model = GetModelByName<T>(name);
                if (model != null)
                {
                    cached.Add(model);
                }
                else
                {
                    missing.Add(name);
                }
            }
            return (cached, missing);
        }

        #endregion

        #region Guid models

        public Task<Model> GetGuIdModel<T>(string guId)
        {
            Model model = null;
            // A null guid returns null without a lookup, since a ConcurrentDictionary key cannot
            // be null.
            if (guId != null && _guIdModels.TryGetValue(typeof(T), out var models))
            {
                models.TryGetValue(guId, out model);
            }
            return Task.FromResult(model);
        }

        public Task<(List<Model> cachedResults, List<string> missingIds)> GetGuIdModels<T>(List<string> guIds)
        {
            var cached = new List<Model>();
            var missing = new List<string>();
            _guIdModels.TryGetValue(typeof(T), out var models);
            foreach (var guId in guIds)
            {
                if (models != null && guId != null && models.TryGetValue(guId, out var model))
                {
                    cached.Add(model);
                }
                else
                {
                    // A null guid lands here too, so missingIds can contain null.
                    missing.Add(guId);
                }
            }
            return Task.FromResult((cached, missing));
        }

        public void StoreGuIdModel<T>(Model model)
        {
            // Models that are not IGuIdModel and models with a null guid are skipped.
            if (model is IGuIdModel guIdModel && guIdModel.GuId != null)
            {
                _guIdModels.GetOrAdd(typeof(T), t => new ConcurrentDictionary<string, Model>())[guIdModel.GuId] = model;
            }
        }

        public void StoreGuIdModels<T>(IEnumerable<Model> models)
        {
            foreach (var model in models)
            {
                StoreGuIdModel<T>(model);
            }
        }

        public void StoreAllGuIdModels<T>(List<T> models) where T : Model
        {
            StoreGuIdModels<T>(models);
            _allGuIdCached[typeof(T)] = true;
        }

        public bool AreAllGuIdModelsCached<T>()
        {
            return _allGuIdCached.TryGetValue(typeof(T), out var all) && all;
        }

        public Task<List<Model>> GetAllGuIdModels<T>()
        {
            var result = _guIdModels.TryGetValue(typeof(T), out var models)
                ? models.OrderBy(a => a.Key, StringComparer.Ordinal).Select(a => a.Value).ToList()
                : new List<Model>();
            return Task.FromResult(result);
        }

        #endregion

        #region Children

        /// <summary>
        /// Children of parentId, or null when none are cached for it.
        /// </summary>
        public Task<List<Model>> GetChildModels<T>(int parentId)
        {
            // Null, not an empty list, means the parent was never stored; a stored empty list
            // comes back empty, so callers can tell the two apart.
            List<Model> result = null;
            if (_children.TryGetValue(typeof(T), out var parents) && parents.TryGetValue(parentId, out var list))
            {
                // Returns a copy, so callers cannot change the cached list.
                result = list.ToList();
            }
            return Task.FromResult(result);
        }

        public void StoreIdModelChildren<T>(int parentId, List<Model> children)
        {
            // The given list is copied in and replaces any earlier children of this parent.
            _children.GetOrAdd(typeof(T), t => new ConcurrentDictionary<int, List<Model>>())[parentId] = children.ToList();
        }

        public Task<List<RegionInfo>> GetChildRegions(int masterRegionId)
        {
            _childRegions.TryGetValue(masterRegionId, out var list);
            // Null when the master region was never stored, otherwise a copy.
            return Task.FromResult(list?.ToList());
        }

        public void StoreChildRegions(int masterRegionId, List<RegionInfo> regions)
        {
            _childRegions[masterRegionId] = regions.ToList();
        }

        #endregion

        #region Translations

        public Task<TranslationModel> GetTranslationModels<TTran>(int id, int langId)
        {
            _translations.TryGetValue(Tuple.Create(typeof(TTran), id, langId), out var model);
            return Task.FromResult(model);
        }

        public void StoreTranslationModel<T>(TranslationModel model)
        {
            // A null model is ignored. Otherwise the key comes from the model's own Id and LangId,
            // so these must equal the id and langId that GetTranslationModels is later given.
            if (model != null)
            {
                _translations[Tuple.Create(typeof(T), model.Id, model.LangId)] = model;
            }
        }

        public Task<TranslationModel> GetTranslationModelAttribute<TTran>(int parentId, int id, int langId)
        {
            _attributeTranslations.TryGetValue(Tuple.Create(typeof(TTran), parentId, id, langId), out var model);
            return Task.FromResult(model);
        }

        public void StoreTranslationModelAttribute<T>(int parentId, TranslationModel model)
        {
            if (model != null)
            {
                // Same as StoreTranslationModel, with parentId added to the key.
                _attributeTranslations[Tuple.Create(typeof(T), parentId, model.Id, model.LangId)] = model;
            }
        }

        #endregion
    }
}
