/*
 * Backs an editing form for the inputs of an STC correction: measurement conditions (front and
 * back irradiance, module temperature, module and string counts) and module data (alpha, beta,
 * gamma, Rs, bifaciality). Each text property's setter fills an emptied entry with a default from
 * StcData.IuCurveData, keeps the raw text for display, validates it step by step against regexes
 * and value bounds, and only on success writes the rounded number into StcData.StcInputs. After
 * most validation outcomes the per-property errors from the base class are condensed into one
 * summary string per group, and an irradiance warning flag is recomputed. Alpha and beta can be
 * shown in absolute or relative units; switching drops the shown text so the getter rebuilds it
 * from the model in the new unit. Module data can also be exported to, or loaded from, a PvModule.
 */
using Ion.PvDb.Core.Models;
using PvPostProcModule.Models.Enums;
using PvPostProcModule.Models.StcModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PvPostProcModule.Mvvc.Helper;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

using Ion.PvDbGui.Core.Commands;

using Ion.Tools.Results.Helpers;
using PvPostProcModule.Translations;
using Array = System.Array;
using Ion.PvDbGui.Core.Mvvc.Overloads;
using System.Reflection.Metadata;
using PvPostProcModule.Mvvc.Validation;
using PvPostProcModule.Services.ServiceStc;
using PvPostProcModule.Mvvc.Enums;
using System.Runtime.CompilerServices;

namespace PvPostProcModule.Mvvc.ViewModels
{
    using Enums = PvPostProcModule.Mvvc.Enums;

    /// <summary>
    /// Validation state lives in the base class: setters call ClearErrors, AddError and GetErrors
    /// on it, keyed by property name, and the unit toggles read its HasErrors.
    /// </summary>
    public class StcViewModel : ValidationViewModelBase
    {
        /// <summary>
        /// Unit in which the Alpha or Beta text is read and written; changed only through SetAlpha
        /// or SetBeta, whose guards can refuse the switch.
        /// </summary>
        private Enums.UnitState _alphaState;
        private Enums.UnitState _betaState;
        /// <summary>
        /// Relative value in %/°C last derived by the Alpha or Beta setter or by the model getters;
        /// the setters use it for the limit check.
        /// </summary>
        private double? _alphaRelative;
        private double? _betaRelative;

        private bool _isIrradianceWarningVisible;

        /// <summary>
        /// Raw text last entered for each input. A setter stores it before validating, so the box
        /// keeps showing what was typed even when it is rejected; it can therefore differ from the
        /// number in StcData.StcInputs, which only changes on success. A regex mismatch resets the
        /// field to null.
        /// </summary>
        private string _irradianceFront;
        private string _irradianceBack;
        private string _moduleTemp;
        private string _numberOfModules;
        private string _numberOfStrings;
        private string _alpha;
        private string _beta;
        private string _gama;
        private string _rs;
        private string _bf;

        /// <summary>
        /// Order matters: the calculation runs first, then both unit states are set to the enum's
        /// zero value, which also sets the unit labels, then SetOtherInputs pushes the starting
        /// values through the setters so the validation pipeline runs on each of them.
        /// </summary>
        public StcViewModel(StcData stcData)
        {
            StcData = stcData;

            CalculationStc.Calculate(stcData);

            // SetAlpha and SetBeta drop the shown text, so the Alpha and Beta getters build their
            // first text from the model; neither property is assigned in SetOtherInputs.
            SetAlpha(0);
            SetBeta(0);

            ToggleUnitCommandAlpha = new DelegateCommand(ToggleAlpha);
            ToggleUnitCommandBeta = new DelegateCommand(ToggleBeta);

            SetOtherInputs();
        }

        public StcData StcData { get; set; }

        /// <summary>
        /// True when the last stored front irradiance lies between 1 and 300 inclusive; recomputed
        /// in UpdateMeasurementErrors and forced false there when the front irradiance error is the
        /// one displayed.
        /// </summary>
        public bool IsIrradianceWarningVisible
        {
            get
            {
                return _isIrradianceWarningVisible;
            }
            set
            {
                _isIrradianceWarningVisible = value;

                RaisePropertyChanged(nameof(IsIrradianceWarningVisible));
            }
        }

        #region Units Logic

        /// <summary>
        /// Unit labels start empty and get their first value when the constructor calls SetAlpha
        /// and SetBeta.
        /// </summary>
        private string _alphaUnit = string.Empty;
        private string _betaUnit = string.Empty;

        public string AlphaUnit
        {
            get { return _alphaUnit; }
            set
            {
                _alphaUnit = value;
                RaisePropertyChanged(nameof(AlphaUnit));

            }
        }

        public string BetaUnit
        {
            get { return _betaUnit; }
            set
            {
                _betaUnit = value;
                RaisePropertyChanged(nameof(BetaUnit));

            }
        }

        /// <summary>
        /// Bound to the unit switch buttons; each flips the unit state through ToggleAlpha or
        /// ToggleBeta, which do nothing while any validation error exists.
        /// </summary>
        public DelegateCommand ToggleUnitCommandAlpha { get; }
        public DelegateCommand ToggleUnitCommandBeta { get; }

        #endregion

        /// <summary>
        /// Front irradiance text. Its setter is the pattern for every numeric input below: default
        /// for empty text, reject a lone minus sign and a trailing dot, trim leading zeros, match a
        /// regex, extract the valid part, parse with the invariant culture, check bounds, then
        /// store the rounded number. Each failure refreshes the summaries and returns before
        /// StcInputs is touched; most also record an error message.
        /// </summary>
        public string IrradianceFront
        {
            get
            {
                return _irradianceFront;
            }

            set
            {
                // Errors from the previous entry are dropped first, so only problems with this
                // value remain.
                ClearErrors(nameof(IrradianceFront));

                // An emptied box is refilled with the measured front irradiance, or 1 if none was
                // measured, so the field never stays blank.
                if (value == string.Empty)
                {
                    if (!double.IsNaN(StcData.IuCurveData.MeasurementData.IrradianceFront))
                    {
                        value = StcData.IuCurveData.MeasurementData.IrradianceFront.ToElsalixString();
                    }
                    else
                        value = "1";
                }

                // The literal text NaN is replaced by the same fallback of 1.
                if (value == "NaN")
                    value = "1";

                _irradianceFront = value;

                // A lone minus sign is what the box holds midway through typing a negative number;
                // it is kept for display but flagged as not a number.
                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber ?? ""}", nameof(IrradianceFront));
                    UpdateErrorInputStatus();
                    return;
                }

                // TrimPrecedingZeros runs before the remaining checks, and its result replaces the
                // displayed text.
                value = Validation.Validation.TrimPrecedingZeros(value);

                _irradianceFront = value;

                // A trailing dot, as in 12. while typing 12.5, is kept on screen but flagged as
                // not a number, so StcInputs keeps its previous value until the number is
                // complete.
                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(IrradianceFront));
                    UpdateErrorInputStatus();
                    return;
                }

                // A mismatch clears _irradianceFront through the ref argument; no message is added
                // for it unless the text was NaN or blank.
                if (!InputMatchesRegex(value, ref _irradianceFront, Validation.Validation.PositiveDecimalRegex, isMandatoryField: true))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                // Only the part matching the regex group is kept, and it becomes the displayed
                // text.
                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegex);

                _irradianceFront = value;

                // Parsed with the invariant culture, so the decimal separator must be a dot
                // whatever the user's locale.
                var irradianceFront = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                // Front irradiance must be positive and zero is rejected (allowZero false), unlike
                // the back side.
                if (!IsWithinBoundaries(irradianceFront, Enums.AllowedValues.Positive, false))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                // Rounded to Validation.Precision decimals; this is the only place the setter
                // changes StcData.
                StcData.StcInputs.IrradianceFront = Math.Round(irradianceFront, Validation.Validation.Precision);

                // Summaries are refreshed after the store so the irradiance warning sees the new
                // value.
                UpdateErrorInputStatus();

                // PropertyChanged is raised only on this success path, so bound controls re-read
                // the cleaned text.
                RaisePropertyChanged(nameof(IrradianceFront));
            }
        }

        /// <summary>
        /// Same pipeline as IrradianceFront, except that the fallback for empty or NaN text is 0.
        /// </summary>
        public string IrradianceBack
        {
            get
            {
                return _irradianceBack;
            }

            set
            {
                ClearErrors(nameof(IrradianceBack));

                if (value == string.Empty)
                {
                    if (!double.IsNaN(StcData.IuCurveData.MeasurementData.IrradianceBack))
                    {
                        value = StcData.IuCurveData.MeasurementData.IrradianceBack.ToElsalixString();
                    }
                    else
                        value = "0";
                }

                if (value == "NaN")
                    value = "0";

                _irradianceBack = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber ?? ""}", nameof(IrradianceBack));
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _irradianceBack = value;

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(IrradianceBack));
                    UpdateErrorInputStatus();
                    return;
                }

                if (!InputMatchesRegex(value, ref _irradianceBack, Validation.Validation.PositiveDecimalRegex, isMandatoryField: true, callerName: nameof(IrradianceBack)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegex);

                _irradianceBack = value;

                var irrBack = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                // allowZero is true here, so a back irradiance of 0 passes.
                if (!IsWithinBoundaries(irrBack, Enums.AllowedValues.Positive, true, callerName: nameof(IrradianceBack)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.IrradianceBack = Math.Round(irrBack, Validation.Validation.Precision);

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(IrradianceBack));
            }
        }

        public string ModuleTemp
        {
            get
            {
                // Before any text was set, the getter shows the stored StcInputs.ModuleTemp, or an
                // empty string when that is null.
                return _moduleTemp ?? (StcData.StcInputs.ModuleTemp != null ? StcData.StcInputs.ModuleTemp.Value.ToElsalixString() : string.Empty);
            }

            set
            {
                ClearErrors(nameof(ModuleTemp));

                // Empty text falls back to the measured module temperature, or 0 when none was
                // measured.
                if (value == string.Empty)
                {
                    if (!double.IsNaN(StcData.IuCurveData.MeasurementData.ModuleTemp))
                    {
                        value = StcData.IuCurveData.MeasurementData.ModuleTemp.ToElsalixString();
                    }
                    else
                        value = "0";
                }


                if (value == "NaN")
                    value = "0";

                _moduleTemp = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber ?? ""}", nameof(ModuleTemp));
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _moduleTemp = value;

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(ModuleTemp));
                    UpdateErrorInputStatus();
                    return;
                }

                if (!InputMatchesRegex(value, ref _moduleTemp, Validation.Validation.PositiveDecimalRegex, isMandatoryField: true, callerName: nameof(ModuleTemp)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegex);

                _moduleTemp = value;

                var moduleTemp = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                // Zero is accepted; the sign rule comes from AllowedValues.Positive, as for the
                // irradiances.
                if (!IsWithinBoundaries(moduleTemp, Enums.AllowedValues.Positive, true, callerName: nameof(ModuleTemp)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.ModuleTemp = Math.Round(moduleTemp, Validation.Validation.Precision);

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(ModuleTemp));
            }
        }

        /// <summary>
        /// Module count, validated with IntRegex and parsed as an int; zero is rejected. The
        /// empty-text fallback uses the measured count, or 1 when that is NaN.
        /// </summary>
        public string NumberOfModules
        {
            get
            {
                return _numberOfModules;
            }

            set
            {
                ClearErrors(nameof(NumberOfModules));

                if (value == string.Empty)
                {
                    if (!double.IsNaN(StcData.IuCurveData.MeasurementConditions.NumberOfModules))
                    {
                        value = StcData.IuCurveData.MeasurementConditions.NumberOfModules.ToString();
                    }
                    else
                        value = "1";
                }


                if (value == string.Empty)
                    value = StcData.IuCurveData.MeasurementConditions.NumberOfModules.ToString();

                if (value == "NaN")
                    value = "1";

                _numberOfModules = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber ?? ""}", nameof(NumberOfModules));
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _numberOfModules = value;

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(NumberOfModules));
                    UpdateErrorInputStatus();
                    return;
                }

                if (!InputMatchesRegex(value, ref _numberOfModules, Validation.Validation.IntRegex, isMandatoryField: true, callerName: nameof(NumberOfModules)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.IntRegex);

                _numberOfModules = value;

                // The text already passed IntRegex; the int is widened to double for
                // IsWithinBoundaries.
                var numberOfModules = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                if (!IsWithinBoundaries(numberOfModules, Enums.AllowedValues.Positive, false, callerName: nameof(NumberOfModules)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.NumberOfModules = numberOfModules;

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(NumberOfModules));
            }
        }

        /// <summary>
        /// Same rules as NumberOfModules, fed from the measured string count and stored as
        /// StcInputs.NumberOfStrings.
        /// </summary>
        public string NumberOfStrings
        {
            get
            {
                return _numberOfStrings;
            }

            set
            {
                ClearErrors(nameof(NumberOfStrings));

                if (value == string.Empty)
                {
                    if (!double.IsNaN(StcData.IuCurveData.MeasurementConditions.NumberOfStrings))
                    {
                        value = StcData.IuCurveData.MeasurementConditions.NumberOfStrings.ToString();
                    }
                    else
                        value = "1";
                }

                if (value == "NaN")
                    value = "1";

                _numberOfStrings = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber ?? ""}", nameof(NumberOfStrings));
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _numberOfStrings = value;

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(NumberOfStrings));
                    UpdateErrorInputStatus();
                    return;
                }

                if (!InputMatchesRegex(value, ref _numberOfStrings, Validation.Validation.IntRegex, isMandatoryField: true, callerName: nameof(NumberOfStrings)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.IntRegex);

                _numberOfStrings = value;

                var numberOfStrings = Convert.ToInt32(value, CultureInfo.InvariantCulture);

                if (!IsWithinBoundaries(numberOfStrings, Enums.AllowedValues.Positive, false, callerName: nameof(NumberOfStrings)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.NumberOfStrings = numberOfStrings;

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(NumberOfStrings));
            }
        }

        /// <summary>
        /// Character count of the last accepted Alpha text, reused as the number of decimal places
        /// when converting between units. Example: text 0.05 gives 4.
        /// </summary>
        private int _alphaLength = 0;

        /// <summary>
        /// Temperature coefficient of current, entered in mA/°C (absolute) or %/°C (relative)
        /// depending on _alphaState. StcInputs.Alpha is always stored in the absolute unit, so
        /// relative input is converted with Isc before it is stored.
        /// </summary>
        public string Alpha
        {
            get
            {
                // With no text held (initially, after a unit switch, or after a regex mismatch)
                // the getter derives the text from the model in the current unit.
                return !string.IsNullOrEmpty(_alpha) ? _alpha : GetAlphaFromModel();
            }

            set
            {
                ClearErrors(nameof(Alpha));

                // The empty-text default depends on the unit: the module's current coefficient
                // times 1000 in absolute mode, or that coefficient as a percentage of Isc in
                // relative mode; 0 when no coefficient is known.
                if (value == string.Empty)
                {
                    if (_alphaState == Enums.UnitState.Absolute)
                    {
                        if (StcData.IuCurveData.PvModule.CurrentCoefficient.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.CurrentCoefficient.Value))
                        {
                            value = (StcData.IuCurveData.PvModule.CurrentCoefficient.Value * 1000).ToElsalixString();
                        }
                        else
                            value = 0.ToString();
                    }
                    else
                    { 
                        if (StcData.IuCurveData.PvModule.CurrentCoefficient.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.CurrentCoefficient.Value))
                        {
                            // 1000 * coefficient / (Isc * 10) equals coefficient / Isc * 100.
                            // Example: coefficient 0.005 and Isc 10 give 5 / 100 = 0.05 %/°C,
                            // rounded to 9 places.
                            value = (Math.Round((1000 * (double)StcData.IuCurveData.PvModule.CurrentCoefficient.Value) / ((double)StcData.IuCurveData.PvModule.Isc.Value * 10), 9)).ToElsalixString();
                        }
                        else
                            value = 0.ToString();
                    }
                }

                if (value == "NaN")
                    value = "0";

                _alpha = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber ?? ""}", nameof(Alpha));
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _alpha = value;

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(Alpha));
                    UpdateErrorInputStatus();
                    return;
                }

                if (!InputMatchesRegex(value, ref _alpha, Validation.Validation.PositiveDecimalRegexAlpha, isMandatoryField: true, callerName: nameof(Alpha)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegexAlpha);

                _alpha = value;

                // The length is taken after the regex group is extracted, so it counts only the
                // accepted characters, sign and dot included.
                _alphaLength = value.Length;

                var alpha = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                if (!IsWithinBoundaries(alpha, Enums.AllowedValues.Positive, true, callerName: nameof(Alpha)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                // In absolute mode the value is checked through its relative equivalent, then
                // stored as entered, rounded to Precision.
                if (_alphaState == Enums.UnitState.Absolute)
                {
                    // Rounding to the text length trims floating-point noise from the division.
                    // Example: 5.0 mA/°C with Isc 10 gives 5.0 / 100 = 0.05, rounded to 3 places.
                    _alphaRelative = Math.Round(alpha / ((double)StcData.IuCurveData.PvModule.Isc.Value * 10), _alphaLength);
                    // The relative value must not exceed GeneralTolerance; otherwise the
                    // relative-limit message is recorded and nothing is stored.
                    if (_alphaRelative > Validation.Validation.GeneralTolerance)
                    {
                        AddError($"{Translation.Validation_RelativeValueAlphaOutOfLimit ?? ""}", nameof(Alpha));
                        UpdateErrorInputStatus();
                        return;
                    }

                    StcData.StcInputs.Alpha = Math.Round(alpha, Validation.Validation.Precision);
                }
                else
                {
                    // Without an Isc the relative value cannot be converted, so nothing is stored
                    // and no error is added.
                    if (StcData.IuCurveData.PvModule.Isc.Value != null)
                    {
                        // Converts %/°C back to mA/°C. Example: 0.05 with Isc 10 gives 0.05 * 10 *
                        // 10 = 5.
                        var alphaAbs =
                            Math.Round(alpha * (double)StcData.IuCurveData.PvModule.Isc.Value * 10,
                                Validation.Validation.Precision);

                        // In relative mode the limit applies to the converted absolute value
                        // instead.
                        if (alphaAbs > Validation.Validation.GeneralTolerance)
                        {
                            AddError($"{Translation.Validation_AbsoluteValueAlphaOutOfLimit}", nameof(Alpha));
                            UpdateErrorInputStatus();
                            return;
                        }

                        StcData.StcInputs.Alpha = alphaAbs;
                    }
                }

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(Alpha));
            }
        }

        /// <summary>
        /// Character count of the last accepted Beta text, reused as rounding digits in the same
        /// way as _alphaLength.
        /// </summary>
        private int _betaLength = 0;

        /// <summary>
        /// Temperature coefficient of voltage, entered in V/°C (absolute) or %/°C (relative).
        /// StcInputs.Beta is always stored in V/°C; the text must match NegativeDecimalRegex and
        /// pass the Negative bounds check, with zero allowed.
        /// </summary>
        public string Beta
        {
            get
            {

                return !string.IsNullOrEmpty(_beta) ? _beta : GetBetaFromModel();

            }

            set
            {
                ClearErrors(nameof(Beta));

                // Empty-text default: the module's voltage coefficient unchanged in absolute mode,
                // or coefficient * 100 / Voc rounded to 9 places in relative mode; 0 when no
                // coefficient is known.
                if (value == string.Empty)
                {
                    if (_betaState == Enums.UnitState.Absolute)
                    {
                        if (StcData.IuCurveData.PvModule.VoltageCoefficient.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.VoltageCoefficient.Value))
                        {
                            value = StcData.IuCurveData.PvModule.VoltageCoefficient.Value.ToElsalixString();
                        }
                        else
                            value = 0.ToString();
                    }
                    else
                    {
                        if (StcData.IuCurveData.PvModule.VoltageCoefficient.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.VoltageCoefficient.Value))
                        {
                            value = (Math.Round((double)StcData.IuCurveData.PvModule.VoltageCoefficient.Value * 100 / (double)StcData.IuCurveData.PvModule.Voc.Value, 9)).ToElsalixString();
                        }
                        else
                            value = 0.ToString();
                    }
                }

                if (value == "NaN")
                    value = "0";

                _beta = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber}", nameof(Beta));
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _beta = value;

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(Beta));
                    UpdateErrorInputStatus();
                    return;

                }

                if (!InputMatchesRegex(value, ref _beta, Validation.Validation.NegativeDecimalRegex, isMandatoryField: true, callerName: nameof(Beta)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.NegativeDecimalRegex);

                _beta = value;

                _betaLength = value.Length;

                var beta = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                if (!IsWithinBoundaries(beta, Enums.AllowedValues.Negative, true, callerName: nameof(Beta)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                // As with Alpha, absolute input is checked through its relative equivalent, and
                // relative input is converted with Voc before it is stored.
                if (_betaState == Enums.UnitState.Absolute)
                {
                    // Example: -0.12 V/°C with Voc 40 gives -12 / 40 = -0.3, rounded to the text
                    // length of 5.
                    _betaRelative = Math.Round((beta * 100) / (double)StcData.IuCurveData.PvModule.Voc.Value, _betaLength);
                    // The magnitude is compared here, since beta is negative or zero.
                    if (Math.Abs((double)_betaRelative!) > Validation.Validation.GeneralTolerance)
                    {
                        AddError($"{Translation.Validation_RelativeValueAlphaOutOfLimit ?? ""}", nameof(Beta));
                        UpdateErrorInputStatus();
                        return;
                    }

                    StcData.StcInputs.Beta = Math.Round(beta, Validation.Validation.Precision);
                }
                else
                {
                    if (StcData.IuCurveData.PvModule.Voc.Value != null)
                    {
                        // Example: -0.3 %/°C with Voc 40 gives -0.3 * 40 / 100 = -0.12 V/°C.
                        var betaAbs = Math.Round(beta * (double)StcData.IuCurveData.PvModule.Voc.Value / 100, Validation.Validation.Precision);

                        if (betaAbs > Validation.Validation.GeneralTolerance)
                        {
                            AddError($"{Translation.Validation_AbsoluteValueAlphaOutOfLimit ?? ""}", nameof(Beta));
                            UpdateErrorInputStatus();
                            return;
                        }

                        StcData.StcInputs.Beta = betaAbs;
                    }
                }
                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(Beta));
            }
        }


        /// <summary>
        /// Power temperature coefficient, kept in a single unit and stored as StcInputs.GamaRel;
        /// validated with the same negative-number rules as Beta, without any unit conversion.
        /// </summary>
        public string Gama
        {
            get
            {
                return _gama;
            }

            set
            {
                ClearErrors(nameof(Gama));

                // Empty text falls back to the module's power coefficient, or 0.
                if (value == string.Empty)
                {
                    if (StcData.IuCurveData.PvModule.PowerCoefficient.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.PowerCoefficient.Value))
                    {
                        value = StcData.IuCurveData.PvModule.PowerCoefficient.Value.ToElsalixString();
                    }
                    else
                        value = "0";
                }


                if (value == "NaN")
                    value = "0";

                _gama = value;

                // Here leading zeros are trimmed before the lone minus check, the reverse of the
                // earlier setters.
                value = Validation.Validation.TrimPrecedingZeros(value);

                _gama = value;

                // These two early exits add the error without calling UpdateErrorInputStatus, so
                // the summary strings keep their previous content until the next refresh.
                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber}", nameof(Gama));
                    return;
                }

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(Gama));
                    return;

                }

                if (!InputMatchesRegex(value, ref _gama, Validation.Validation.NegativeDecimalRegex, isMandatoryField: true, callerName: nameof(Gama)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.NegativeDecimalRegex);

                _gama = value;

                var gama = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                if (!IsWithinBoundaries(gama, Enums.AllowedValues.Negative, true, callerName: nameof(Gama)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.GamaRel = Math.Round(gama, Validation.Validation.Precision);

                UpdateErrorInputStatus();
                RaisePropertyChanged(nameof(Gama));
            }
        }

        /// <summary>
        /// Series resistance, stored as StcInputs.Rs; zero or positive. The separate IsRsValid flag
        /// is not touched by this setter.
        /// </summary>
        public string Rs
        {
            get
            {
                return _rs;
            }

            set
            {
                ClearErrors(nameof(Rs));

                // Empty text prefers the resistance derived from the measurement (RsM) with 2
                // decimals, then the module's serial resistance, then 0.
                if (value == string.Empty)
                {
                    if (!double.IsNaN(StcData.IuCurveData.MeasurementData.RsM))
                    {
                        value = StcData.IuCurveData.MeasurementData.RsM.ToElsalixString(2);
                    }
                    else
                    {
                        if (StcData.IuCurveData.PvModule.SerialResistance.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.SerialResistance.Value))
                        {
                            value = StcData.IuCurveData.PvModule.SerialResistance.Value.ToElsalixString(2);
                        }
                        else
                            value = 0.ToString();
                    }
                }

                if (value == "NaN")
                    value = "0";

                // The text is trimmed before _rs is first assigned, so the form with leading zeros
                // is never displayed.
                value = Validation.Validation.TrimPrecedingZeros(value);

                _rs = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber}", nameof(Rs));
                    return;
                }

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(Rs));
                    return;

                }

                if (!InputMatchesRegex(value, ref _rs, Validation.Validation.PositiveDecimalRegex, isMandatoryField: true, callerName: nameof(Rs)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegex);

                _rs = value;

                var rs = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                if (!IsWithinBoundaries(rs, Enums.AllowedValues.Positive, true, callerName: nameof(Rs)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.Rs = Math.Round(rs, Validation.Validation.Precision);

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(Rs));
            }
        }

        /// <summary>
        /// Starts true; CheckIfRsCalculationIsValid can set it false and never sets it back.
        /// </summary>
        private bool _isRsValid = true;
        public bool IsRsValid
        {
            get { return _isRsValid; }
            set
            {
                _isRsValid = value;
                RaisePropertyChanged(nameof(IsRsValid));
            }
        }


        /// <summary>
        /// Bifaciality factor, stored as StcInputs.Bf; zero is allowed and values above 1 are
        /// rejected through maxLimit.
        /// </summary>
        public string Bf
        {
            get
            {
                return _bf;
            }

            set
            {
                ClearErrors(nameof(Bf));

                if (value == string.Empty)
                {
                    if (StcData.IuCurveData.PvModule.BifacialityFactor.Value != null && !double.IsNaN((double)StcData.IuCurveData.PvModule.BifacialityFactor.Value!))
                    {
                        value = StcData.IuCurveData.PvModule.BifacialityFactor.Value.ToElsalixString();
                    }
                    else
                        value = "0";
                }

                // Unlike the other setters, the NaN case raises PropertyChanged at once, before
                // _bf is updated.
                if (value == "NaN")
                {
                    value = "0";
                    RaisePropertyChanged(nameof(Bf));
                }

                value = Validation.Validation.TrimPrecedingZeros(value);

                _bf = value;

                if (value == "-")
                {
                    AddError($"{Translation.Validation_MustBeNumber}", nameof(Bf));
                    return;
                }

                if (value.LastOrDefault() == '.')
                {
                    AddError(Translation.Validation_MustBeNumber, nameof(Bf));
                    return;

                }

                if (!InputMatchesRegex(value, ref _bf, Validation.Validation.PositiveDecimalRegex, isMandatoryField: true, callerName: nameof(Bf)))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegex);

                _bf = value;

                var bf = Convert.ToDouble(value, CultureInfo.InvariantCulture);

                // The fourth argument is maxLimit, so any value above 1 gets the exceeded-maximum
                // error; callerName comes from CallerMemberName and resolves to Bf.
                if (!IsWithinBoundaries(bf, Enums.AllowedValues.Positive, true, 1))
                {
                    UpdateErrorInputStatus();
                    return;
                }

                StcData.StcInputs.Bf = Math.Round(bf, Validation.Validation.Precision);

                UpdateErrorInputStatus();

                RaisePropertyChanged(nameof(Bf));
            }
        }

        #region Private Methods

        /// <summary>
        /// Builds the Alpha text when none is held. Absolute mode prefers StcInputs.Alpha, then the
        /// module coefficient in mA/°C, then 0. Relative mode divides by Isc * 10, preferring
        /// StcInputs.Alpha over the module coefficient; without a usable Isc it returns 0.
        /// </summary>
        private string GetAlphaFromModel()
        {
            if (_alphaState == Enums.UnitState.Absolute)
            {
                if (StcData.StcInputs.Alpha != null)
                    if (!double.IsNaN((double)StcData.StcInputs.Alpha))
                        return Math.Round((double)StcData.StcInputs.Alpha, Validation.Validation.Precision).ToElsalixString();

                if (StcData.IuCurveData.PvModule.CurrentCoefficient != null)
                    if (StcData.IuCurveData.PvModule.CurrentCoefficient.Value != null)
                        if (!double.IsNaN((double)StcData.IuCurveData.PvModule.CurrentCoefficient.Value))
                            return Math.Round((double)StcData.IuCurveData.PvModule.CurrentCoefficient.Value * 1000, Validation.Validation.Precision).ToElsalixString();

                return "0";

            }
            else
            {
                // Clamps the rounding digits used by the module-coefficient branch to 1 through 9,
                // treating 0 (nothing accepted yet) as 9.
                if (_alphaLength == 0 || _alphaLength > 9) _alphaLength = 9;

                if (StcData.StcInputs.Alpha != null)
                    if (StcData.IuCurveData.PvModule.Isc.Value != null)
                        if (!double.IsNaN((double)StcData.IuCurveData.PvModule.Isc.Value))
                        {
                            _alphaRelative = (double)StcData.StcInputs.Alpha / ((double)StcData.IuCurveData.PvModule.Isc.Value * 10);

                            // The character count of the invariant string is used as the number of
                            // decimal places, capped at 9. Example: 0.05 is four characters long,
                            // so it is rounded to 4 places and stays 0.05; a long value such as
                            // 0.0333333333333333 is cut to 9 places.
                            var digits = _alphaRelative.Value.ToString(CultureInfo.InvariantCulture).Length;

                            if (digits > 9) digits = 9;

                            return Math.Round((double)_alphaRelative, digits).ToElsalixString();
                        }

                if (StcData.IuCurveData.PvModule.CurrentCoefficient.Value != null)
                    if (StcData.IuCurveData.PvModule.Isc.Value != null)
                        if (!double.IsNaN((double)StcData.IuCurveData.PvModule.Isc.Value))
                        {
                            // Falls back to the module coefficient, converted as in the Alpha
                            // setter's relative default but rounded to _alphaLength places.
                            _alphaRelative = Math.Round(1000 * (double)StcData.IuCurveData.PvModule.CurrentCoefficient.Value! / ((double)StcData.IuCurveData.PvModule.Isc.Value * 10), _alphaLength);
                            return ((double)_alphaRelative).ToElsalixString();
                        }

                return "0";

            }
        }

        /// <summary>
        /// Beta counterpart of GetAlphaFromModel, converting with * 100 / Voc instead of Isc * 10;
        /// the module coefficient is already in V/°C, so no factor of 1000 applies.
        /// </summary>
        private string GetBetaFromModel()
        {
            if (_betaState == Enums.UnitState.Absolute)
            {
                if (StcData.StcInputs.Beta != null)
                    if (!double.IsNaN((double)StcData.StcInputs.Beta))
                        return Math.Round((double)StcData.StcInputs.Beta, Validation.Validation.Precision).ToElsalixString();

                if (StcData.IuCurveData.PvModule.VoltageCoefficient != null)
                    if (StcData.IuCurveData.PvModule.VoltageCoefficient.Value != null)
                        if (!double.IsNaN((double)StcData.IuCurveData.PvModule.VoltageCoefficient.Value))
                            return Math.Round((double)StcData.IuCurveData.PvModule.VoltageCoefficient.Value, Validation.Validation.Precision).ToElsalixString();

                return "0";

            }
            else
            {
                // The module-coefficient branch rounds to at most 12 places here, while the
                // stored-value branch below still caps at 9.
                if (_betaLength == 0 || _betaLength > 12) _betaLength = 12;

                if (StcData.StcInputs.Beta != null)
                    if (StcData.IuCurveData.PvModule.Voc.Value != null)
                        if (!double.IsNaN((double)StcData.IuCurveData.PvModule.Voc.Value))
                        {
                            // Example: StcInputs.Beta -0.12 with Voc 40 gives -0.3 %/°C.
                            _betaRelative = (double)StcData.StcInputs.Beta * 100 / (double)StcData.IuCurveData.PvModule.Voc.Value;

                            var digits = _betaRelative.Value.ToString(CultureInfo.InvariantCulture).Length;

                            if (digits > 9) digits = 9;

                            return Math.Round((double)_betaRelative, digits).ToElsalixString();
                        }

                if (StcData.IuCurveData.PvModule.VoltageCoefficient.Value != null)
                    if (StcData.IuCurveData.PvModule.Voc.Value != null)
                        if (!double.IsNaN((double)StcData.IuCurveData.PvModule.Voc.Value))
                        {
                            _betaRelative = Math.Round((double)StcData.IuCurveData.PvModule.VoltageCoefficient.Value! * 100 / (double)StcData.IuCurveData.PvModule.Voc.Value, _betaLength);
                            return ((double)_betaRelative).ToElsalixString();
                        }

                return "0";
            }
        }

        /// <summary>
        /// Switches the unit in which Alpha is shown and read. While Alpha carries the not-a-number
        /// error (a lone minus or trailing dot), the switch is refused so the incomplete text is
        /// not reinterpreted in the other unit.
        /// </summary>
        public void SetAlpha(Enums.UnitState state)
        {
            // Errors are matched by message text, so this relies on the same translated string
            // that the setter passed to AddError.
            if (GetErrors(nameof(Alpha)).Cast<string>().ToList().Contains(Translation.Validation_MustBeNumber))
                return;

            _alphaState = state;

            // Dropping the text makes the getter rebuild it from StcInputs in the new unit; the
            // PropertyChanged below makes the view fetch it.
            _alpha = null;

            AlphaUnit = state == Enums.UnitState.Absolute ? "mA/°C" : "%/°C";

            RaisePropertyChanged(nameof(Alpha));
        }

        /// <summary>
        /// Same as SetAlpha, but the switch is also refused while Beta carries the must-be-negative
        /// error.
        /// </summary>
        public void SetBeta(Enums.UnitState state)
        {
            var errors = GetErrors(nameof(Beta)).Cast<string>().ToList();

            if (errors.Contains(Translation.Validation_MustBeNegativeNumber) ||
                errors.Contains(Translation.Validation_MustBeNumber))
                return;

            _betaState = state;

            _beta = null;
            BetaUnit = state == Enums.UnitState.Absolute ? "V/°C" : "%/°C";

            RaisePropertyChanged(nameof(Beta));
        }


        /// <summary>
        /// Command handler: flips BetaUnitState, whose setter calls SetBeta. It does nothing when
        /// there is no Beta text, when Voc is unknown (the conversion divides by it) or while
        /// HasErrors is true.
        /// </summary>
        private void ToggleBeta(object? obj)
        {
            if (string.IsNullOrEmpty(Beta) ||
                    StcData.IuCurveData.PvModule.Voc.Value == null ||
                    HasErrors) return;

            if (BetaUnitState == Enums.UnitState.Absolute)
            {
                BetaUnitState = Enums.UnitState.Relative;
            }
            else
            {
                BetaUnitState = Enums.UnitState.Absolute;
            }
        }

        /// <summary>
        /// Alpha counterpart of ToggleBeta; requires Isc, which the relative conversion divides by.
        /// </summary>
        private void ToggleAlpha(object? obj)
        {
            if (string.IsNullOrEmpty(Alpha) ||
                StcData.IuCurveData.PvModule.Isc.Value == null ||
                HasErrors) return;

            if (AlphaUnitState == Enums.UnitState.Absolute)
            {
                AlphaUnitState = Enums.UnitState.Relative;
            }
            else
            {
                AlphaUnitState = Enums.UnitState.Absolute;
            }
        }

        #endregion

        /// <summary>
        /// Unit last requested for Alpha; both it and _alphaState start at the enum's zero value,
        /// matching the constructor's SetAlpha(0). Its setter always stores the request, while
        /// SetAlpha decides whether _alphaState follows.
        /// </summary>
        private Enums.UnitState _alphaUnitState;
        public Enums.UnitState AlphaUnitState
        {
            get => _alphaUnitState;
            set
            {
                _alphaUnitState = value;
                SetAlpha(_alphaUnitState);
            }
        }

        /// <summary>
        /// Beta counterpart of AlphaUnitState, forwarding to SetBeta.
        /// </summary>
        private Enums.UnitState _betaUnitState;
        public Enums.UnitState BetaUnitState
        {
            get => _betaUnitState;
            set
            {
                _betaUnitState = value;
                SetBeta(_betaUnitState);
            }
        }

        /// <summary>
        /// Summary lines for the module data group and the measurement conditions group, rebuilt by
        /// UpdateMeasurementErrors; empty when the group has no error.
        /// </summary>
        private string _measurementDataError;
        private string _measurementConditionsError;

        public string MeasurementDataError
        {
            get
            {
                return _measurementDataError;
            }

            set
            {
                _measurementDataError = value;

                RaisePropertyChanged(nameof(MeasurementDataError));
            }
        }


        public string MeasurementConditionsError
        {
            get
            {
                return _measurementConditionsError;
            }

            set
            {
                _measurementConditionsError = value;

                RaisePropertyChanged(nameof(MeasurementConditionsError));
            }
        }

        /// <summary>
        /// Shows a message box and clears IsRsValid when no Rs could be derived from the
        /// measurement (RsM is NaN) or when the measurement's Correlation is below 0.9; otherwise
        /// it changes nothing.
        /// </summary>
        public void CheckIfRsCalculationIsValid()
        {
            if (double.IsNaN(StcData.IuCurveData.MeasurementData.RsM))
            {
                IsRsValid = false;
                HelperClass.ShowCustomMessageBox(Translation.MessageBox_BadMeasurmentRS,
                    PvPostProcModule.Mvvc.Enums.Enums.CustomMessageBoxType.Ok);
            }
            else if (StcData.IuCurveData.MeasurementData.Correlation < 0.9)
            {
                // Correlation is only examined when RsM is a number.
                IsRsValid = false;

                HelperClass.ShowCustomMessageBox(Translation.MessageBox_Inaccurate_measurementRS, PvPostProcModule.Mvvc.Enums.Enums.CustomMessageBoxType.Ok);
            }

            return;
        }

        /// <summary>
        /// Called after each setter's validation: collects all current errors with their property
        /// names and rebuilds the summaries.
        /// </summary>
        public void UpdateErrorInputStatus()
        {
            var allErrors = GetErrorsWithPropertyName().OfType<PropertyError>();
            UpdateMeasurementErrors(allErrors);
        }

        /// <summary>
        /// Rebuilds both summary strings from scratch, at most one error per group in the form
        /// label: message, and reevaluates the irradiance warning.
        /// </summary>
        public void UpdateMeasurementErrors(IEnumerable<PropertyError> allErrors)
        {
            MeasurementDataError = "";
            MeasurementConditionsError = "";

            var measurementDataErrorFound = false;
            var measurementConditionErrorFound = false;

            // The warning uses the last stored front irradiance, not the current text. Example:
            // 250 shows it, while 0.5 or 1000 hide it; a null value leaves the flag unchanged.
            if (StcData.StcInputs.IrradianceFront.HasValue)
            {
                var value = StcData.StcInputs.IrradianceFront.Value;

                IsIrradianceWarningVisible = value >= 1 && value <= 300;
            }

            // The first error met for each group wins, so the order in which the base class
            // returns errors decides which message is shown.
            foreach (var error in allErrors)
            {
                if (!measurementDataErrorFound && error.PropertyName is "Alpha" or "Beta" or "Gama" or "Rs" or "Bf")
                {
                    var errorName = GetMeasurementDataPropertyTranslation(error);

                    MeasurementDataError = errorName + ": " + error.ErrorMessage;

                    measurementDataErrorFound = true;
                }
                else if(!measurementConditionErrorFound && error.PropertyName is "IrradianceFront" or "IrradianceBack" or "ModuleTemp" or "NumberOfStrings" or "NumberOfModules")
                {
                    var errorName = GetMeasurementConditionsPropertyTranslation(error);

                    MeasurementConditionsError = errorName + ": " + error.ErrorMessage;

                    measurementConditionErrorFound = true;

                    // When the front irradiance error is the one shown, the low-irradiance warning
                    // is hidden.
                    if (error.PropertyName == "IrradianceFront")
                    {
                        IsIrradianceWarningVisible = false;
                    }

                }

                // Stops scanning once both groups have a message.
                if(measurementDataErrorFound && measurementConditionErrorFound)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Pushes starting values through the setters so each is validated and, if valid, stored in
        /// StcInputs. Measurement conditions come from the measured data, while Rs, gamma and
        /// bifaciality come from UsedValues after CalculationStc.Calculate has run in the
        /// constructor. Alpha and Beta are not set here; their getters read the model.
        /// </summary>
        private void SetOtherInputs()
        {
            IrradianceFront = Math.Round(StcData.IuCurveData.MeasurementData.IrradianceFront, Validation.Validation.Precision).ToElsalixString(2);
            IrradianceBack = Math.Round(StcData.IuCurveData.MeasurementData.IrradianceBack, Validation.Validation.Precision).ToElsalixString(2);
            NumberOfModules = StcData.IuCurveData.MeasurementConditions.NumberOfModules.ToString();
            NumberOfStrings = StcData.IuCurveData.MeasurementConditions.NumberOfStrings.ToString();
            ModuleTemp = Math.Round(StcData.IuCurveData.MeasurementData.ModuleTemp, Validation.Validation.Precision).ToElsalixString(2);
            // Rs starts from UsedValues.Rs; the measured RsM only serves as the Rs setter's
            // empty-text default.
            Rs = Math.Round(StcData.UsedValues.Rs, Validation.Validation.Precision).ToElsalixString(2);
            Gama = Math.Round(StcData.UsedValues.GamaRel, Validation.Validation.Precision).ToElsalixString(3);
            Bf = Math.Round(StcData.UsedValues.Bf, Validation.Validation.Precision).ToElsalixString(2);
        }

        /// <summary>
        /// Builds a new PvModule for export from the curve's module data and the values used in the
        /// calculation (UsedValues), replacing NaN entries with fallbacks.
        /// </summary>
        public PvModule GetPvModuleFromInputs()
        {
            var pvModule = new PvModule()
            {
                ShortName = { Value = StcData.IuCurveData.PvModule.ModuleShortName },
                ModuleType = { Value = StcData.IuCurveData.PvModule.ModuleTypeName },
                Supplier = { Value = StcData.IuCurveData.PvModule.SupplierName }
            };

            // NaN nominal power, Impp and Vmpp become 0, while NaN Isc and Voc become 0.1, so
            // those two stay non-zero.
            pvModule.NominalPower.Value = double.IsNaN((double)StcData.IuCurveData.PvModule.NominalPower.Value) ? 0 : StcData.IuCurveData.PvModule.NominalPower.Value;

            var noct = StcData.IuCurveData.PvModule.Noct?.Value;
            // A missing or NaN Noct stays null rather than becoming 0.
            pvModule.Noct.Value = noct != null && !double.IsNaN((double)noct) ? (double)noct! : null;

            pvModule.Isc.Value = double.IsNaN((double)StcData.IuCurveData.PvModule.Isc.Value) ? 0.1 : StcData.IuCurveData.PvModule.Isc.Value;
            pvModule.Impp.Value = double.IsNaN((double)StcData.IuCurveData.PvModule.Impp.Value) ? 0 : StcData.IuCurveData.PvModule.Impp.Value;
            pvModule.Voc.Value = double.IsNaN((double)StcData.IuCurveData.PvModule.Voc.Value) ? 0.1 : StcData.IuCurveData.PvModule.Voc.Value;
            pvModule.Vmpp.Value = double.IsNaN((double)StcData.IuCurveData.PvModule.Vmpp.Value) ? 0 : StcData.IuCurveData.PvModule.Vmpp.Value;
            // UsedValues.AlfaAbs is divided by 1000, the inverse of the * 1000 applied when Alpha
            // is shown in absolute units. Example: 5 becomes 0.005.
            pvModule.CurrentCoefficient.Value = StcData.UsedValues.AlfaAbs / 1000;
            pvModule.VoltageCoefficient.Value = StcData.UsedValues.BetaAbs;
            pvModule.SerialResistance.Value = StcData.UsedValues.Rs;
            pvModule.PowerCoefficient.Value = StcData.UsedValues.GamaRel;
            pvModule.BifacialityFactor.Value = StcData.UsedValues.Bf;
            pvModule.MaxSystemVoltageEu.Value = StcData.IuCurveData.PvModule.MaxSystemVoltageEu.Value;
            pvModule.NegPowerTolerance.Value = StcData.IuCurveData.PvModule.NegPowerTolerance.Value;
            pvModule.CellType.Value = StcData.IuCurveData.PvModule.CellType.Value;
            pvModule.NumberOfCells.Value = StcData.IuCurveData.PvModule.NumberOfCells.Value;

            return pvModule;
        }

        /// <summary>
        /// Loads a module picked in the database explorer: copies its identity and electrical data
        /// into IuCurveData, then feeds its coefficients, Rs, gamma and bifaciality through the
        /// setters so they are validated and stored in StcInputs.
        /// </summary>
        public void SetPvModuleFromDbExplorer(PvModule module)
        {
            StcData.IuCurveData.ModuleShortName = module.ModuleShortName;
            StcData.IuCurveData.SupplierName = module.SupplierName;
            StcData.IuCurveData.ModuleTypeName = module.ModuleTypeName;
            StcData.IuCurveData.PvModule.Impp.Value = module.Impp.Value;
            StcData.IuCurveData.PvModule.Isc.Value = module.Isc.Value;
            StcData.IuCurveData.PvModule.Voc.Value = module.Voc.Value;
            StcData.IuCurveData.PvModule.Vmpp.Value = module.Vmpp.Value;
            StcData.IuCurveData.PvModule.NominalPower.Value = module.NominalPower.Value;
            StcData.IuCurveData.PvModule.CellType.Value = module.CellType.Value;
            StcData.IuCurveData.PvModule.MaxSystemVoltageEu.Value = module.MaxSystemVoltageEu.Value;
            StcData.IuCurveData.PvModule.Noct.Value = module.Noct.Value;
            StcData.IuCurveData.PvModule.NegPowerTolerance.Value = module.NegPowerTolerance.Value;
            StcData.IuCurveData.PvModule.NumberOfCells.Value = module.NumberOfCells.Value;

            // Rs is only replaced when the module supplies one; it is written to UsedValues and
            // pushed through the Rs setter.
            if (module.SerialResistance.Value != null)
            {
                StcData.UsedValues.Rs = (double)module.SerialResistance.Value;

                Rs = Math.Round(StcData.UsedValues.Rs, Validation.Validation.Precision).ToElsalixString();
            }

            // Both units are forced to absolute first, because the coefficients below are written
            // in absolute units (mA/°C after * 1000, and V/°C).
            SetAlpha(Enums.UnitState.Absolute);
            SetBeta(Enums.UnitState.Absolute);

            // A null coefficient makes Convert.ToString return an empty string, which the setter
            // replaces with its default.
            Alpha = Convert.ToString(module.CurrentCoefficient.Value * 1000, CultureInfo.InvariantCulture) ?? string.Empty;
            Beta = Convert.ToString(module.VoltageCoefficient.Value, CultureInfo.InvariantCulture) ?? string.Empty; 
            // A missing gamma or bifaciality sends empty text, so the setter falls back to the
            // IuCurveData module value, which this method does not overwrite.
            Gama = module.PowerCoefficient.Value != null ? Convert.ToString(module.PowerCoefficient.Value, CultureInfo.InvariantCulture) : string.Empty!;
            Bf = module.BifacialityFactor.Value != null ? Convert.ToString(module.BifacialityFactor.Value, CultureInfo.InvariantCulture) : string.Empty!;

            // Notifies that the whole StcData changed so bindings into it refresh.
            RaisePropertyChanged(nameof(StcData));
        }

        /// <summary>
        /// Checks a parsed number against the sign and zero rules through
        /// Validation.GetValueErrors, plus an optional upper limit. On failure the message is added
        /// for callerName, which defaults to the calling property's name.
        /// </summary>
        private bool IsWithinBoundaries(double prop, Enums.AllowedValues allowValues, bool allowZero, double? maxLimit = null, [CallerMemberName] string? callerName = null)
        {
            var result = Validation.Validation.GetValueErrors(prop, allowValues, allowZero, Validation.Validation.GeneralTolerance);

            // The maximum is checked first and returns on its own, so a value over the limit
            // reports only the exceeded-maximum message. Example: Bf 1.2 with limit 1 fails here
            // whatever GetValueErrors returned.
            if (maxLimit != null && prop > maxLimit)
            {
                AddError($"{Translation.Validation_ExceededMaximumValue ?? ""}", callerName);
                return false;
            }

            // Only the first error of the result is recorded.
            if (result.IsFailed)
            {
                var firstError = result.Errors.FirstOrDefault();

                if (firstError != null) AddError(firstError.Message, callerName);
            }

            return result.IsSuccess;
        }

        /// <summary>
        /// Checks the text against regex; only a match returns true, leaving the backing field
        /// alone. NaN in a mandatory field resets the backing field to null and adds the
        /// mandatory-field error; blank mandatory text adds that error but keeps the field; blank
        /// optional text only resets the field.
        /// </summary>
        private bool InputMatchesRegex(string value, ref string backingStore, Regex regex, bool isMandatoryField = true, [CallerMemberName] string? callerName = null)
        {
            if (value == "NaN" && isMandatoryField)
            {
                backingStore = default;
                AddError(Translation.Validation_MandatoryField, callerName);
                return false;
            }

            if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
            {
                if (regex.IsMatch(value))
                {
                    return true;
                }

                // A mismatch adds no message of its own; the caller only refreshes the summaries.
                backingStore = default;
                return false;
            }

            if (isMandatoryField)
            {
                AddError(Translation.Validation_MandatoryField, callerName);
            }
            else
            {
                backingStore = default;
            }

            return false;
        }

        /// <summary>
        /// Maps a measurement-conditions property name to its label for the summary line; unknown
        /// names give an empty label.
        /// </summary>
        private string GetMeasurementConditionsPropertyTranslation(PropertyError propertyError)
        {
            return propertyError.PropertyName switch
            {
                "IrradianceFront" => Translation.InputStc_TextBlock_Irradiance_Front,
                "IrradianceBack" => Translation.InputStc_TextBlock_Irradiance_Back,
                "ModuleTemp" => Translation.InputStc_TextBlock_ModuleTemp,
                "NumberOfStrings" => Translation.InputStc_TextBlock_Modules,
                "NumberOfModules" => Translation.InputStc_TextBlock_Strings,
                _ => string.Empty
            };
        }

        /// <summary>
        /// Same mapping for the module data group, used for MeasurementDataError.
        /// </summary>
        private string GetMeasurementDataPropertyTranslation(PropertyError propertyError)
        {
            return propertyError.PropertyName switch
            {
                "Alpha" => Translation.ModuleData_Textblock_Alfa,
                "Beta" => Translation.ModuleData_Textblock_Beta,
                "Gama" => Translation.ModuleData_Textblock_Gama,
                "Bf" => Translation.ModuleData_Textblock_Bifaciality,
                "Rs" => Translation.ModuleData_Textblock_Rs,
                _ => string.Empty
            };
        }

    }

}
