namespace PvPostProcModule.Mvvc.Enums;

/// <summary>
/// Sign constraint a numeric input must satisfy (zero is allowed or not by the caller).
/// </summary>
public enum AllowedValues { Positive, Negative, NonNegative, NotSmallerZero }

public enum UnitState { Absolute, Relative }
