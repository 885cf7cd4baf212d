/*
 * Declares the asynchronous read interface for data definition models: single and batch lookups by
 * id, guid or name, all models of a type, children of a parent id, base and attribute translations
 * per language, master and child regions, and per-type timing tables. Default is a static,
 * settable instance that any caller can reach.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;

namespace Ion.Sdk.Ddr
{
    /// <summary>
    /// Serves data definition models. The host sets Default once at start; models read their
    /// related models through it.
    /// </summary>
    public abstract class DataProviderAsync
    {
        /// <summary>
        /// One static instance shared by every caller; it is null until something assigns it.
        /// </summary>
        public static DataProviderAsync Default { get; set; }

        public abstract Task<T> GetModel<T>(int id) where T : BaseModel;

        public abstract Task<T> GetModel<T>(string guId) where T : GuIdModel;

        public abstract Task<List<T>> GetModelsFromIds<T>(List<int> ids) where T : BaseModel;

        public abstract Task<T> GetModelByName<T>(string name) where T : BaseModel;

        /// <summary>
        /// With params, callers can pass the names one by one or as an array.
        /// </summary>
        public abstract Task<List<T>> GetModelsByName<T>(params string[] names) where T : BaseModel;

        public abstract Task<List<T>> GetAllModels<T>() where T : BaseModel;

        public abstract Task<List<T>> GetModelsFromGuIds<T>(List<string> guIds) where T : GuIdModel;

        public abstract Task<List<T>> GetAllGuIdModels<T>() where T : GuIdModel;

        public abstract Task<List<TChild>> GetChildListFromParent<TChild>(int parentId) where TChild : BaseModel;

        public abstract Task<TranslationModel> GetBaseTranModel<T>(int langId, int id) where T : IModel;

        public abstract Task<List<TranslationModel>> GetBaseTranModels<T>(int langId, List<int> ids) where T : IModel;

        /// <summary>
        /// Attribute translations are keyed by the parent model id as well as the attribute id and
        /// language.
        /// </summary>
        public abstract Task<TranslationModel> GetAttributeTranModel<T>(int langId, int parentModelId, int attributeId) where T : IModel;

        public abstract Task<List<TranslationModel>> GetAttributeTranModels<T>(int langId, int parentModelId, List<int> attributeIds) where T : IModel;

        /// <summary>
        /// Return per-type elapsed-time tables, the same shape as AsyncDataHolder.Diagnostic and
        /// TranDiagnostic.
        /// </summary>
        public abstract ConcurrentDictionary<Type, TimeSpan> GetDiagnostic();

        public abstract ConcurrentDictionary<Type, TimeSpan> GetTranDiagnostic();

        public abstract Task<List<RegionInfo>> GetMasterRegions();

        public abstract Task<List<RegionInfo>> GetChildRegions(int masterRegionId);
    }
}
