using System.Collections.Generic;

namespace Ion.Sdk.Ddr.Models.Base
{
    /// <summary>
    /// Marker of every data definition model.
    /// </summary>
    public interface IModel
    {
    }

    public abstract class Model : IModel
    {
        public enum GeneralStatusEnum
        {
            Nothing = 0,
            Pass = 1,
            Fail = 2,
            Echeck = 3
        }

        public enum FuseValueTypeEnum
        {
            ShortCircuitCurrent = 0,
            LoopImpedance = 1
        }
    }

    /// <summary>
    /// A model addressed by an integer id.
    /// </summary>
    public interface IBaseModel : IModel
    {
        int Id { get; set; }

        string Name { get; set; }
    }

    public abstract class BaseModel : Model, IBaseModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A model addressed by a string guid.
    /// </summary>
    public interface IGuIdModel : IModel
    {
        string GuId { get; set; }
    }

    public abstract class GuIdModel : Model, IGuIdModel
    {
        public string GuId { get; set; }
    }

    /// <summary>
    /// Caption and description of a model in one language.
    /// </summary>
    public class TranslationModel : Model
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }

        public int LangId { get; set; }
    }

    /// <summary>
    /// A model that belongs to a parent model (a value of a parameter, a fuse of a fuse type).
    /// </summary>
    public interface IChildObject
    {
        int? ParentId { get; }
    }

    public static class ModelExtensions
    {
        public static bool IsNull(this object value)
        {
            return value == null;
        }
    }
}
