using System;
using ResourceDealer.Properties;

namespace Manager.Database.Exceptions
{
    //This Exception occurs when saving a file fails
    public class FileSaveException : Exception
    {
        /// <summary>
        /// The filename argument is not used; the message is always the same resource text.
        /// </summary>
        public FileSaveException(string filename)
            : base(Messages.SavingError)
        {

        }
    }
}
