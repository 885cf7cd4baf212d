/*
 * Answers supplier-name searches over two module stores and edits one of them. Private searches
 * open the user database through PvModuleDatabaseFactory on every call and wrap each row with a
 * false flag. Public searches read the predefined, password-protected database only once, wrap its
 * rows with a true flag, and keep that list in PvDbModuleCache under QType.Public; later public
 * searches filter the cached list instead. Insert, update and delete all go to the private
 * database, and reading the whole private database is a search with an empty pattern.
 */
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo.Factory;
using Ion.PvDb.PanelsIo.Models;
using Ion.PvDb.PanelsIo.Models.Db;
using System.Diagnostics;

namespace Ion.PvDb.PanelsIo
{
    public class PvModuleService : IPvModuleService
    {
        private readonly IDbSettings _dbSettings;
        /// <summary>
        /// Holds the wrapped public list once it is built; nothing in this class removes or
        /// refreshes it, so later changes to the public file are not seen through this service.
        /// </summary>
        private readonly PvDbModuleCache _cache;

        public PvModuleService(IDbSettings dbSettings, PvDbModuleCache cache)
        {
            _dbSettings = dbSettings;
            _cache = cache;
        }

        /// <summary>
        /// Matching ignores case because both sides are upper-cased, so "sol" matches "SolarCo". An
        /// empty pattern matches every supplier, since Contains of an empty string is true. Any
        /// QType other than Private or Public returns an empty list.
        /// </summary>
        public List<PvIoModule> GetContainsInSupplier(string containsIn, QType qType)
        {
            var resultList = new List<PvIoModule>();

            var watch = new Stopwatch();
            watch.Start();

            if (qType == QType.Private)
            {
                var userDb = PvModuleDatabaseFactory.GetUserDatabase(_dbSettings.GetPrivateDbInfo().FileName,
                                                                     null,
                                                                     true);

                var resultPvModuleList = userDb.Where(i => i.SupplierName.ToUpper().Contains(containsIn.ToUpper()))
                                               .ToList();

                foreach (var pvModule in resultPvModuleList)
                {
                    resultList.Add(new PvIoModule(pvModule, false));
                }
            }

            if (qType == QType.Public)
            {
                List<PvIoModule> resultPvModuleList;

                // On a cache hit the predefined database file is not opened at all.
                if (_cache.ContainsKey(QType.Public))
                {
                    resultPvModuleList = _cache.Get(QType.Public)
                                               .Where(i => i.SupplierName.ToUpper().Contains(containsIn.ToUpper()))
                                               .ToList();
                }
                else
                {
                    var preDb = PvModuleDatabaseFactory.GetPredefinedDatabase(_dbSettings.GetPublicDbInfo().FileName,
                                                                              _dbSettings.GetPublicDbInfo().Password);

                    var tempList = new List<PvIoModule>();

                    foreach (var pvModule in preDb)
                    {
                        var item = new PvIoModule(pvModule, true);
                        tempList.Add(item);
                    }

                    // Stores the full, unfiltered list, so later searches with other patterns can
                    // filter it without reopening the file.
                    _cache.Add(QType.Public, tempList);

                    resultPvModuleList = _cache.Get(QType.Public)
                                               .Where(i => i.SupplierName.ToUpper().Contains(containsIn.ToUpper()))
                                               .ToList();
                }

                // The filtered copy replaces resultList, so callers get a new list and not the
                // cached one.
                resultList = resultPvModuleList;
            }
            else
            {
                watch.Stop();
            }

            return resultList;
        }

        public List<PvIoModule> GetWholePrivateDb()
        {
            return GetContainsInSupplier(string.Empty, QType.Private);
        }

        public bool InsertPvModule(PvModule pvModule)
        {
            var userDb = PvModuleDatabaseFactory.GetUserDatabase(_dbSettings.GetPrivateDbInfo().FileName,
                                                                 null,
                                                                 true);

            userDb.Add(pvModule);

            // Returns true whenever Add does not throw; unlike DeletePvModule, it does not clear
            // the factory cache.
            return true;
        }

        public bool UpdatePvModule(PvModule updatedPvModule)
        {
            var userDb = PvModuleDatabaseFactory.GetUserDatabase(_dbSettings.GetPrivateDbInfo().FileName,
                                                                 null,
                                                                 true);

            userDb.Update(updatedPvModule);

            return true;
        }

        public bool DeletePvModule(PvModule pvModule)
        {
            var userDb = PvModuleDatabaseFactory.GetUserDatabase(_dbSettings.GetPrivateDbInfo().FileName,
                                                                 null,
                                                                 true);

            var result = userDb.Remove(pvModule);

            // Deletion is the only edit here that clears the factory's cache; the service's own
            // public cache is left as it is.
            PvModuleDatabaseFactory.ClearCache();

            return result;
        }
    }
}
