/*
 * Looks up the translated text model for a domain model type T, first in the cache held by an
 * AsyncDataHolder and, only on a miss, from the translation service exposed by
 * InterLayerDataInstance.Instance. Each supported T is paired with a translation-side type, which
 * is used both as the cache key type and as the second generic argument of the service. One method
 * handles whole entities keyed by id and language, and the other handles attribute values that are
 * also keyed by a parent id. Every branch follows the same order: read the cache, call the
 * service, store the result, return it. A T that no branch names yields null.
 */
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.LanguageTranslationModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using Ion.Sdk.Ddr.Models.OptionalParameterModels;
using Ion.Sdk.Ddr.Models.ProfileModels;
using Ion.Sdk.Ddr.Models.StructureObjectsModels;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync
{
    /// <summary>
    /// Holds no state of its own: both methods are static and work only through the AsyncDataHolder
    /// passed in and the shared InterLayerDataInstance.Instance.
    /// </summary>
    internal class AsyncTranslationDataLoader
    {
        #region Public members

        /// <summary>
        /// Chooses a branch by exact comparison of typeof(T), so a type derived from one of the
        /// listed models matches nothing and falls through to null. T is used only for this choice
        /// and never as a value. The result comes from the cache when present and from GetText(id,
        /// langId) otherwise.
        /// </summary>
        public static async Task<TranslationModel> LoadBaseTranslateModel<T>(int id, int langId,
            AsyncDataHolder asyncDataHolder)
        {
            // Example: for T = StructureParameterInfo, id 5 and langId 2, the cache is asked for
            // ParameterParametersInfo (5, 2). On a miss the service for
            // StructureParameterInfo/ParameterParametersInfo is asked, and its result is stored
            // and returned.
            if (typeof(T) == typeof(StructureParameterInfo))
            {
                // The cache is read and stored under the translation-side type.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ParameterParametersInfo>(id, langId);

                // A null from the cache counts as a miss. Any non-null model returns at once
                // without calling the service.
                if (translationModel != null) return translationModel;

                // The service is picked by the pair of domain type and translation-side type. It
                // must be the same translation-side type that the cache read above uses, or stored
                // entries would never be found.
                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<StructureParameterInfo, ParameterParametersInfo>().GetText(id,
                        langId);
                // Storing before returning lets a later call with the same id and langId be
                // answered from the cache. The call is made without await.
                asyncDataHolder.StoreTranslationModel<ParameterParametersInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(StructureObjectInfo))
            {
                // Structure objects are cached as ObjectStructureObjectsInfo. The branch follows
                // the same read, fetch, store order as the one above.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ObjectStructureObjectsInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<StructureObjectInfo, ObjectStructureObjectsInfo>().GetText(id,
                        langId);
                asyncDataHolder.StoreTranslationModel<ObjectStructureObjectsInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementInfo))
            {
                // Measurements map to ObjectMeasurementsInfo. The cache read, the service and the
                // store must all use this same type.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ObjectMeasurementsInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<MeasurementInfo, ObjectMeasurementsInfo>().GetText(id, langId);
                asyncDataHolder.StoreTranslationModel<ObjectMeasurementsInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementResultLimitInfo))
            {
                // Measurement result limits map to ParameterMeasurementLimitInfo for both the
                // cache and the service.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ParameterMeasurementLimitInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<MeasurementResultLimitInfo, ParameterMeasurementLimitInfo>().GetText(
                        id, langId);
                asyncDataHolder.StoreTranslationModel<ParameterMeasurementLimitInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementParameterInfo))
            {
                // Measurement parameters map to ParameterMeasurementParameterInfo.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ParameterMeasurementParameterInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<MeasurementParameterInfo, ParameterMeasurementParameterInfo>()
                    .GetText(id, langId);
                asyncDataHolder.StoreTranslationModel<ParameterMeasurementParameterInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementResultInfo))
            {
                // Measurement results map to ObjectMeasurementResultInfo.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ObjectMeasurementResultInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<MeasurementResultInfo, ObjectMeasurementResultInfo>().GetText(id,
                        langId);
                asyncDataHolder.StoreTranslationModel<ObjectMeasurementResultInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementInspectionInfo))
            {
                // Measurement inspections map to InspectionsInfo.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<InspectionsInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<MeasurementInspectionInfo, InspectionsInfo>().GetText(id, langId);
                asyncDataHolder.StoreTranslationModel<InspectionsInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(ProfileParameterInfo))
            {
                // Profile parameters map to ParameterProfileParametersInfo.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ParameterProfileParametersInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<ProfileParameterInfo, ParameterProfileParametersInfo>().GetText(id,
                        langId);
                asyncDataHolder.StoreTranslationModel<ParameterProfileParametersInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(OptionalParameterInfo))
            {
                // Optional parameters map to ParameterOptionalParametersInfo. This is the last
                // branch of the first else-if chain.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<ParameterOptionalParametersInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<OptionalParameterInfo, ParameterOptionalParametersInfo>().GetText(
                        id, langId);
                asyncDataHolder.StoreTranslationModel<ParameterOptionalParametersInfo>(data);
                return data;
            }

            // A new if chain starts here instead of another else if. Every earlier branch returns,
            // so the result is the same. Both imported namespaces declare a LanguageInfo, so each
            // use is fully qualified: the CommonModels one is the domain type and the
            // LanguageTranslationModels one is the translation-side type.
            if (typeof(T) == typeof(Ion.Sdk.Ddr.Models.CommonModels.LanguageInfo))
            {
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<Ion.Sdk.Ddr.Models.CommonModels.LanguageInfo,
                        Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo>().GetText(id, langId);
                asyncDataHolder.StoreTranslationModel<Ion.Sdk.Ddr.Models.LanguageTranslationModels.LanguageInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(RegionInfo))
            {
                // RegionInfo maps to DataRegionsInfo here and in the attribute method. Here it
                // goes through the plain cache methods, keyed by id and langId only.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<DataRegionsInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<RegionInfo, DataRegionsInfo>().GetText(id, langId);
                asyncDataHolder.StoreTranslationModel<DataRegionsInfo>(data);
                return data;
            }
            else if (typeof(T) == typeof(Ion.Sdk.Ddr.Models.CommonModels.AreaGroupInfo))
            {
                // AreaGroupInfo is also declared in both imported namespaces, so it is fully
                // qualified in the same way as LanguageInfo.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModels<Ion.Sdk.Ddr.Models.LanguageTranslationModels.AreaGroupInfo>(id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationServiceForModel<Ion.Sdk.Ddr.Models.CommonModels.AreaGroupInfo,
                        Ion.Sdk.Ddr.Models.LanguageTranslationModels.AreaGroupInfo>().GetText(id, langId);
                asyncDataHolder.StoreTranslationModel<Ion.Sdk.Ddr.Models.LanguageTranslationModels.AreaGroupInfo>(data);
                return data;
            }

            // Reached only when T matches none of the branches, so callers must expect a null task
            // result for types not listed above.
            return null;
        }

        /// <summary>
        /// Works like LoadBaseTranslateModel but for attribute values, which also carry the id of
        /// the model they belong to. The argument order differs between calls: the cache reader
        /// takes (parentId, id, langId), GetAttributeText takes (id, parentId, langId), and the
        /// store takes (parentId, data).
        /// </summary>
        public static async Task<TranslationModel> LoaAttributeTranslateModel<T>(int id, int parentId, int langId,
            AsyncDataHolder asyncDataHolder)
        {
            // Example: for T = StructureParameterValueInfo, id 7, parentId 3 and langId 1, the
            // cache is asked for AttributeValueParametersInfo (3, 7, 1). On a miss
            // GetAttributeText(7, 3, 1) is called and its result is stored under parent 3.
            if (typeof(T) == typeof(StructureParameterValueInfo))
            {
                TranslationModel translationModel =
                    await asyncDataHolder
                        .GetTranslationModelAttribute<AttributeValueParametersInfo>(parentId, id, langId);

                // A non-null cached attribute model is returned without calling the service.
                if (translationModel != null) return translationModel;

                // The value service is picked by the pair of domain value type and attribute-side
                // type. It is a different service from the one used by GetText above.
                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<StructureParameterValueInfo, AttributeValueParametersInfo>()
                    .GetAttributeText(id, parentId, langId);
                // The store receives only parentId and the model, so id and langId can only come
                // from the model itself.
                asyncDataHolder.StoreTranslationModelAttribute<AttributeValueParametersInfo>(parentId, data);
                return data;
            }
            else if (typeof(T) == typeof(ProfileParameterValueInfo))
            {
                // Profile parameter values map to AttributeValueProfileParametersInfo, with the
                // same argument order as the branch above.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModelAttribute<AttributeValueProfileParametersInfo>(parentId,
                        id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<ProfileParameterValueInfo, AttributeValueProfileParametersInfo>
                    ().GetAttributeText(id, parentId, langId);
                asyncDataHolder.StoreTranslationModelAttribute<AttributeValueProfileParametersInfo>(parentId, data);
                return data;
            }
            else if (typeof(T) == typeof(OptionalParameterValueInfo))
            {
                // Optional parameter values map to AttributeValueOptionalParametersInfo.
                TranslationModel translationModel =
                    await asyncDataHolder
                        .GetTranslationModelAttribute<AttributeValueOptionalParametersInfo>(parentId, id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<OptionalParameterValueInfo,
                        AttributeValueOptionalParametersInfo>().GetAttributeText(id, parentId, langId);
                asyncDataHolder.StoreTranslationModelAttribute<AttributeValueOptionalParametersInfo>(parentId, data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementParameterValueInfo))
            {
                // Measurement parameter values map to AttributeValueMeasurementParameterInfo.
                TranslationModel translationModel =
                    await asyncDataHolder
                        .GetTranslationModelAttribute<AttributeValueMeasurementParameterInfo>(parentId, id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<MeasurementParameterValueInfo,
                        AttributeValueMeasurementParameterInfo>().GetAttributeText(id, parentId, langId);
                asyncDataHolder.StoreTranslationModelAttribute<AttributeValueMeasurementParameterInfo>(parentId, data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementResultValueInfo))
            {
                // Measurement result values map to AttributeValueMeasurementResultInfo.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModelAttribute<AttributeValueMeasurementResultInfo>(parentId,
                        id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<MeasurementResultValueInfo,
                        AttributeValueMeasurementResultInfo>().GetAttributeText(id, parentId, langId);
                asyncDataHolder.StoreTranslationModelAttribute<AttributeValueMeasurementResultInfo>(parentId, data);
                return data;
            }
            else if (typeof(T) == typeof(MeasurementResultLimitValueInfo))
            {
                // Measurement result limit values map to AttributeValueMeasurementLimitInfo.
                TranslationModel translationModel =
                    await asyncDataHolder
                        .GetTranslationModelAttribute<AttributeValueMeasurementLimitInfo>(parentId, id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<MeasurementResultLimitValueInfo,
                        AttributeValueMeasurementLimitInfo>().GetAttributeText(id, parentId, langId);
                asyncDataHolder.StoreTranslationModelAttribute<AttributeValueMeasurementLimitInfo>(parentId, data);
                return data;
            }
            else if (typeof(T) == typeof(RegionInfo))
            {
                // RegionInfo is the only type handled by both methods. Here it goes through the
                // attribute cache methods and GetAttributeText, so a parent id is part of the key.
                TranslationModel translationModel =
                    await asyncDataHolder.GetTranslationModelAttribute<DataRegionsInfo>(parentId, id, langId);

                if (translationModel != null) return translationModel;

                var data = await InterLayerDataInstance.Instance
                    .GetTranslationValueServiceForModel<RegionInfo, DataRegionsInfo>().GetAttributeText(id, parentId,
                        langId);
                asyncDataHolder.StoreTranslationModelAttribute<DataRegionsInfo>(parentId, data);
                return data;
            }

            // Returned for any T that has no attribute branch, including types that
            // LoadBaseTranslateModel does handle, such as LanguageInfo.
            return null;
        }

        #endregion
    }
}
