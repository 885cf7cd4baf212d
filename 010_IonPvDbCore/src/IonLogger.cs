/*
 * Supplies a process-wide logger: one injected through SetLogger takes precedence, and otherwise a
 * default production logger is created on first read and reused.
 */
using System;
using Ion.Tools.IonLogger;
using Ion.Tools.IonLogger.Config;

namespace Ion.PvDb.Core
{
    public class IonLogger
    {
        private static IIonLogger _parrentLogger;

        private static Lazy<IIonLogger> ionSeriLogger = new Lazy<IIonLogger>(() =>
        {
            return Tools.IonLogger.Logger.Create(IonLoggerConfig.CreateDefaultProductionConfig("PvTools.DbCreator"));
        });

        public static IIonLogger Logger
        {
            get
            {
                // Passing null to SetLogger falls back to the lazy default, which is only built if
                // read while no logger is set.
                return _parrentLogger == null
                    ? ionSeriLogger.Value
                    : _parrentLogger;
            }
        }

        public static void SetLogger(IIonLogger logger)
        {
            _parrentLogger = logger;
        }
    }
}
