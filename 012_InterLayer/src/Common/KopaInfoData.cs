using System;

namespace InterLayer.Instruments
{
    /// <summary>
    /// Product data of an instrument: the product code its firmware updates are published under.
    /// </summary>
    [Serializable]
    public class KopaInfoData
    {
        public KopaInfoData(string kopaItemCode)
        {
            KopaItemCode = kopaItemCode;
        }

        public string KopaItemCode { get; }
    }
}
