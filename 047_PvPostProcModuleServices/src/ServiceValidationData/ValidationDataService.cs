/*
 * Creates a new ValidationData with default values on every call and keeps no state.
 */
using PvPostProcModule.Interfaces.ValidationData;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Services.ServiceValidationData;

public class ValidationDataService : IValidationData
{
    public ValidationData Get()
    {
        var getValidationData = new ValidationData();

        return getValidationData;
    }
}
