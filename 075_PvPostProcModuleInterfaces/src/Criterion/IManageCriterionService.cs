/*
 * Declares a service that builds CriterionData from StcData and two percentages, one for the first
 * pass and one for the second.
 */
using PvPostProcModule.Models.CriterionModels;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Interfaces.Criterion
{
    public interface IManageCriterionService
    {
        CriterionData GetCriterionData(StcData stcData, double firstPassPercentage, double secondPassPercentage);
    }
}
