using System;
using System.Collections.Generic;
using System.Reflection;
using Manager.Util;
using ResourceDealer.Properties;

namespace ResourceDealer
{
    public static class ResourceDealerClass
    {
        /// <summary>
        /// One entry per member of the enum, in declaration order. The name is the member name; the
        /// caption is the Resources text of the member's HumanReadable key (the member name when it
        /// has none), or the key itself when Resources has no such text.
        /// </summary>
        public static List<CaptionNamePair> GetHumanReadablePreparedDatasource(Type enumType)
        {
            List<CaptionNamePair> datasource = new List<CaptionNamePair>();
            foreach (FieldInfo member in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string key = member.GetCustomAttribute<HumanReadableAttribute>()?.Text ?? member.Name;
                datasource.Add(new CaptionNamePair(Resources.ResourceManager.GetString(key, Resources.Culture) ?? key, member.Name));
            }

            return datasource;
        }
    }
}
