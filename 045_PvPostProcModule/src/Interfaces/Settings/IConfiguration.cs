using PvPostProcModule.Models.Core;

namespace PvPostProcModule.Interfaces.Settings;

public interface IConfiguration
{
    /// <summary>
    /// Puts the start data into the settings the program reads.
    /// </summary>
    void ApplyConfiguration(EntryData data);
}
