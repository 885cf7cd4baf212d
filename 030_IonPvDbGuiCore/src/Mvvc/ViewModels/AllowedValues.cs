/*
 * Lists two sign constraints: greater than zero and less than zero.
 */
namespace Ion.PvDbGui.Core.Mvvc.ViewModels;

public enum AllowedValues { GreaterThanZero, LessThanZero }
