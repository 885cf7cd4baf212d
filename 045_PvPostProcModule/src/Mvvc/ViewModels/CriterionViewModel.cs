/*
 * Shows criterion data for one STC data set, based on two pass percentages. The service recomputes
 * the data whenever either percentage changes and once at construction. Replacing StcData does not
 * recompute by itself; callers use LoadCriterionData for that.
 */
using PvPostProcModule.Interfaces.Criterion;
using PvPostProcModule.Models.CriterionModels;
using PvPostProcModule.Models.StcModels;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

namespace PvPostProcModule.Mvvc.ViewModels;

public class CriterionViewModel : ViewModelBase
{
    private const double Tolerance = 0.00001; 

    private readonly IManageCriterionService _manageCriterionService;
    private CriterionData _criterionData;
    private StcData _stcData;
    /// <summary>
    /// Starting percentages used for the first load in the constructor.
    /// </summary>
    private double _passPercentageFirstNumber = 10;
    private double _passPercentageSecondNumber = 5;

    public double PassPercentageFirstNumber
    {
        get => _passPercentageFirstNumber;
        set
        {
            // The tolerance test compares the raw input with the stored value, before capping. For
            // example, with 100 stored, setting 150 still counts as a change: it stores 100 again
            // and reloads.
            if (Math.Abs(_passPercentageFirstNumber - value) > Tolerance)
            {
                // Values above 100 are capped at 100. No lower bound is applied.
                if (value > 100)
                {
                    _passPercentageFirstNumber = 100;
                }
                else
                {
                    _passPercentageFirstNumber = value;
                }

                RaisePropertyChanged();
                LoadCriterionData(StcData);
            }
        }
    }

    public double PassPercentageSecondNumber
    {
        get => _passPercentageSecondNumber;
        set
        {
            if (Math.Abs(_passPercentageSecondNumber - value) > Tolerance)
            {
                if (value > 100)
                {
                    _passPercentageSecondNumber = 100;
                }
                else
                {
                    _passPercentageSecondNumber = value;
                }

                RaisePropertyChanged();
                LoadCriterionData(StcData);
            }
        }
    }

    public CriterionData CriterionData
    {
        get => _criterionData;
        set
        {
            if (_criterionData != value)
            {
                _criterionData = value;
                RaisePropertyChanged();
            }
        }
    }

    public StcData StcData
    {
        get => _stcData;
        set
        {
            if (_stcData != value)
            {
                _stcData = value;
                RaisePropertyChanged();
            }
        }
    }

    public CriterionViewModel(StcData stcData, IManageCriterionService manageCriterionService)
    {
        StcData = stcData;
        _manageCriterionService = manageCriterionService;
        
        // The service field is assigned before this call, which needs it.
        LoadCriterionData(StcData);
    }

    public void LoadCriterionData(StcData stcData)
    {
        // The service computes the result from the given data set and the current percentages.
        CriterionData = _manageCriterionService.GetCriterionData(stcData, 
            PassPercentageFirstNumber, PassPercentageSecondNumber);
    }
}
