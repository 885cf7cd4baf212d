// Stand-in for the instrument SDK's PhyInterface.StructureTranslator.SdkAggregator.SdkMiscellaneousFactory: the
// SDK's own settings.
using System.Globalization;

namespace PhyInterface.StructureTranslator.SdkAggregator
{
    public static class SdkMiscellaneousFactory
    {
        /// <summary>
        /// Language of the texts the SDK gives (instrument messages).
        /// </summary>
        public static CultureInfo SdkLanguage { get; private set; } = CultureInfo.InvariantCulture;

        /// <summary>
        /// Takes the program's current user-interface language for the SDK's texts.
        /// </summary>
        public static void SetSdkLanguage()
        {
            SdkLanguage = CultureInfo.CurrentUICulture;
        }
    }
}
