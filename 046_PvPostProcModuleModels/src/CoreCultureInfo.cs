/*
 * Carries a single culture name string, set either by the constructor or the property.
 */
namespace PvPostProcModule.Models
{
    public class CoreCultureInfo
    {
        public string CultureName { get; set; }

        public CoreCultureInfo() { }

        public CoreCultureInfo(string cultureName)
        {
            CultureName = cultureName;
        }
    }
}
