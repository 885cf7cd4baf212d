/*
 * Two helpers look up a string resource for the current culture and fall back to the key itself
 * when it cannot be found.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace Common.Attributes
{
    internal class Utils
    {
        internal static string LookupResource(Type resourceManagerProvider, string resourceKey)
        {
            // Only the first public property of type ResourceManager is used, read with a null
            // target, so it must be static.
            foreach (PropertyInfo staticProperty in resourceManagerProvider.GetProperties())
            {
                if (staticProperty.PropertyType == typeof(ResourceManager))
                {
                    return ((ResourceManager)staticProperty.GetValue(null, null)).GetString(resourceKey, CultureInfo.CurrentCulture);
                }
            }
            // The key is returned only when the type has no ResourceManager property; an unknown
            // key in the manager yields null instead.
            return resourceKey; // Fallback with the key name
        }

        internal static string LookupResource(ResourceManager resourceManager, string resourceKey)
        {
            try
            {
                return resourceManager.GetString(resourceKey, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                // Any failure, including a null manager, returns the key unchanged.
                return resourceKey;
            }
        }
    }
}
