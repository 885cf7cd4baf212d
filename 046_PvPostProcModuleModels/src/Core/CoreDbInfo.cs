/*
 * Pairs a database file name with an optional password; Password stays null unless one is passed.
 */
namespace PvPostProcModule.Models.Core
{
    public class CoreDbInfo
    {
        public string FileName { get; set; }
        public string? Password { get; set; }

        public CoreDbInfo()
        {
            
        }
        public CoreDbInfo(string fileName, string pass = null)
        {
            FileName = fileName;
            Password = pass;
        }
    }
}
