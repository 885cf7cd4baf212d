// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.Helpers.ElsalixDateTimeHelper: the date-time text
// form of the SDK's data files.
using System;
using System.Globalization;

namespace PhyInterface.StructureTranslator.Helpers
{
    public static class ElsalixDateTimeHelper
    {
        public static string ToElsalixDateTime(DateTime value)
        {
            return value.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
