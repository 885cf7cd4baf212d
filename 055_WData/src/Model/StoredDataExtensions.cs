using System.Collections.Generic;
using System.Linq;
using Manager.Util;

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
        /// Adds the value, or where that wizard parameter has one, keeps the larger of the two numbers.
        /// </summary>
        public static void AddMaxValue(this List<StoredData> storedData, StoredData data)
        {
            AddComparedValue(storedData, data, comparison => comparison > 0);
        }

        /// <summary>
        /// Adds the value, or where that wizard parameter has one, keeps the smaller of the two numbers.
        /// </summary>
        public static void AddMinValue(this List<StoredData> storedData, StoredData data)
        {
            AddComparedValue(storedData, data, comparison => comparison < 0);
        }

        private static void AddComparedValue(List<StoredData> storedData, StoredData data, System.Func<int, bool> replaces)
        {
            var old = storedData.GetById(data.WizardParameterId);
            if (old == null)
            {
                storedData.Add(data);
                return;
            }
            var oldValue = new StoredValue(old.Value);
            var newValue = new StoredValue(data.Value);
            if (newValue.IsFloat && (!oldValue.IsFloat || replaces(newValue.ToBaseNumberValue().CompareTo(oldValue.ToBaseNumberValue()))))
            {
                old.Value = data.Value;
            }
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
