/*
 * Wraps a PvIoModule for an editable form: each string property shows either the text last typed
 * into it or a formatted model value, and its setter cleans, checks and writes the parsed number
 * back into the model. The numeric setters share one pipeline: TrimPrecedingZeros,
 * InputMatchesRegex, TakeValidRegexGroup, an invariant-culture parse, IsWithinBoundaries, then
 * rounding to 12 decimals before storing, with errors kept by ValidationViewModelBase under the
 * property's name. Alpha and Beta can be shown in absolute or relative units, switched through
 * SetAlpha and SetBeta; relative figures depend on Isc and Uoc, so editing those re-converts the
 * coefficients. Edits set IsDirty, which blocks module selection, and each successful edit asks
 * the save and export commands to re-evaluate.
 */
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDbGui.Core.Commands;
using Ion.PvDbGui.Core.Mvvc.Enums;
using Ion.PvDbGui.Core.Mvvc.Models;
using Ion.PvDbGui.Core.Mvvc.Overloads;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using Ion.PvDbGui.Core.Translations;
using Ion.Tools.Common;
using Ion.Tools.Results;
using Ion.Tools.WPF.Events;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using Ion.Tools.WPF;
using static Ion.PvDbGui.Core.Mvvc.Enums.Enums;

namespace Ion.PvDbGui.Core.Mvvc.ViewModels;

public class PvIoItemModuleViewModel : ValidationViewModelBase
{
    /// <summary>
    /// Anchored to the whole text, so cell counts accept digits only; "12a" fails outright instead
    /// of yielding "12". The decimal patterns below are unanchored and pick the first number found
    /// anywhere in the text.
    /// </summary>
    private readonly Regex intRegex = new("^(\\d+)$");
    /// <summary>
    /// Allows one leading minus and at most 12 fractional digits, which is the same as precision,
    /// so accepted text never carries more decimals than the stored value keeps.
    /// </summary>
    private static readonly Regex negativeDecimalRegex = new("(\\-?[0-9]+\\.?[0-9]{0,12})", RegexOptions.Compiled);
    private static readonly Regex positiveDecimalRegex = new("([0-9]+\\.?[0-9]{0,12})", RegexOptions.Compiled);
    /// <summary>
    /// Alpha accepts at most 9 fractional digits, the same cap of 9 that GetAlphaFromModel and the
    /// Isc setter apply when rounding relative alpha.
    /// </summary>
    private static readonly Regex positiveDecimalRegexAlpha = new("([0-9]+\\.?[0-9]{0,9})", RegexOptions.Compiled);
    /// <summary>
    /// Number of decimals used both when rounding values before storing them and when formatting
    /// model values for display.
    /// </summary>
    private const int precision = 12;
    /// <summary>
    /// Largest magnitude allowed for any numeric field and for the derived alpha and beta figures;
    /// for example, 150000 entered as Pmax is rejected with ExceededMaximumValue.
    /// </summary>
    private const int generalTolerance = 100000;
    private readonly PvIoModule _pvIoModule;
    private readonly DelegateCommand _exportSelectedPvModuleCommand;
    private readonly DelegateCommand _saveToDbExecuteCommand;
    private readonly IEventAggregator _hub;
    /// <summary>
    /// While true, valid edits leave IsDirty alone and the Isc and Uoc setters skip coefficient
    /// conversion; the Isc getter and setter reset it to false.
    /// </summary>
    private bool _isNewModule;
    /// <summary>
    /// Relative coefficients kept for re-conversion: when Isc or Uoc changes in relative mode, the
    /// absolute coefficient is rebuilt from these values.
    /// </summary>
    private double? _alphaRelative;
    private double? _betaRelative;
    private bool _isDirty;
    /// <summary>
    /// Text as last typed or cleaned, one field per property. Null means the getter formats the
    /// model value instead; InputMatchesRegex sets these to null on rejected or empty optional
    /// input.
    /// </summary>
    private string? _pmax;
    private string? _umpp;
    private string? _impp;
    private string? _uoc;
    private string? _isc;
    private string? _noct;
    /// <summary>
    /// Length of the last accepted alpha text (digits plus point), later used as the number of
    /// decimals when relative alpha is rounded; "0.05" gives 4.
    /// </summary>
    private int _alphaLength;
    private string? _alpha;
    private int _betaLength;
    private string? _beta;
    private string? _gama;
    private string? _rs;
    private string? _cellsPerModule;
    private string? _umax;
    /// <summary>
    /// Both coefficients start in absolute units; SetAlpha and SetBeta change these, and the
    /// getters and setters read them to decide which conversion applies.
    /// </summary>
    private UnitState _alphaState = UnitState.Absolute;
    private UnitState _betaState = UnitState.Absolute;
    private string _alphaUnit = string.Empty;
    private string _betaUnit = string.Empty;

    public string AlphaUnit
    {
        get => _alphaUnit;
        set
        {
            _alphaUnit = value;
            RaisePropertyChanged();
        }
    }

    public string BetaUnit
    {
        get => _betaUnit;
        set
        {
            _betaUnit = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Rejected input sets this even for a new module, while valid input sets it only for an
    /// existing one. PropertyChanged is not raised here.
    /// </summary>
    public bool IsDirty
    {
        get => _isDirty;
        set
        {
            _isDirty = value;
            // Module selection is turned off for as long as the form holds unsaved changes.
            ModuleSelectionManipulation.IsSelectionAllowed = !IsDirty;
        }
    }

    public string ShortName
    {
        get => _pvIoModule.ShortName.Value;
        set
        {
            _pvIoModule.ShortName.Value = value;
            RaisePropertyChanged();

            // Validity is read from ModuleShortName: empty text, or text longer than 14
            // characters, records the MandatoryField error under ShortName.
            if (string.IsNullOrEmpty(_pvIoModule.ModuleShortName) || _pvIoModule.ModuleShortName.Length > 14)
                AddError(Translation.Validation_MandatoryField ?? "", "ShortName");
            else
                ClearErrors("ShortName");

            // Name edits count as unsaved changes only once the module is no longer marked new.
            if (!_isNewModule)
                IsDirty = true;

            CanExecuteChanged();
        }
    }

    public string LongName
    {
        get => _pvIoModule.ModuleType.Value;
        set
        {
            _pvIoModule.ModuleType.Value = value;
            RaisePropertyChanged();

            if (string.IsNullOrEmpty(_pvIoModule.ModuleType.Value))
                AddError(Translation.Validation_MandatoryField ?? "", "LongName");
            else
                ClearErrors("LongName");

            if (!_isNewModule)
                IsDirty = true;

            CanExecuteChanged();
        }
    }

    public string Supplier
    {
        get => _pvIoModule.Supplier.Value;
        set
        {
            _pvIoModule.Supplier.Value = value;
            RaisePropertyChanged();

            if (string.IsNullOrEmpty(_pvIoModule.Supplier.Value))
                AddError(Translation.Validation_MandatoryField ?? "", "Supplier");
            else
                ClearErrors("Supplier");

            CanExecuteChanged();
        }
    }

    public string Pmax
    {
        get
        {
            // Text the user typed takes priority, so a partly entered or rejected value stays on
            // screen until the backing field is reset to null.
            if (_pmax != null) return _pmax;
            return _pvIoModule.NominalPower.Value.HasValue
                ? Math.Round(_pvIoModule.NominalPower.Value.Value, precision).ToElsalixString(precision)
                : string.Empty;
        }
        set
        {
            // Old errors are removed first so each typed value is judged fresh; the steps below
            // add any error that still applies.
            ClearErrors("Pmax");

            // Leading zeros are removed before matching, so "007.5" continues as "7.5".
            value = TrimPrecedingZeros(value);
            _pmax = value;
            // Pmax is mandatory: empty text records MandatoryField, and text with no digits
            // empties the backing field so the getter falls back to the stored model value.
            if (!InputMatchesRegex(value, ref _pmax, positiveDecimalRegex, true))
            {
                IsDirty = true;
                return;
            }

            // Keeps only the first number the pattern finds, so "12.5kW" becomes "12.5", and that
            // cleaned text becomes the displayed value.
            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _pmax = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            // Out-of-range values record an error and leave the model untouched while the typed
            // text stays shown; zero is accepted for Pmax.
            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            // Text such as "5." passes the regex and reaches this point; it is flagged as not a
            // number, yet the parsed value is still stored below.
            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Pmax");

            // The model always receives the number rounded to 12 decimals, independent of the text
            // kept for display.
            _pvIoModule.NominalPower.Value = Math.Round(castedValue, precision);

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Same pipeline as Pmax, storing the result in the model's Vmpp.
    /// </summary>
    public string Umpp
    {
        get
        {
            if (_umpp != null) return _umpp;
            return _pvIoModule.Vmpp.Value.HasValue
                ? Math.Round(_pvIoModule.Vmpp.Value.Value, precision).ToElsalixString(precision)
                : string.Empty;
        }
        set
        {
            ClearErrors("Umpp");

            value = TrimPrecedingZeros(value);
            _umpp = value;
            if (!InputMatchesRegex(value, ref _umpp, positiveDecimalRegex, true))
            {
                IsDirty = true;
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _umpp = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Umpp");

            _pvIoModule.Vmpp.Value = Math.Round(castedValue, precision);

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Same pipeline as Pmax for Impp, with PropertyChanged raised before the trailing-point check.
    /// </summary>
    public string Impp
    {
        get
        {
            if (_impp != null) return _impp;
            return _pvIoModule.Impp.Value.HasValue
                ? Math.Round(_pvIoModule.Impp.Value.Value, precision).ToElsalixString(precision)
                : string.Empty;
        }
        set
        {
            ClearErrors("Impp");

            value = TrimPrecedingZeros(value);
            _impp = value;
            if (!InputMatchesRegex(value, ref _impp, positiveDecimalRegex, true))
            {
                IsDirty = true;
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _impp = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            _pvIoModule.Impp.Value = Math.Round(castedValue, precision);
            RaisePropertyChanged();

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Impp");

            if (!_isNewModule)
                IsDirty = true;

            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Stores into Voc. Unlike the fields above, zero is rejected, and an accepted change on an
    /// existing module re-derives the beta coefficient, which uses Voc as its base.
    /// </summary>
    public string Uoc
    {
        get
        {
            if (_uoc != null) return _uoc;
            return _pvIoModule.Voc.Value.HasValue
                ? Math.Round(_pvIoModule.Voc.Value.Value, precision).ToElsalixString(precision)
                : string.Empty;
        }
        set
        {
            ClearErrors("Uoc");

            value = TrimPrecedingZeros(value);
            _uoc = value;
            if (!InputMatchesRegex(value, ref _uoc, positiveDecimalRegex, true))
            {
                IsDirty = true;
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _uoc = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            // allowZero is false, so 0 records MustBeHigherThan0 and Voc is not overwritten with a
            // value that the beta conversion divides by.
            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, false))
            {
                IsDirty = true;
                return;
            }

            _pvIoModule.Voc.Value = Math.Round(castedValue, precision);

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Uoc");

            // For an existing module an info alert is published on every accepted Uoc change,
            // whether or not a beta conversion follows.
            if (!_isNewModule)
            {
                _hub.Publish(
                    new ShowAlert(new Alert(Translation.ModuleData_Textblock_Beta_Conversion_Updated, Alert.Type.Info)));

                IsDirty = true;

                // Beta conversion
                if (_pvIoModule.VoltageCoefficient.Value.HasValue &&
                    _betaState == UnitState.Relative)
                {
                    // Relative mode keeps the percentage fixed and rebuilds the absolute
                    // coefficient from the new Voc, e.g. -0.3 %/°C with Voc going from 40 to 50
                    // gives -0.15 instead of -0.12. If no relative figure is cached, the
                    // coefficient is left as it is but still checked against the limit.
                    if (_betaRelative != null)
                        _pvIoModule.VoltageCoefficient.Value =
                            _pvIoModule.Voc.Value * _betaRelative / 100;

                    if (Math.Abs(_pvIoModule.VoltageCoefficient.Value.Value) > generalTolerance)
                        AddError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Beta");
                    else
                        ClearError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Beta");
                }

                // Absolute mode keeps the stored coefficient fixed and refreshes the cached
                // relative figure for the new Voc, e.g. -0.12 with Voc 50 gives -0.24.
                if (_pvIoModule.VoltageCoefficient.Value.HasValue &&
                    _pvIoModule.Voc.Value.HasValue &&
                    _betaState == UnitState.Absolute)
                {
                    // Decimals come from the length of the last beta text, capped at precision,
                    // with 12 also used when no beta text has been typed.
                    _betaRelative = Math.Round(_pvIoModule.VoltageCoefficient.Value.Value * 100 /
                                               _pvIoModule.Voc.Value.Value,
                                               _betaLength == 0 || _betaLength > precision ? precision : _betaLength);

                    if (Math.Abs(_betaRelative.Value) > generalTolerance)
                        AddError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Beta");
                    else
                        ClearError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Beta");
                }
            }

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Stores into the model's Isc. Zero is rejected, and for an existing module an accepted change
    /// re-derives alpha, which uses Isc as its base.
    /// </summary>
    public string Isc
    {
        get
        {
            // Reading this property clears the new-module flag, so once the form has shown Isc,
            // later edits mark the module dirty and run conversions.
            _isNewModule = false;

            if (_isc != null) return _isc;
            return _pvIoModule.Isc.Value.HasValue
                ? Math.Round(_pvIoModule.Isc.Value.Value, precision).ToElsalixString(precision)
                : string.Empty;
        }
        set
        {
            ClearErrors("Isc");

            value = TrimPrecedingZeros(value);
            _isc = value;
            if (!InputMatchesRegex(value, ref _isc, positiveDecimalRegex, true))
            {
                IsDirty = true;
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _isc = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            // Zero is refused here because Isc appears in the divisor when relative alpha is
            // computed.
            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, false))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Isc");

            _pvIoModule.Isc.Value = Math.Round(castedValue, precision);

            // The info alert is published on every accepted Isc change for an existing module,
            // before any conversion.
            if (!_isNewModule)
            {
                _hub.Publish(
                    new ShowAlert(new Alert(Translation.ModuleData_Textblock_Alpha_Conversion_Updated, Alert.Type.Info)));

                IsDirty = true;

                // Alpha conversion
                if (_pvIoModule.CurrentCoefficient.Value.HasValue &&
                    _alphaState == UnitState.Relative)
                {
                    // Relative mode keeps the percentage and rebuilds the absolute value as rel ×
                    // Isc × 10 / 1000; 0.05 %/°C with Isc 9 gives 0.0045.
                    if (_alphaRelative != null)
                        _pvIoModule.CurrentCoefficient.Value =
                            Math.Round(_alphaRelative.Value * _pvIoModule.Isc.Value.Value * 10 / 1000, precision);

                    // The stored value is scaled by 1000, the figure shown in absolute mode,
                    // before it is compared with the limit.
                    if (_pvIoModule.CurrentCoefficient.Value * 1000 > generalTolerance)
                        AddError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Alpha");
                    else
                        ClearError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Alpha");
                }

                if (_pvIoModule.CurrentCoefficient.Value.HasValue &&
                    _pvIoModule.Isc.Value.HasValue &&
                    _alphaState == UnitState.Absolute)
                {
                    // Absolute mode refreshes the relative figure as 1000 × coefficient / (Isc ×
                    // 10); 0.0045 with Isc 9 gives 0.05, rounded to the typed alpha length or to 9
                    // decimals.
                    _alphaRelative = Math.Round(1000 * _pvIoModule.CurrentCoefficient.Value.Value /
                                                (_pvIoModule.Isc.Value.Value * 10),
                                                _alphaLength == 0 || _alphaLength > 9 ? 9 : _alphaLength);

                    if (_alphaRelative > generalTolerance)
                        AddError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Alpha");
                    else
                        ClearError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Alpha");
                }
            }

            // Reset again, so a module created as new stops being new after its first Isc edit
            // even if the getter has not run.
            _isNewModule = false;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Optional field: empty or unmatched text clears the model's Noct, marks the form dirty and
    /// refreshes the display, which then shows an empty string.
    /// </summary>
    public string Noct
    {
        get
        {
            return _noct ?? (_pvIoModule.Noct.Value.HasValue
                ? _pvIoModule.Noct.Value.ToElsalixString(precision)
                : string.Empty);
        }
        set
        {
            ClearErrors("Noct");

            value = TrimPrecedingZeros(value);
            _noct = value;
            // Called without the mandatory flag, so empty input records no error and simply
            // removes the value.
            if (!InputMatchesRegex(value, ref _noct, positiveDecimalRegex))
            {
                _pvIoModule.Noct.Value = null;
                IsDirty = true;
                RaisePropertyChanged();
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _noct = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Noct");

            _pvIoModule.Noct.Value = Math.Round(castedValue, precision);

            if (!_isNewModule)
                IsDirty = true;

            CanExecuteChanged();
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Absolute alpha is shown multiplied by 1000 and relative alpha as a percentage of Isc; the
    /// setter converts the typed figure back into the model's stored coefficient.
    /// </summary>
    public string Alpha
    {
        get
        {
            // Until SetAlpha clears it, the typed text is shown as typed, even after the model
            // value has been converted.
            if (_alpha != null) return _alpha;

            return _pvIoModule.CurrentCoefficient.Value.HasValue
                ? GetAlphaFromModel()
                : string.Empty;
        }
        set
        {
            ClearErrors("Alpha");

            value = TrimPrecedingZeros(value);
            _alpha = value;
            if (!InputMatchesRegex(value, ref _alpha, positiveDecimalRegexAlpha, true))
            {
                IsDirty = true;
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegexAlpha);
            _alpha = value;

            // Recorded after cleaning, so the rounding length reflects the accepted text rather
            // than the raw input.
            _alphaLength = value.Length;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Alpha");

            // Absolute input is divided by 1000 before storing: typed 2.5 is kept as 0.0025, and
            // GetAlphaFromModel multiplies it back for display.
            if (_alphaState == UnitState.Absolute)
                _pvIoModule.CurrentCoefficient.Value = Math.Round(castedValue / 1000, precision);
            else
            {
                // A relative figure needs Isc; without one the model coefficient is left unchanged
                // and only the typed text is kept.
                if (_pvIoModule.Isc.Value.HasValue)
                    _pvIoModule.CurrentCoefficient.Value =
                        Math.Round(castedValue * _pvIoModule.Isc.Value.Value * 10 / 1000, precision);
            }

            if (!_isNewModule)
                IsDirty = true;

            // The limit is checked on the displayed absolute figure, the stored value times 1000.
            if (_pvIoModule.CurrentCoefficient.Value.HasValue)
            {
                if ((double)_pvIoModule.CurrentCoefficient.Value * 1000 > generalTolerance)
                    AddError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Alpha");
                else
                    ClearError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Alpha");
            }

            if (_pvIoModule.CurrentCoefficient.Value.HasValue &&
                _pvIoModule.Isc.Value.HasValue)
            {
                // Refreshes the cached relative figure from what was just stored, rounded to as
                // many decimals as the accepted text had characters.
                _alphaRelative = Math.Round(1000 * (double)_pvIoModule.CurrentCoefficient.Value /
                                            ((double)_pvIoModule.Isc.Value *
                                             10), _alphaLength);
                if (_alphaRelative > generalTolerance)
                    AddError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Alpha");
            }

            CanExecuteChanged();
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Beta accepts negative values and zero. Absolute beta is stored as typed; relative beta is a
    /// percentage of Uoc.
    /// </summary>
    public string Beta
    {
        get
        {
            if (_beta != null) return _beta;

            return _pvIoModule.VoltageCoefficient.Value.HasValue
                ? GetBetaFromModel()
                : string.Empty;
        }
        set
        {
            ClearErrors("Beta");

            _beta = value;

            // A lone minus sign is kept on screen with a MustBeNumber error and the method returns
            // before anything else runs, leaving IsDirty and the model unchanged.
            if (value == "-")
            {
                AddError(Translation.Validation_MustBeNumber ?? "", "Beta");
                return;
            }

            value = TrimPrecedingZeros(value);
            _beta = value;
            // Uses the pattern that allows a leading minus, so "-0.35" passes as a whole.
            if (!InputMatchesRegex(value, ref _beta, negativeDecimalRegex, true))
            {
                IsDirty = true;
                return;
            }

            value = TakeValidRegexGroup(value, negativeDecimalRegex);
            _beta = value;

            _betaLength = value.Length;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            // LessThanZero with zero allowed: a positive number records MustBeNegativeNumber and
            // is not stored.
            if (!IsWithinBoundaries(castedValue, AllowedValues.LessThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Beta");

            // Absolute figures are stored directly; relative ones are turned into an absolute
            // value through Voc, e.g. -0.3 %/°C with Voc 40 is stored as -0.12.
            if (_betaState == UnitState.Absolute)
                _pvIoModule.VoltageCoefficient.Value = Math.Round(castedValue, precision);
            else
            {
                // Without a Voc value a relative entry cannot be converted, so the stored
                // coefficient stays as it was.
                if (_pvIoModule.Voc.Value.HasValue)
                    _pvIoModule.VoltageCoefficient.Value =
                        Math.Round(_pvIoModule.Voc.Value.Value * castedValue / 100, precision);
            }

            if (!_isNewModule)
                IsDirty = true;

            if (_pvIoModule.VoltageCoefficient.Value.HasValue)
            {
                if (Math.Abs((double)_pvIoModule.VoltageCoefficient.Value.Value) > generalTolerance)
                    AddError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Beta");
                else
                    ClearError(Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? "", "Beta");
            }

            // The cached relative figure used by the Uoc setter is recomputed from the stored
            // value as coefficient × 100 / Voc, rounded to the length of the typed text.
            if (_pvIoModule.VoltageCoefficient.Value.HasValue &&
                _pvIoModule.Voc.Value.HasValue)
            {
                _betaRelative = Math.Round((double)_pvIoModule.VoltageCoefficient.Value.Value * 100 /
                                           (double)_pvIoModule.Voc.Value.Value, _betaLength);

                if (Math.Abs((double)_betaRelative.Value) > generalTolerance)
                    AddError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Beta");
                else
                    ClearError(Translation.Validation_RelativeValueAlphaOutOfLimit ?? "", "Beta");
            }

            CanExecuteChanged();
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Optional negative field stored in PowerCoefficient; like Beta, a lone "-" is kept with a
    /// MustBeNumber error, and empty or unmatched text removes the stored value.
    /// </summary>
    public string Gama
    {
        get
        {
            return _gama ?? (_pvIoModule.PowerCoefficient.Value.HasValue
                ? _pvIoModule.PowerCoefficient.Value.ToElsalixString(precision)
                : string.Empty);
        }
        set
        {
            ClearErrors("Gama");

            _gama = value;

            if (value == "-")
            {
                AddError(Translation.Validation_MustBeNumber ?? "", "Gama");
                return;
            }

            value = TrimPrecedingZeros(value);
            _gama = value;
            // Non-mandatory call: a failed match nulls the backing text and the model value
            // together, so the field shows empty.
            if (!InputMatchesRegex(value, ref _gama, negativeDecimalRegex))
            {
                _pvIoModule.PowerCoefficient.Value = null;
                IsDirty = true;
                RaisePropertyChanged();
                return;
            }

            value = TakeValidRegexGroup(value, negativeDecimalRegex);
            _gama = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            // Zero is allowed, and positive numbers are rejected with MustBeNegativeNumber.
            if (!IsWithinBoundaries(castedValue, AllowedValues.LessThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Gama");

            _pvIoModule.PowerCoefficient.Value = Math.Round(castedValue, precision);

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Optional non-negative field stored in SerialResistance, following the same pipeline as Noct.
    /// </summary>
    public string Rs
    {
        get
        {
            return _rs ?? (_pvIoModule.SerialResistance.Value.HasValue
                ? _pvIoModule.SerialResistance.Value.ToElsalixString(precision)
                : string.Empty);
        }
        set
        {
            ClearErrors("Rs");

            value = TrimPrecedingZeros(value);
            _rs = value;
            // Empty or unmatched input clears the stored resistance and refreshes the display
            // instead of keeping the earlier value.
            if (!InputMatchesRegex(value, ref _rs, positiveDecimalRegex))
            {
                _pvIoModule.SerialResistance.Value = null;
                IsDirty = true;
                RaisePropertyChanged();
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _rs = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);


            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Rs");

            _pvIoModule.SerialResistance.Value = Math.Round(castedValue, precision);

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Free text with no validation; the getter maps a null or empty cell type to an empty string.
    /// </summary>
    public string Technology
    {
        get => string.IsNullOrEmpty(_pvIoModule.CellType.Value)
            ? string.Empty
            : _pvIoModule.CellType.Value;
        set
        {
            _pvIoModule.CellType.Value = value;

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Optional whole number stored as a 64-bit integer in NumberOfCells, shown with plain ToString
    /// instead of the decimal formatting the other fields use.
    /// </summary>
    public string CellsPerModule
    {
        get
        {
            return _cellsPerModule ?? (_pvIoModule.NumberOfCells.Value.HasValue
                ? _pvIoModule.NumberOfCells.Value.ToString() ?? string.Empty
                : string.Empty);
        }
        set
        {
            ClearErrors("CellsPerModule");

            value = TrimPrecedingZeros(value);
            _cellsPerModule = value;
            // The anchored pattern accepts digits only, so "12a" or "1.5" clears the stored count
            // and the field shows empty.
            if (!InputMatchesRegex(value, ref _cellsPerModule, intRegex))
            {
                _pvIoModule.NumberOfCells.Value = null;
                IsDirty = true;
                RaisePropertyChanged();
                return;
            }

            value = TakeValidRegexGroup(value, intRegex);
            _cellsPerModule = value;

            // Zero-trimming has already turned input like "0012" into "12" before this conversion.
            var castedValue = Convert.ToInt64(value, CultureInfo.InvariantCulture);

            // The count goes through the same double-based range check as the decimal fields, so
            // zero passes and anything above 100000 is refused.
            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            _pvIoModule.NumberOfCells.Value = castedValue;

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// Optional field stored in MaxSystemVoltageEu, handled like Noct.
    /// </summary>
    public string Umax
    {
        get
        {
            return _umax ?? (_pvIoModule.MaxSystemVoltageEu.Value.HasValue
                ? _pvIoModule.MaxSystemVoltageEu.Value.ToElsalixString(precision)
                : string.Empty);
        }
        set
        {
            ClearErrors("Umax");

            value = TrimPrecedingZeros(value);
            _umax = value;
            // The property name is passed explicitly; it matches the name CallerMemberName would
            // supply from inside this setter.
            if (!InputMatchesRegex(value, ref _umax, positiveDecimalRegex, false, "Umax"))
            {
                _pvIoModule.MaxSystemVoltageEu.Value = null;
                IsDirty = true;
                RaisePropertyChanged();
                return;
            }

            value = TakeValidRegexGroup(value, positiveDecimalRegex);
            _umax = value;

            var castedValue = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            if (!IsWithinBoundaries(castedValue, AllowedValues.GreaterThanZero, true))
            {
                IsDirty = true;
                return;
            }

            if (value.Last() == '.')
                AddError(Translation.Validation_MustBeNumber ?? "", "Umax");

            _pvIoModule.MaxSystemVoltageEu.Value = Math.Round(castedValue, precision);

            if (!_isNewModule)
                IsDirty = true;

            RaisePropertyChanged();
            CanExecuteChanged();
        }
    }

    /// <summary>
    /// The save command must be non-null, because CanExecuteChanged calls it directly; the export
    /// command is reached through a null check. isNewModule decides whether early edits count as
    /// unsaved changes.
    /// </summary>
    public PvIoItemModuleViewModel(PvIoModule pvIoModule, DelegateCommand saveToDbExecuteCommand,
        DelegateCommand exportSelectedPvModuleCommand, IEventAggregator hub, bool isNewModule)
    {
        _pvIoModule = pvIoModule;
        _saveToDbExecuteCommand = saveToDbExecuteCommand;
        _exportSelectedPvModuleCommand = exportSelectedPvModuleCommand;
        _hub = hub;
        _isNewModule = isNewModule;
    }

    /// <summary>
    /// Runs after each successful edit so both commands re-evaluate whether they can run against
    /// the current values and errors.
    /// </summary>
    private void CanExecuteChanged()
    {
        _saveToDbExecuteCommand.RaiseCanExecuteChanged();
        _exportSelectedPvModuleCommand?.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Formats the stored current coefficient for the current alpha unit: ×1000 in absolute mode,
    /// or 1000 × coefficient / (Isc × 10) in relative mode, e.g. 0.0045 with Isc 9 shows 0.05.
    /// </summary>
    private string GetAlphaFromModel()
    {
        if (_alphaState == UnitState.Absolute)
        {
            if (_pvIoModule.CurrentCoefficient.Value != null)
                return (Math.Round(_pvIoModule.CurrentCoefficient.Value.Value * 1000, precision)).ToElsalixString(
                    precision);
            return string.Empty;
        }

        // A missing or over-long rounding length is fixed at 9 and written back to the field, so
        // later Alpha and Isc calculations use it as well.
        if (_alphaLength == 0 || _alphaLength > 9)
            _alphaLength = 9;

        // Relative alpha needs both the coefficient and Isc; if either is missing the field shows
        // empty.
        if (_pvIoModule.CurrentCoefficient.Value.HasValue &&
            _pvIoModule.Isc.Value.HasValue)
            return (Math.Round(1000 * _pvIoModule.CurrentCoefficient.Value.Value /
                               (_pvIoModule.Isc.Value.Value * 10), _alphaLength))
                .ToElsalixString(
                    precision);
        return string.Empty;
    }

    /// <summary>
    /// Formats the stored voltage coefficient for the current beta unit: unchanged in absolute
    /// mode, or coefficient × 100 / Voc in relative mode, e.g. -0.12 with Voc 40 shows -0.3.
    /// </summary>
    private string GetBetaFromModel()
    {
        if (_betaState == UnitState.Absolute)
        {
            if (_pvIoModule.VoltageCoefficient.Value != null)
                return (Math.Round(_pvIoModule.VoltageCoefficient.Value.Value, precision)).ToElsalixString(precision);
            return string.Empty;
        }

        // Like the alpha version, this clamps the stored length to precision and keeps the clamped
        // value in the field.
        if (_betaLength == 0 || _betaLength > precision)
            _betaLength = precision;

        if (_pvIoModule.VoltageCoefficient.Value.HasValue && _pvIoModule.Voc.Value.HasValue)
            return (Math.Round((double)_pvIoModule.VoltageCoefficient.Value.Value * 100 /
                               (double)_pvIoModule.Voc.Value.Value, _betaLength))
                .ToElsalixString(precision);
        return string.Empty;
    }

    /// <summary>
    /// Strips leading zeros from the integer part while keeping a leading minus and the fractional
    /// part: "007.50" becomes "7.50", "-00.5" becomes "-0.5" and "000" becomes "0". Null or empty
    /// input returns an empty string.
    /// </summary>
    private string TrimPrecedingZeros(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        // The sign is taken off first so TrimStart can reach the zeros behind it, and it is put
        // back in front afterwards.
        var isNegative = value.StartsWith("-");

        if (isNegative)
            value = value[1..];

        // Only the text before the first point and the part after it survive; "1.2.3" comes back
        // as "1.2", and text with no point comes back without one.
        var parts = value.Split('.');
        var integerPart = parts[0].TrimStart('0');
        // An integer part made only of zeros collapses to a single "0", so ".5" becomes "0.5".
        integerPart = string.IsNullOrEmpty(integerPart) ? "0" : integerPart;
        var stringBuilder = new StringBuilder();
        stringBuilder.Append(isNegative ? "-" : string.Empty);
        stringBuilder.Append(integerPart);
        stringBuilder.Append(parts.Length > 1 ? "." + parts[1] : string.Empty);

        return stringBuilder.ToString();
    }

    /// <summary>
    /// Returns true only for non-blank text in which the pattern finds a match. Otherwise mandatory
    /// fields record MandatoryField under the calling property and keep their backing text, while
    /// optional fields get their backing text nulled; blank input reaches this point as "" or
    /// whitespace.
    /// </summary>
    private bool InputMatchesRegex(string? value, ref string? backingStore, Regex regex, bool mandatory = false,
        [CallerMemberName] string? callerName = null)
    {
        // Whitespace-only text counts as empty, so "   " is treated as no input rather than as
        // unmatched text.
        if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
        {
            if (regex.IsMatch(value))
                return true;

            // Unmatched text is dropped from the backing field, so the getter falls back to the
            // model value.
            backingStore = null;
            return false;
        }

        if (mandatory)
            AddError(Translation.Validation_MandatoryField, callerName);
        else
            backingStore = null;

        return false;
    }

    /// <summary>
    /// Returns the whole first match, not a capture group: "abc-3.5x" with the negative pattern
    /// gives "-3.5", and "5-3" gives "5". Text with no match is returned unchanged, and null
    /// becomes empty.
    /// </summary>
    private string TakeValidRegexGroup(string? value, Regex regex)
    {
        if (value != null)
        {
            var match = regex.Match(value);
            if (match.Success)
                value = match.Groups[0].Value;
            return value;
        }

        return string.Empty;
    }

    /// <summary>
    /// Applies the sign and magnitude rules and records only the first failure message under the
    /// calling property's name, the same key its ClearErrors call uses, so the next edit removes
    /// it.
    /// </summary>
    private bool IsWithinBoundaries(double prop, AllowedValues allowValues, bool allowZero, [CallerMemberName] string? callerName = null)
    {
        var valueWithinLimits = GetValueErrors(prop, allowValues, allowZero, generalTolerance);
        if (valueWithinLimits.IsFailed)
        {
            var error = valueWithinLimits.Errors.FirstOrDefault();
            if (error != null)
                AddError(error.Message, callerName);
        }

        return valueWithinLimits.IsSuccess;
    }

    /// <summary>
    /// Sign rules are checked before magnitude, so at most one message is produced: -5 under
    /// GreaterThanZero gives MustBeNonNegativeNumber, while -200000 under LessThanZero passes the
    /// sign check and fails with ExceededMaximumValue.
    /// </summary>
    private Result<bool> GetValueErrors(double? value, AllowedValues allowValues, bool allowZero, int tolerance)
    {
        if (allowValues == AllowedValues.GreaterThanZero)
        {
            if (!allowZero)
            {
                // Zero is refused only when allowZero is false, which in this class happens only
                // for Uoc and Isc.
                if (value is 0)
                    return Result.Fail(Translation.Validation_MustBeHigherThan0, -1);
            }

            if (value is < 0)
                return Result.Fail(Translation.Validation_MustBeNonNegativeNumber, -1);
        }

        if (allowValues == AllowedValues.LessThanZero)
        {
            if (!allowZero)
            {
                if (value is 0)
                    return Result.Fail(Translation.Validation_MustBeNegativeNumber, -1);
            }

            // Positive values are refused in LessThanZero mode whatever allowZero says; that flag
            // only controls zero.
            if (value is > 0)
                return Result.Fail(Translation.Validation_MustBeNegativeNumber, -1);
        }

        // The magnitude limit applies in both directions through Math.Abs.
        if (value != null && Math.Abs(value.Value) > tolerance)
            return Result.Fail(Translation.Validation_ExceededMaximumValue, -1);

        return Result.Ok();
    }

    /// <summary>
    /// Switches the alpha display unit unless the field holds a MustBeNumber error. Clearing _alpha
    /// makes the getter reformat the stored coefficient in the new unit; the stored model value is
    /// not changed.
    /// </summary>
    internal void SetAlpha(UnitState state)
    {
        var erros = GetErrors("Alpha").Cast<string>().ToList();
        // With text like "2." still pending, the switch is refused and the state and label stay as
        // they are.
        if (erros.Contains(Translation.Validation_MustBeNumber))
            return;

        _alphaState = state;
        _alpha = null;
        AlphaUnit = state == UnitState.Absolute ? "mA/°C" : "%/°C";
        RaisePropertyChanged("Alpha");
    }

    /// <summary>
    /// Same as SetAlpha for beta, but a MustBeNegativeNumber error also blocks the switch.
    /// Afterwards the getter reformats the stored voltage coefficient in V/°C or as a percentage of
    /// Voc.
    /// </summary>
    internal void SetBeta(UnitState state)
    {
        var erros = GetErrors("Beta").Cast<string>().ToList();
        if (erros.Contains(Translation.Validation_MustBeNegativeNumber) ||
            erros.Contains(Translation.Validation_MustBeNumber))
            return;

        _betaState = state;
        _beta = null;
        BetaUnit = state == UnitState.Absolute ? "V/°C" : "%/°C";
        RaisePropertyChanged("Beta");
    }

    /// <summary>
    /// Returns the instance this view model has been editing, with every accepted value already
    /// written into it.
    /// </summary>
    internal PvIoModule GetPvIoModule()
    {
        return _pvIoModule;
    }
}
