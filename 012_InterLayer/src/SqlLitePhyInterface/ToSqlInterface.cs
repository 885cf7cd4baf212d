using Ion.PvDb.Core.DbContext;
using InterLayer.AppConfiguration.DataBaseAppConfig;

namespace SqlLitePhyInterface
{
    public enum SqliteDataBaseType
    {
        GeneralDataBase,
        LanguageTranslationDataBase
    }

    /// <summary>
    /// Opens the definition databases (general or language translation) through the suite's SQLite interface.
    /// </summary>
    public static class ToSqlInterface
    {
        public static SqLiteLogic ConnectToTheDataBase(string path, bool readOnly, bool isPassword,
            SqliteDataBaseType dataBaseType = SqliteDataBaseType.GeneralDataBase)
        {
            var password = isPassword ? AppConfigInstance.DataBaseAppConfig.GetPassword(dataBaseType) : null;
            return new Ion.PvDb.Core.DbContext.SqlLitePhyInterface(path, password, readOnly);
        }
    }
}
