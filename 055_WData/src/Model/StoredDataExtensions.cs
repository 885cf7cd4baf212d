using System.Collections.Generic;
using System.Linq;

namespace WData
{
    public static class StoredDataExtensions
    {
        /// <summary>
        /// The first stored value of that wizard parameter, or null.
        /// </summary>
        public static StoredData GetById(this List<StoredData> storedData, int wizardParameterId)
        {
            return storedData.FirstOrDefault(x => x.WizardParameterId == wizardParameterId);
        }

        /// <summary>
        /// Adds the value also when the list already holds one of that wizard parameter (the first one is read).
        /// </summary>
        public static void AddEvenIfExists(this List<StoredData> storedData, StoredData data)
        {
            storedData.Add(data);
        }
    }
}
