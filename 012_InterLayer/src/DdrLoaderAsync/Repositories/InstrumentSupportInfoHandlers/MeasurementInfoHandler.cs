/*
 * Hands out one shared, lazily filled dictionary keyed by int. The first GetDictionary call runs
 * LoadDictionary and sets isLoaded, and later calls return the same instance without loading
 * again.
 */
using Ion.Sdk.Ddr;
using System.Collections.Generic;

namespace InterLayer.DdrLoaderAsync.Repositories.InstrumentSupportInfoHandlers {
    public static class MeasurementInfoHandler {
        private static Dictionary<int, InstrumentSupportInfo> result = new Dictionary<int, InstrumentSupportInfo>();
        private static bool isLoaded = false;

        public static Dictionary<int, InstrumentSupportInfo> GetDictionary() {
            if (!isLoaded) {
                LoadDictionary();
                isLoaded = true;
            }

            return result;
        }

        private static void LoadDictionary() {
        }
    }
}
