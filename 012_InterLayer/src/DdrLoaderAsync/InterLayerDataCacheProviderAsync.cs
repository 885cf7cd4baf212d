/*
 * Serves model lookups through a shared cache in front of the InterLayer services. Each lookup
 * first asks the AsyncDataHolder, and on a miss fetches from the service that
 * InterLayerDataInstance returns for the type. It stores what comes back and, for most lookups,
 * reads the answer again from the holder, so callers get what the cache holds. A stopwatch from
 * StartDiagnostic is closed by the matching End*Diagnostic call on most return paths. Failures are
 * rethrown as AsyncCacheLoadException with the original as the inner exception, except in
 * GetAllGuIdModels, which has no catch.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Exceptions;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;
using Model = Ion.Sdk.Ddr.Models.Base.Model;

namespace InterLayer.DdrLoaderAsync
{
  /// <summary>
  /// Cache-first provider for id, name, guid, child, translation and region lookups, each method
  /// following the check, fetch, store and re-read pattern.
  /// </summary>
  public class InterLayerDataCacheProviderAsync : Ion.Sdk.Ddr.DataProviderAsync
  {
    /// <summary>
    /// Holds every cached model and the timing maps for this instance; all methods read and write
    /// through it.
    /// </summary>
    private readonly AsyncDataHolder _asyncDataHolder = new AsyncDataHolder();

    /// <summary>
    /// Shared instance, so callers that use it share one AsyncDataHolder and one cache.
    /// </summary>
    public static readonly InterLayerDataCacheProviderAsync Instance = new InterLayerDataCacheProviderAsync();

    /// <summary>
    /// Returns the model with this id, or null when neither the cache nor the service has it.
    /// </summary>
    public override async Task<T> GetModel<T>(int id) 
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        var searchRes = await _asyncDataHolder.GetIdModel<T>(id);

        if (searchRes.IsNull()) 
        {
          // Cache miss: only then is the id service called.
          var model = await InterLayerDataInstance.Instance.GetServiceForModel<T>().GetModel(id);

          if (model != null)
          {
            _asyncDataHolder.StoreIdModel<T>(model);
            // Reads the entry back after storing it, so the returned object is the one the holder
            // keeps, not the service's object.
            searchRes = await _asyncDataHolder.GetIdModel<T>(id);
          }

        
          // Still missing after the fetch means the id is unknown, and the caller gets null.
          if (searchRes.IsNull())
          {
              return null;
          }
        }

        _asyncDataHolder.EndDiagnostic<T>(stopWatch);
        return (T)(object)searchRes;
      }

      catch (Exception ex)
      {
        // The inner exception keeps the real cause; callers only see AsyncCacheLoadException.
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Uses existing getter for missing ids. No surprises there.
    /// </summary>
    public override async Task<List<T>> GetModelsFromIds<T>(List<int> ids)
    {
      // An empty id list returns at once, without timing and without calling the holder or the
      // service.
      if (ids.Count == 0)
      {
        return new List<T>();
      }
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        var idRes = await _asyncDataHolder.GetIdModels<T>(ids);

        // The cache is used only when every requested id is present, not for a partial match.
        if (idRes.missingIds.Count == 0 && idRes.cachedResults != null)
        {
          var tRes = idRes.cachedResults.Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<T>(stopWatch);
          return tRes;
        }

        // Only the missing ids are fetched; for ids [1,2,3] with 1 and 3 cached, the service gets
        // [2].
        var newResults = await InterLayerDataInstance.Instance.GetServiceForModel<T>().GetModelsFromIds(idRes.missingIds);
        _asyncDataHolder.StoreIdModels<T>(newResults);

        // Queries the full id list again so the result comes from the cache in one piece.
        idRes = await _asyncDataHolder.GetIdModels<T>(ids);
        if (idRes.missingIds.Count == 0 && idRes.cachedResults != null)
        {
          var tRes = idRes.cachedResults.Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<T>(stopWatch);
          return tRes;
        }

        _asyncDataHolder.EndDiagnostic<T>(stopWatch);
        // All or nothing: if any id is still missing after the fetch, the caller gets an empty
        // list rather than the partial set.
        return new List<T>();
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Looks up one model by name through the holder's synchronous name lookup, falling back to the
    /// service.
    /// </summary>
    public override async Task<T> GetModelByName<T>(string name)
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        var searchRes = _asyncDataHolder.GetModelByName<T>(name);

        if (searchRes.IsNull())
        {
          var searchModel = await InterLayerDataInstance.Instance.GetServiceForModel<T>().GetModelByName(name);
          if (!searchModel.IsNull())
          {
            // The fetched model is stored with StoreIdModel, so the name re-read below finds it
            // only if the holder can find an id-stored model by name.
            _asyncDataHolder.StoreIdModel<T>(searchModel);
            searchRes = _asyncDataHolder.GetModelByName<T>(name);
          }
        }

        _asyncDataHolder.EndDiagnostic<T>(stopWatch);

        // When the model was not found, searchRes is still null and is cast and returned as the
        // result.
        return (T)(object)searchRes;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    public override async Task<List<T>> GetModelsByName<T>(params string[] names)
    {
      // Runs before the try, so an empty array returns an empty list, and a null array fails with
      // an exception that is not wrapped.
      if (!names.Any())
      {
        return new List<T>();
      }
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        var idRes = _asyncDataHolder.GetModelsByName<T>(names);

        if (idRes.missingNames.Count == 0 && idRes.cachedResults != null)
        {
          var tRes = idRes.cachedResults.Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<T>(stopWatch);
          return tRes;
        }

        // Only the names the cache could not resolve go to the service.
        var newResults = await InterLayerDataInstance.Instance.GetServiceForModel<T>().GetModelsFromNames(idRes.missingNames);
        _asyncDataHolder.StoreIdModels<T>(newResults);

        idRes = _asyncDataHolder.GetModelsByName<T>(names);
        if (idRes.missingNames.Count == 0 && idRes.cachedResults != null)
        {
          var tRes = idRes.cachedResults.Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<T>(stopWatch);
          return tRes;
        }

        _asyncDataHolder.EndDiagnostic<T>(stopWatch);
        // As with ids, any name still unresolved yields an empty list, not a partial result.
        return new List<T>();
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Returns every model of a type, served from the cache only after a full set has been stored.
    /// </summary>
    public override async Task<List<T>> GetAllModels<T>()
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        if (_asyncDataHolder.AreAllModelsCached<T>())
        {
          var tRes = (await _asyncDataHolder.GetAllIdModels<T>()).Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<T>(stopWatch);
          return tRes;
        }
        var newResults = await InterLayerDataInstance.Instance.GetServiceForModel<T>().GetAllModels();
        // Records the complete set so that AreAllModelsCached can pass on the next call.
        _asyncDataHolder.StoreAllIdModels(newResults);
        _asyncDataHolder.EndDiagnostic<T>(stopWatch);
        // Returns the service's list directly, not a re-read from the cache.
        return newResults;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Guid variant of GetModel: same flow, but it uses the guid service, the guid store and the
    /// guid timing.
    /// </summary>
    public override async Task<T> GetModel<T>(string guId)
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        var searchRes = await _asyncDataHolder.GetGuIdModel<T>(guId);

        if (searchRes.IsNull())
        {
          var model = await InterLayerDataInstance.Instance.GetServiceForGuidModel<T>().GetGuidModel(guId);

          if (model != null)
          {
            _asyncDataHolder.StoreGuIdModel<T>(model);
            searchRes = await _asyncDataHolder.GetGuIdModel<T>(guId);
          }

          if (searchRes.IsNull())
          {
              return null;
          }
        }

        _asyncDataHolder.EndGuidDiagnostic<T>(stopWatch);
        return (T)(object)searchRes;
      }

      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Guid variant of GetModelsFromIds with the same all-or-nothing result.
    /// </summary>
    public override async Task<List<T>> GetModelsFromGuIds<T>(List<string> guIds)
    {
      if (guIds.Count == 0)
      {
        return new List<T>();
      }
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        var idRes = await _asyncDataHolder.GetGuIdModels<T>(guIds);

        if (idRes.missingIds.Count == 0 && idRes.cachedResults != null)
        {
          var tRes = idRes.cachedResults.Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndGuidDiagnostic<T>(stopWatch);
          return tRes;
        }

        var newResults = await InterLayerDataInstance.Instance.GetServiceForGuidModel<T>().GetModelsFromGuIds(idRes.missingIds);
        _asyncDataHolder.StoreGuIdModels<T>(newResults);

        idRes = await _asyncDataHolder.GetGuIdModels<T>(guIds);
        if (idRes.missingIds.Count == 0 && idRes.cachedResults != null)
        {
          var tRes = idRes.cachedResults.Select(item => (T)(object)item).ToList();
          _asyncDataHolder.EndGuidDiagnostic<T>(stopWatch);
          return tRes;
        }

        _asyncDataHolder.EndGuidDiagnostic<T>(stopWatch);
        return new List<T>();
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Unlike the other lookups there is no try/catch here, so service or cache failures reach the
    /// caller unwrapped.
    /// </summary>
    public override async Task<List<T>> GetAllGuIdModels<T>()
    {
      var stopWatch = _asyncDataHolder.StartDiagnostic();

      // Only a complete guid set cached by an earlier call is served from the cache.
      if (_asyncDataHolder.AreAllGuIdModelsCached<T>())
      {
        var tRes = (await _asyncDataHolder.GetAllGuIdModels<T>()).Select(item => (T)(object)item).ToList();
        _asyncDataHolder.EndGuidDiagnostic<T>(stopWatch);
        return tRes;
      }
      var newResults = await InterLayerDataInstance.Instance.GetServiceForGuidModel<T>().GetAllModels();
      _asyncDataHolder.StoreAllGuIdModels(newResults);
      _asyncDataHolder.EndGuidDiagnostic<T>(stopWatch);
      return newResults;
    }

    /// <summary>
    /// Returns the cached children of a parent; a null cache entry is a miss, while an empty cached
    /// list is returned as a hit.
    /// </summary>
    public override async Task<List<TChild>> GetChildListFromParent<TChild>(int parentId)
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();

        var cacheRes = await _asyncDataHolder.GetChildModels<TChild>(parentId);
        if (cacheRes != null)
        {
          var results = cacheRes.Select(item => (TChild)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<TChild>(stopWatch);
          return results;
        }

        // Each fetched child is cast to IChildObject to read its ParentId; a type that does not
        // implement it throws, and the catch wraps that.
        var storeRes = (await InterLayerDataInstance.Instance.GetChildServiceForModel<TChild>().GetAllChildModels(parentId)).Select(a => (IChildObject)a).ToList();
        // Groups by ParentId so each child set is cached under its own parent, even if the service
        // returns children of other parents too.
        foreach (var grp in storeRes.GroupBy(a => a.ParentId).ToList())
        {
          // Children with a null ParentId are dropped and never cached.
          if (grp.Key != null)
          {
            _asyncDataHolder.StoreIdModelChildren<TChild>((int)grp.Key, grp.Select(a => (Model)a).ToList());
          }
        }

        // Re-reads this parent's entry; if no group was stored for it, this is null and the method
        // returns an empty list.
        cacheRes = await _asyncDataHolder.GetChildModels<TChild>(parentId);
        if (cacheRes != null)
        {
          var results = cacheRes.Select(item => (TChild)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<TChild>(stopWatch);
          return results;
        }

        _asyncDataHolder.EndDiagnostic<TChild>(stopWatch);
        return new List<TChild>();
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    /// <summary>
    /// Translation lookups delegate caching and loading to AsyncTranslationDataLoader, passing the
    /// shared holder, and are timed with EndTranDiagnostic.
    /// </summary>
    public override async Task<TranslationModel> GetBaseTranModel<T>(int langId, int id)
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        var results = await AsyncTranslationDataLoader.LoadBaseTranslateModel<T>(id, langId, _asyncDataHolder);
        _asyncDataHolder.EndTranDiagnostic<T>(stopWatch);
        return results;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException($"There was a problem loading the requested data (language ID:{langId} ID: {id}). Please try again.", ex);
      }
    }

    public override async Task<List<TranslationModel>> GetBaseTranModels<T>(int langId, List<int> ids)
    {
      if (ids.Count == 0)
      {
        return new List<TranslationModel>();
      }
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        var tranModels = new List<TranslationModel>();
        // Loads one id at a time, each awaited before the next, so the output keeps the input
        // order and a repeated id is loaded and added again.
        foreach (var id in ids)
        {
          tranModels.Add(await AsyncTranslationDataLoader.LoadBaseTranslateModel<T>(id, langId, _asyncDataHolder));
        }
        _asyncDataHolder.EndTranDiagnostic<T>(stopWatch);
        return tranModels;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException($"There was a problem loading the requested data (language ID: {langId}. Please try again.", ex);
      }
    }

    public override async Task<TranslationModel> GetAttributeTranModel<T>(int langId, int parentModelId, int attributeId)
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        // The loader takes attributeId, parentModelId, langId, the reverse of this method's
        // parameter order.
        var results = await AsyncTranslationDataLoader.LoaAttributeTranslateModel<T>(attributeId, parentModelId, langId, _asyncDataHolder);
        _asyncDataHolder.EndTranDiagnostic<T>(stopWatch);
        return results;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException($"There was a problem loading the requested data (language ID: {langId}, parent ID: {parentModelId}, attribute ID: {attributeId}). Please try again.", ex);
      }
    }

    public override async Task<List<TranslationModel>> GetAttributeTranModels<T>(int langId, int parentModelId, List<int> attributeIds)
    {
      if (attributeIds.Count == 0)
      {
        return new List<TranslationModel>();
      }
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        var tranModels = new List<TranslationModel>();
        // Sequential like GetBaseTranModels; if one attribute fails, the whole call throws and
        // earlier results are lost.
        foreach (var id in attributeIds)
        {
          tranModels.Add(await AsyncTranslationDataLoader.LoaAttributeTranslateModel<T>(id, parentModelId, langId, _asyncDataHolder));
        }
        _asyncDataHolder.EndTranDiagnostic<T>(stopWatch);
        return tranModels;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException($"There was a problem loading the requested data (language ID:{langId}, parent ID: {parentModelId}). Please try again.", ex);
      }
    }

    /// <summary>
    /// Per-type times recorded by EndDiagnostic and EndGuidDiagnostic, returned as the holder's own
    /// dictionary.
    /// </summary>
    public override ConcurrentDictionary<Type, TimeSpan> GetDiagnostic()
    {
      return _asyncDataHolder.Diagnostic;
    }

    /// <summary>
    /// Per-type times recorded by EndTranDiagnostic for the translation lookups.
    /// </summary>
    public override ConcurrentDictionary<Type, TimeSpan> GetTranDiagnostic()
    {
      return _asyncDataHolder.TranDiagnostic;
    }

    /// <summary>
    /// Same flow as GetAllModels, fixed to RegionInfo, so master regions share the RegionInfo
    /// full-set cache with GetAllModels&lt;RegionInfo&gt;.
    /// </summary>
    public override async Task<List<RegionInfo>> GetMasterRegions()
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        if (_asyncDataHolder.AreAllModelsCached<RegionInfo>())
        {
          var tRes = (await _asyncDataHolder.GetAllIdModels<RegionInfo>()).Select(item => (RegionInfo)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<RegionInfo>(stopWatch);
          return tRes;
        }
        var newResults = await InterLayerDataInstance.Instance.GetServiceForModel<RegionInfo>().GetAllModels();
        _asyncDataHolder.StoreAllIdModels(newResults);
        _asyncDataHolder.EndDiagnostic<RegionInfo>(stopWatch);
        return newResults;
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException("There was a problem loading the requested data. Please try again.", ex);
      }
    }

    public override async Task<List<RegionInfo>> GetChildRegions(int masterRegionId)
    {
      try
      {
        var stopWatch = _asyncDataHolder.StartDiagnostic();
        var cache = await _asyncDataHolder.GetChildRegions(masterRegionId);
        // Unlike GetChildListFromParent, an empty cached list counts as a miss here, so a region
        // with no children goes back to the service on every call.
        if (cache != null && cache.Any())
        {
          cache = await _asyncDataHolder.GetChildRegions(masterRegionId);
          var results = cache.Select(item => (RegionInfo)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<RegionInfo>(stopWatch);
          return results;
        }
        var newResults = await InterLayerDataInstance.Instance.GetChildServiceForModel<RegionInfo>().GetAllChildModels(masterRegionId);
        // Stores the fetched list under the master region id, not grouped by each child's
        // ParentId.
        _asyncDataHolder.StoreChildRegions(masterRegionId, newResults);

        cache = await _asyncDataHolder.GetChildRegions(masterRegionId);
        // After a fetch, a non-null empty list is returned as is; only a null entry falls through
        // to the new empty list.
        if (cache != null)
        {
          var results = cache.Select(item => (RegionInfo)(object)item).ToList();
          _asyncDataHolder.EndDiagnostic<RegionInfo>(stopWatch);
          return results;
        }
        _asyncDataHolder.EndDiagnostic<RegionInfo>(stopWatch);
        return new List<RegionInfo>();
      }
      catch (Exception ex)
      {
        throw new AsyncCacheLoadException($"There was a problem loading the requested data (parent ID: {masterRegionId}). Please try again.", ex);
      }
    }
  }
}
