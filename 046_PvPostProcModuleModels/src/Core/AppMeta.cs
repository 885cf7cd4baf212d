/*
 * Exposes version, product and company metadata of the entry assembly, or of the executing
 * assembly when there is no entry assembly, with fixed defaults when an attribute is missing.
 * InformationalVersion reads the informational version attribute, falls back to Version, and
 * normalizes the result to three parts for WindowTitle. FileVersion reads the version resource of
 * the process's main module file and falls back to Version when that yields nothing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace PvPostProcModule.Models.Core;

public static class AppMeta
{
    /// <summary>
    /// Resolved once when the type initializes and shared by every property.
    /// </summary>
    private static readonly Assembly Asm =
        Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

    public static string Version =>
        Asm.GetName().Version?.ToString() ?? "0.0.0.0";

    /// <summary>Читает AssemblyInformationalVersion → fallback Version, нормализует до x.y.z.</summary>
    public static string InformationalVersion
    {
        get
        {
            var raw = Asm.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? Version;
            return ToThreePartVersion(raw);
        }
    }

    /// <summary>Версия файла EXE по Environment.ProcessPath; fallback — Version.</summary>
    public static string FileVersion
    {
        get => GetFileVersionSafe() ?? Version;
    }

    public static string Product =>
        Asm.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "App";

    public static string Company =>
        Asm.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? "";

    public static string WindowTitle => $"{Product} v{InformationalVersion}";

    // --- helpers ---

    private static string? GetFileVersionSafe()
    {
        try
        {
            // Any exception from the process or file lookup is swallowed, so FileVersion falls
            // back to Version instead of failing.
            var exePath = Process.GetCurrentProcess().MainModule?.FileName;

            if (!string.IsNullOrWhiteSpace(exePath) && File.Exists(exePath))
                return FileVersionInfo.GetVersionInfo(exePath).FileVersion;
        }
        catch { /* ignore and return null */ }

        return null;
    }

    private static string ToThreePartVersion(string v)
    {
        // строка → x.y.z
        // "1.2.3", "1.2.3.4", "v1.2", "1.2-beta.5" и т.п.
        var baseV = Regex.Replace(v, @"[-+].*$", ""); // обрезаем суффиксы (-beta, +exe и т.д.)

        // полноценный 3-компонентный
        var m = Regex.Match(baseV, @"\b(\d+)\.(\d+)\.(\d+)(?:\.(\d+))?\b");
        if (m.Success) return $"{m.Groups[1].Value}.{m.Groups[2].Value}.{m.Groups[3].Value}";

        // частичный x.y → x.y.0
        m = Regex.Match(baseV, @"\b(\d+)\.(\d+)\b");
        if (m.Success) return $"{m.Groups[1].Value}.{m.Groups[2].Value}.0";

        // одно число → 1.1.x
        m = Regex.Match(baseV, @"\b(\d+)\b");
        // A lone number becomes the third part, so "7" gives "1.1.7".
        if (m.Success) return $"1.1.{m.Groups[1].Value}";

        // запасной вариант
        return "1.1.0";
    }
}
