using System;
using System.IO;
using InterLayer.Common.Statuses;

/// <summary>
/// Data shared by the whole program that is no setting: the OEM build, default folders and how statuses fold.
/// </summary>
public static class CommonData
{
    public enum OEMVersion
    {
        ELSALIX,
        TELVEREN,
        MELNOMEX,
        NEW_ZEALAND
    }

    /// <summary>
    /// The worse of two statuses: Fail before Echeck before Pass before GoodIndication before New before
    /// Nothing. A null status gives the other.
    /// </summary>
    public static GeneralStatusWraper CompareWith(GeneralStatusWraper status, GeneralStatusWraper other)
    {
        if (status == null)
            return other;
        if (other == null)
            return status;
        return Severity(other.Status) > Severity(status.Status) ? other : status;
    }

    private static int Severity(GeneralStatus status)
    {
        switch (status)
        {
            case GeneralStatus.Fail:
                return 5;
            case GeneralStatus.Echeck:
                return 4;
            case GeneralStatus.Pass:
                return 3;
            case GeneralStatus.GoodIndication:
                return 2;
            case GeneralStatus.New:
                return 1;
            default:
                return 0;
        }
    }

    /// <summary>
    /// The user's documents folder, where data files are kept unless the settings name another.
    /// </summary>
    public static string GetMyDocumentsFolder()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    }

    /// <summary>
    /// The folder file dialogs open in: the settings' data folder when they use one, else the user's documents.
    /// </summary>
    public static string GetDefaultFolder()
    {
        string folder = Manager.AppUtility.ApplicationSettings.ApplicationSettingsPoco.DatabasePathFolder;
        return Manager.AppUtility.ApplicationSettings.ApplicationSettingsPoco.UseDatabasePathFolder && !string.IsNullOrEmpty(folder) ? folder : GetMyDocumentsFolder();
    }

    /// <summary>
    /// A new path in the temp folder for a working copy of a data file; no file is created.
    /// </summary>
    public static FileInfo GetTempDatabaseFileInfo()
    {
        return new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
    }
}
