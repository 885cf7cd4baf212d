/*
 * Supplies a DisplayName taken from a public static string property of a resource class, named by
 * key. The value is read once, in the constructor.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Common.Attributes
{

    /// <summary>
    /// A Localizable DisplayName attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public class DisplayNameLocalizedAttribute : DisplayNameAttribute
    {
        #region Properties

        // The display name for this entity
        private string _displayName;

        #endregion

        #region C'Tor

        public DisplayNameLocalizedAttribute(string resourceKey, Type resourceType)
        {
            // The key must name a public static property on resourceType; otherwise prop is null
            // and the next line throws.
            PropertyInfo prop = resourceType.GetProperty(resourceKey, BindingFlags.Static | BindingFlags.Public);
            // For a static property the target argument is ignored, so the culture current when
            // the attribute is built decides the text.
            _displayName = (string)prop.GetValue(prop.DeclaringType, null);
        }
        #endregion

        #region Properties Accessors

        public override string DisplayName
        {
            get
            {
                return _displayName;
            }
        }
        #endregion
    }

}
