/*
 * Loads the report plug-ins when constructed, scanning every library under the folder. Failures
 * are logged per library or per class, so one bad file or type does not stop the rest. Only types
 * with a parameterless constructor are created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Manager.Util;
using ReportPlugin.Exceptions;
using Reports.Interfaces;

namespace Reports
{
    /// <summary>
    /// Finds the report plug-ins: each library (*.dll) in the program folder's "Reports" folder and its subfolders
    /// (one folder per report) is loaded, and every public non-abstract class in it that implements IReportPlugin is
    /// made once; CertificateFolder is set to the library's folder (where its page PDFs are).
    /// </summary>
    public class ReportPluginManager
    {
        public const string ReportsFolderName = "Reports";

        /// <summary>
        /// Application.StartupPath is the folder of the running executable.
        /// </summary>
        public ReportPluginManager() : this(Path.Combine(Application.StartupPath, ReportsFolderName))
        {
        }

        public ReportPluginManager(string folder)
        {
            // A missing folder is not an error; ReportPlugins then stays empty.
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (var file in Directory.GetFiles(folder, "*.dll", SearchOption.AllDirectories))
            {
                try
                {
                    plugins.AddRange(LoadPlugins(file));
                }
                catch (Exception ex)
                {
                    MLogger.WriteError("Report plug-in library not loaded: " + file, new ReportPluginException("Report plug-in library not loaded: " + file, ex), true);
                }
            }
        }

        /// <summary>
        /// Field initialisers run before the constructor body, so this list already exists when the
        /// constructor above fills it.
        /// </summary>
        private readonly List<IReportPlugin> plugins = new List<IReportPlugin>();

        public IEnumerable<IReportPlugin> ReportPlugins => plugins;

        private static IEnumerable<IReportPlugin> LoadPlugins(string file)
        {
            var assembly = Assembly.LoadFrom(file);
            // Skips the library that defines IReportPlugin itself.
            if (assembly == typeof(IReportPlugin).Assembly)
            {
                return Enumerable.Empty<IReportPlugin>();
            }
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // If some types fail to load, the ones that did load are still scanned.
                types = ex.Types.Where(x => x != null).ToArray();
            }
            var found = new List<IReportPlugin>();
            // The parameterless-constructor check is what lets Activator.CreateInstance build each
            // type.
            foreach (var type in types.Where(x => x.IsClass && x.IsPublic && !x.IsAbstract && typeof(IReportPlugin).IsAssignableFrom(x) && x.GetConstructor(Type.EmptyTypes) != null))
            {
                try
                {
                    var plugin = (IReportPlugin)Activator.CreateInstance(type);
                    // Plug-ins from libraries in the same folder all get that folder as their
                    // CertificateFolder.
                    plugin.CertificateFolder = Path.GetDirectoryName(file);
                    found.Add(plugin);
                }
                catch (Exception ex)
                {
                    MLogger.WriteError("Report plug-in not created: " + type.FullName, new ReportPluginException("Report plug-in not created: " + type.FullName, ex), true);
                }
            }
            return found;
        }
    }
}
