/*
 * Hands out async services for data models by mapping each model type to a repository class in
 * static lookup tables. A caller picks a family (plain, Guid keyed, child, translation or
 * translation value) and names the model type. The matching Get method finds the repository type,
 * builds a fresh repository with Activator.CreateInstance and wraps it in the service for that
 * family. All lookup state is static, so the shared instance reached through Instance carries
 * nothing of its own. A model type missing from the chosen family's table, or a repository lacking
 * the expected interface, ends in an exception.
 */
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Repositories.Common;
using InterLayer.DdrLoaderAsync.Repositories.Fuse;
using InterLayer.DdrLoaderAsync.Repositories.Instrument;
using InterLayer.DdrLoaderAsync.Repositories.Measurement;
using InterLayer.DdrLoaderAsync.Repositories.OptionalParameter;
using InterLayer.DdrLoaderAsync.Repositories.Profile;
using InterLayer.DdrLoaderAsync.Repositories.StructureObjects;
using InterLayer.DdrLoaderAsync.Repositories.Translation;
using InterLayer.DdrLoaderAsync.Service;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.FuseModels;
using Ion.Sdk.Ddr.Models.InstrumentModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using Ion.Sdk.Ddr.Models.OptionalParameterModels;
using Ion.Sdk.Ddr.Models.ProfileModels;
using Ion.Sdk.Ddr.Models.StructureObjectsModels;
using System;
using System.Collections.Generic;


namespace InterLayer.DdrLoaderAsync {
    public class InterLayerDataInstance {
        /// <summary>
        /// Stays null until the first read of Instance, is set once under Locker and is then only
        /// read.
        /// </summary>
        private static InterLayerDataInstance _instance;

        /// <summary>
        /// Lazily creates one shared instance with a check, a lock and a second check, so
        /// concurrent first callers still get the same object.
        /// </summary>
        public static InterLayerDataInstance Instance {
            get {
                // Fast path: once the instance exists, no lock is taken.
                if (_instance != null) {
                    return _instance;
                }
                lock (Locker) {
                    // Checked again inside the lock because another thread may have created the
                    // instance while this one waited on Locker.
                    if (_instance == null) {
                        _instance = new InterLayerDataInstance();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Each call builds a new repository and a new service, and nothing is cached. Mapped
        /// repository classes therefore need a public parameterless constructor, and no state
        /// carries over between calls.
        /// </summary>
        public InterLayerLogicAsyncService<TModel> GetServiceForModel<TModel>() where TModel : BaseModel {

            var type = typeof(TModel);

            // The lookup uses the exact type of TModel, so a subclass of a mapped model is not
            // found unless it has its own entry.
            if (RepositoriesByType.ContainsKey(type)) {
                // The as cast yields null instead of throwing when the mapped class does not
                // implement the repository interface for TModel. That case then falls through to
                // the exception below.
                var x = Activator.CreateInstance(RepositoriesByType[type]) as IBaseAsyncInterLayerRepository<TModel>;

                if (x != null) {
                    return new InterLayerLogicAsyncService<TModel>(x);
                }
            }
            // Reached both when the type is unmapped and when the cast failed, so a class with the
            // wrong interface also gets this message.
            throw new Exception("IMPLEMENTATION-ERROR => GetServiceForModel:: No repository found for model " + type.Name);
        }

        /// <summary>
        /// Same pattern as GetServiceForModel, but looks only in GuidRepositoriesByType and needs a
        /// repository keyed by string Guids.
        /// </summary>
        public InterLayerGuidLogicAsyncService<TModel> GetServiceForGuidModel<TModel>() where TModel : GuIdModel {
            var type = typeof(TModel);

            if (GuidRepositoriesByType.ContainsKey(type)) {
                var x = Activator.CreateInstance(GuidRepositoriesByType[type]) as IBaseAsyncInterLayerGuidRepository<TModel>;

                if (x != null) {
                    return new InterLayerGuidLogicAsyncService<TModel>(x);
                }
            }
            throw new Exception("IMPLEMENTATION-ERROR => GetServiceForGuidModel:: No repository found for model " + type.Name);
        }

        /// <summary>
        /// Same pattern, using ChildRepositoriesByType; the resulting service fetches models by
        /// parent id.
        /// </summary>
        public InterLayerChildLogicAsyncService<TModel> GetChildServiceForModel<TModel>() where TModel : BaseModel {
            var type = typeof(TModel);

            if (ChildRepositoriesByType.ContainsKey(type)) {
                var x = Activator.CreateInstance(ChildRepositoriesByType[type]) as IBaseAsyncInterLayerChildRepository<TModel>;

                if (x != null) {
                    return new InterLayerChildLogicAsyncService<TModel>(x);
                }
            }
            throw new Exception("IMPLEMENTATION-ERROR => GetChildServiceForModel:: No repository found for model " + type.Name);
        }

        /// <summary>
        /// The lookup key is TModel while the cast target uses TTranslationModel, so the pair must
        /// fit a table entry. For example, CommonModels.AreaGroupInfo as TModel finds
        /// Translation.AreaGroupInfoAsync, which implements the translator interface for the
        /// AreaGroupInfo from LanguageTranslationModels. Any other translation type there makes the
        /// cast null and raises the exception.
        /// </summary>
        public InterLayerTranslatorAsyncService<TTranslationModel> GetTranslationServiceForModel<TModel, TTranslationModel>()
            where TModel : IModel
            where TTranslationModel : TranslationModel {
            var type = typeof (TModel);

            if (TranslatorRepositoriesByType.ContainsKey(type)) {
                var x = Activator.CreateInstance(TranslatorRepositoriesByType[type]) as IBaseAsyncInterLayerTranslatorRepository<TTranslationModel>;

                if (x != null) {
                    return new InterLayerTranslatorAsyncService<TTranslationModel>(x);
                }
            }
            throw new Exception("IMPLEMENTATION-ERROR => GetTranslationServiceForModel:: No repository found for model " + type.Name);
        }

        /// <summary>
        /// Works like GetTranslationServiceForModel but reads TranslatorValueRepositoriesByType,
        /// whose repositories resolve value texts under a parent id. For example,
        /// MeasurementResultLimitValueInfo as TModel maps to
        /// AttributeValueMeasurementLimitInfoAsync, which needs AttributeValueMeasurementLimitInfo
        /// as TTranslationModel.
        /// </summary>
        public InterLayerTranslatorValueAsyncService<TTranslationModel> GetTranslationValueServiceForModel<TModel, TTranslationModel>()
            where TModel : IModel
            where TTranslationModel : TranslationModel {
            var type = typeof(TModel);

            if (TranslatorValueRepositoriesByType.ContainsKey(type)) {
                var x = Activator.CreateInstance(TranslatorValueRepositoriesByType[type]) as IBaseAsyncInterLayerTranslatorValueRepository<TTranslationModel>;

                if (x != null) {
                    return new InterLayerTranslatorValueAsyncService<TTranslationModel>(x);
                }
            }
            throw new Exception("IMPLEMENTATION-ERROR => GetTranslationValueServiceForModel:: No repository found for model " + type.Name);
        }


        /// <summary>
        /// Guards only the first creation of _instance.
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// Maps model types to repositories for models identified by Guid strings, used by
        /// GetServiceForGuidModel. Each key may appear once per table, because a repeated key in an
        /// initializer throws when the type is first initialized.
        /// </summary>
        protected static readonly Dictionary<Type, Type> GuidRepositoriesByType = new Dictionary<Type, Type> {
            // Add your GuidRepositories here
            {typeof(SoGenericGroupInfo), typeof(SoGenericGroupsAsync)},
            { typeof(SoGenericGroupParametersPosIdx), typeof(SoParameterGroupIxInfoAsync)},
        };

        /// <summary>
        /// Maps model types to translation repositories for GetTranslationServiceForModel.
        /// AreaGroupInfo and LanguageInfo have repository classes of the same name in both the
        /// Translation and Common namespaces, both imported here. Those names are therefore written
        /// with their namespace to pick the right one.
        /// </summary>
        protected static readonly Dictionary<Type,Type> TranslatorRepositoriesByType = new Dictionary<Type, Type>
        {
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.AreaGroupInfo), typeof(Repositories.Translation.AreaGroupInfoAsync)},
            {typeof(MeasurementInfo), typeof(BaseObjectMeasurementsInfoAsync)},
            {typeof(MeasurementResultLimitInfo), typeof(ParameterMeasurementLimitInfoAsync)},
            {typeof(StructureParameterInfo), typeof(ParameterParametersInfoAsync)},
            {typeof(MeasurementParameterInfo), typeof(ParameterMeasurementParameterInfoAsync)},
            {typeof(ProfileParameterInfo), typeof(ParameterProfileParametersInfoAsync)},
            {typeof(OptionalParameterInfo), typeof(ParameterOptionalParametersInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.LanguageInfo), typeof(Repositories.Translation.LanguageInfoAsync)},
            {typeof(StructureObjectInfo), typeof(BaseObjectStructureObjectsInfoAsync)},
            {typeof(MeasurementResultInfo), typeof(BaseObjectMeasurementResultInfoAsync)},
            {typeof(MeasurementInspectionInfo), typeof(InspectionsInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.RegionInfo), typeof(DataBaseRegionsInfoAsync)},
        };
        /// <summary>
        /// Maps model types to translation value repositories for
        /// GetTranslationValueServiceForModel. RegionInfo appears here as well as in the other
        /// tables, and the table a Get method reads decides which repository serves it.
        /// </summary>
        protected static readonly Dictionary<Type,Type> TranslatorValueRepositoriesByType = new Dictionary<Type, Type>
        {
            { typeof(StructureParameterValueInfo), typeof(AttributeValueParametersInfoAsync) },
            { typeof(ProfileParameterValueInfo),typeof(AttributeValueProfileParametersInfoAsync) },
            { typeof(OptionalParameterValueInfo),typeof(AttributeValueOptionalParametersInfoAsync) },
            { typeof(MeasurementResultValueInfo), typeof(AttributeValueMeasurementResultInfoAsync) },
            { typeof(MeasurementResultLimitValueInfo), typeof(AttributeValueMeasurementLimitInfoAsync) },
            { typeof(MeasurementParameterValueInfo), typeof(AttributeValueMeasurementParameterInfoAsync) },

            { typeof(Ion.Sdk.Ddr.Models.CommonModels.RegionInfo),typeof(DataBaseChildRegionsInfoAsync) },
        };
        /// <summary>
        /// Maps model types to repositories for GetServiceForModel, whose services look models up
        /// by int id, by name or all at once.
        /// </summary>
        protected static readonly Dictionary<Type, Type> RepositoriesByType = new Dictionary<Type, Type> {
            // Add your Repositories here
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.UnitInfo), typeof(UnitInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.UnitPrefixInfo), typeof(UnitPrefixInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.ParameterValueTypeInfo), typeof(ParameterValueTypeInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.GraphValueTypeInfo), typeof(GraphValueTypeInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.GeneralStatusInfo), typeof(GeneralStatusInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.FormulaInfo), typeof(FormulaInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.AxesValueTypeInfo), typeof(AxesValueTypeInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.AreaGroupInfo), typeof(Repositories.Common.AreaGroupInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.LanguageInfo), typeof(Repositories.Common.LanguageInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.RegionInfo), typeof(RegionInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.VersionInfo), typeof(VersionInfoAsync)},

            {typeof(MeasurementResultLimitInfo), typeof(MeasurementResultLimitInfoAsync)},
            {typeof(MeasurementResultInfo), typeof(MeasurementResultInfoAsync)},
            {typeof(MeasurementParameterInfo), typeof(MeasurementParameterInfoAsync)},
            {typeof(MeasurementInspectionInfo), typeof(MeasurementInspectionInfoAsync)},
            {typeof(MeasurementInspectionDataTypePredefinedValueInfo), typeof(MeasurementInspectionDataTypePredefinedValueInfoAsync)},
            {typeof(MeasurementInspectionDataTypeInfo), typeof(MeasurementInspectionDataTypeInfoAsync)},
            {typeof(MeasurementGraphStreamInfo), typeof(MeasurementGraphStreamInfoAsync)},
            {typeof(MeasurementGraphInfo), typeof(MeasurementGraphInfoAsync)},
            {typeof(MeasurementInfo), typeof(MeasurementInfoAsync)},

            {typeof(FuseTypeInfo), typeof(FuseTypeInfoAsync)},

            {typeof(StructureParameterInfo), typeof(StructureParameterInfoAsync)},
            {typeof(StructureObjectInfo), typeof(StructureObjectInfoAsync)},

            {typeof(ProfileParameterInfo), typeof(ProfileParameterInfoAsync)},

            {typeof(OptionalParameterInfo), typeof(OptionalParameterInfoAsync)},
            {typeof(InstrumentInfo), typeof(InstrumentInfoAsync)},
            {typeof(InstrumentVariantInfo), typeof(InstrumentVariantInfoAsync)},
        };
        /// <summary>
        /// Maps model types to repositories for GetChildServiceForModel, for models read as the
        /// children of a parent id.
        /// </summary>
        protected static readonly Dictionary<Type,Type> ChildRepositoriesByType = new Dictionary<Type, Type>
        {
            {typeof(MeasurementParameterValueInfo), typeof(MeasurementParameterValueInfoAsync)},
            {typeof(MeasurementResultValueInfo), typeof(MeasurementResultValueInfoAsync)},
            {typeof(MeasurementResultLimitValueInfo), typeof(MeasurementResultLimitValueInfoAsync)},
            {typeof(MeasurementGraphStreamAxisInfo), typeof(MeasurementGraphStreamAxisInfoAsync)},
            {typeof(StructureParameterValueInfo), typeof(StructureParameterValueInfoAsync)},
            {typeof(ProfileParameterValueInfo), typeof(ProfileParameterValueInfoAsync)},
            {typeof(OptionalParameterValueInfo), typeof(OptionalParameterValueInfoAsync)},
            {typeof(FuseInfo), typeof(FuseInfoAsync)},
            {typeof(Ion.Sdk.Ddr.Models.CommonModels.RegionInfo), typeof(ChildRegionInfoAsync)},
        };
    }
}
