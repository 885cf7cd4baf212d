using System;
using System.IO;

/// <summary>
/// Data shared by the whole program that is no setting: the OEM build and default folders.
/// </summary>
public static class CommonData
{
    public enum OEMVersion
    {
        ELSALIX,
        TELVEREN,
        MELNOMEX
    }

    /// <summary>
    /// The user's documents folder, where data files are kept unless the settings name another.
    /// </summary>
    public static string GetMyDocumentsFolder()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }
}
