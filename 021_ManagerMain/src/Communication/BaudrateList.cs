/*
 * Supplies the fixed baud-rate choices as caption/name pairs, in this order: an automatic entry,
 * then 115200, 57600 and 9600.
 */
using System.Collections.Generic;
using Manager.Util;
using ResourceDealer.Properties;

namespace Manager.Main.Communication
{
    public class BaudrateList : List<CaptionNamePair>
    {
        /// <summary>Initializes a new instance of the BaudrateList class.</summary>
        public BaudrateList() : base()
        {
            // Only the automatic entry takes a localized caption; its name stays the fixed key
            // "Auto".
            this.Add(new CaptionNamePair(Resources.Auto, "Auto"));
            this.Add(new CaptionNamePair("115200", "115200"));
            this.Add(new CaptionNamePair("57600", "57600"));
            this.Add(new CaptionNamePair("9600", "9600"));
        }
    }
}
