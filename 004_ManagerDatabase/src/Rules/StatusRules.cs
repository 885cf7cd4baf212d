using System;
using System.Globalization;
using InterLayer.Common.Statuses;
using Manager.Database.Rules.Interface;
using Manager.Util;

namespace Manager.Database.Rules.Interface
{
    /// <summary>
    /// Rates a measured value against its limit.
    /// </summary>
    public interface IStatusRule
    {
        GeneralStatusWraper GetStatus(object limit, object value);
    }
}

namespace Manager.Database.Rules
{
    /// <summary>
    /// Pass when the comparison of the value with the limit (as numbers in the unit without prefix) holds, else Fail.
    /// Nothing when either is no number.
    /// </summary>
    public class ComparerStatusRule : IStatusRule
    {
        private readonly Func<int, bool> holds;

        public ComparerStatusRule(Func<int, bool> holds)
        {
            this.holds = holds;
        }

        public GeneralStatusWraper GetStatus(object limit, object value)
        {
            StoredValue limitValue = ToStoredValue(limit);
            StoredValue measuredValue = ToStoredValue(value);
            if (limitValue == null || measuredValue == null || !limitValue.IsFloat || !measuredValue.IsFloat)
            {
                return new GeneralStatusWraper(GeneralStatus.Nothing);
            }
            return new GeneralStatusWraper(holds(measuredValue.ToBaseNumberValue().CompareTo(limitValue.ToBaseNumberValue())) ? GeneralStatus.Pass : GeneralStatus.Fail);
        }

        /// <summary>
        /// -1 when the first value is the worse by this rule (it fails with the second as the limit), 1 when the second
        /// is, 0 when they are equal or either is no number.
        /// </summary>
        public int CompareResults(object first, object second)
        {
            StoredValue a = ToStoredValue(first);
            StoredValue b = ToStoredValue(second);
            if (a == null || b == null || !a.IsFloat || !b.IsFloat)
            {
                return 0;
            }
            int comparison = a.ToBaseNumberValue().CompareTo(b.ToBaseNumberValue());
            if (comparison == 0)
            {
                return 0;
            }
            return holds(comparison) ? 1 : -1;
        }

        private static StoredValue ToStoredValue(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case StoredValue storedValue:
                    return storedValue;
                case CaptionNamePair pair:
                    return new StoredValue(pair.Name);
                case IFormattable formattable:
                    return new StoredValue(formattable.ToString(null, CultureInfo.InvariantCulture));
                default:
                    return new StoredValue(value.ToString());
            }
        }
    }

    /// <summary>
    /// Pass when the value is above the limit.
    /// </summary>
    public class AboveLimitStatusRule : ComparerStatusRule
    {
        public AboveLimitStatusRule() : base(comparison => comparison > 0)
        {
        }
    }

    /// <summary>
    /// Pass when the value is below the limit.
    /// </summary>
    public class BelowLimitStatusRule : ComparerStatusRule
    {
        public BelowLimitStatusRule() : base(comparison => comparison < 0)
        {
        }
    }

    public static class StatusRules
    {
        /// <summary>
        /// The rule of a limit's comparer (value comparer limit, e.g. "&lt;=": the value must not exceed the limit);
        /// "none" or an unknown comparer rates nothing.
        /// </summary>
        public static IStatusRule ParseComparer(string comparer)
        {
            switch (comparer?.Trim())
            {
                case ">":
                    return new AboveLimitStatusRule();
                case "<":
                    return new BelowLimitStatusRule();
                case ">=":
                    return new ComparerStatusRule(comparison => comparison >= 0);
                case "<=":
                    return new ComparerStatusRule(comparison => comparison <= 0);
                default:
                    return new NoStatusRule();
            }
        }

        private class NoStatusRule : IStatusRule
        {
            public GeneralStatusWraper GetStatus(object limit, object value)
            {
                return new GeneralStatusWraper(GeneralStatus.Nothing);
            }
        }
    }
}
