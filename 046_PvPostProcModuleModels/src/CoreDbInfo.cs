/*
 * Pairs a database file name with an optional password string, with no validation of either.
 */
namespace PvPostProcModule.Models
{
    public class CoreDbInfo
    {
        public string FileName { get; set; }
        public string Password { get; set; }

        public CoreDbInfo() { }

        /// <summary>
        /// pass defaults to null, so a one-argument call leaves Password null, just as the
        /// parameterless constructor does.
        /// </summary>
        public CoreDbInfo(string fileName, string pass = null)
        {
            FileName = fileName;
            Password = pass;
        }
    }
}
