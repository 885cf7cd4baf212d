using PvPostProcModule.Models.Core;

namespace PvPostProcModule.Interfaces.ArgParser;

public interface IArgParser
{
    /// <summary>
    /// The start data from the 21 command-line arguments, or null when they are not valid.
    /// </summary>
    EntryData? Parse(string[] args);
}
