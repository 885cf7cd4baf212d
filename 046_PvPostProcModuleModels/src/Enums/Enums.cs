/*
 * Groups three enumerations with explicit values starting at 0, so each default value is its first
 * member: GreaterThanZero, UList or Absolute.
 */
using System.Collections.Generic;

namespace PvPostProcModule.Models.Enums
{
    public static class Enums
    {
        // Объявление перечисления
        public enum AllowedValues
        {
            GreaterThanZero = 0,
            LessThanZero = 1
        }
        public enum ListType
        {
            UList = 0,
            PList = 1,
            IList = 2
        }
        public enum UnitState
        {
            Absolute = 0,
            Relative = 1
        }
    }
}
