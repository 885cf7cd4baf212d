/*
 * Chooses a cross-platform library wrapper for the current operating system and process bitness
 * when the class is first used, and exposes it as Api. Setup initialises that library once under a
 * lock and hands it a callback that creates SdkGuid values.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

using Ion.Sdk.InteropHelpers;
using Ion.Sdk.Logging;

namespace Ion.Sdk.Shared
{
    internal static class Interop
    {
        static Interop()
        {
            logger = new Logger();
            // On an unsupported platform, the exception from ResolveApi surfaces as a
            // TypeInitializationException and Interop stays unusable.
            selectedApi = ResolveApi();
        }
        static readonly Object sync = new Object();

        private static Boolean pendingSetup = true;

        private static readonly Logger logger;
        /// <summary>
        /// Keeping the callback in a static field leaves the delegate reachable for as long as the
        /// library may call it.
        /// </summary>
        private static GenerateUniqueIdCallback uniqueIdCallback;
        private static readonly ICrossPlatformLibrary selectedApi;
        internal static ICrossPlatformLibrary Api => selectedApi;

        public static void Setup()
        {
            lock (sync)
            {
                if (!pendingSetup)
                    return;

                logger.ForContextMember(typeof(Interop), nameof(Interop))
                      .Debug("Setting up cross platform library...");

                uniqueIdCallback = () => SdkGuid.Create(38, false);
                Api.CrossPlatform_Init(uniqueIdCallback);

                // Cleared only after CrossPlatform_Init returns, so a throwing init leaves the
                // flag set and the next Setup call retries.
                pendingSetup = false;
            }
        }
        private static ICrossPlatformLibrary ResolveApi()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                if (Environment.Is64BitProcess)
                    return new InteropApi.Windows.CrossPlatformLibrary64();
    
                return new InteropApi.Windows.CrossPlatformLibrary32();
            }
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                return new InteropApi.Linux.CrossPlatformLibrary64();
            // Only Windows and Linux are handled, and any other OS throws here.
            throw new PlatformNotSupportedException();
        }
    }
}
