/*
 * Holds a culture name, which stays null until it is set when the parameterless constructor is
 * used.
 */
namespace PvPostProcModule.Models.Core
{
    public class CoreCultureInfo
    {
        public string CultureName { get; set; }

        public CoreCultureInfo()
        {
            
        }
        public CoreCultureInfo(string cultureName)
        {
            CultureName = cultureName;
        }
    }
}
