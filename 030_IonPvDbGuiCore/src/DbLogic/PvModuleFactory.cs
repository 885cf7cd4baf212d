/*
 * Implements IPvModuleFactory as a thin layer over IPvModuleService. The query and the three write
 * operations pass straight through. The two private-module lookups load the whole private database
 * and filter it in memory.
 */
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo;
using Ion.PvDb.PanelsIo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ion.PvDbGui.Core.DbLogic
{
    public class PvModuleFactory : IPvModuleFactory
    {
        private readonly IPvModuleService _pvModuleService;

        public PvModuleFactory(IPvModuleService pvModuleService)
        {
            _pvModuleService = pvModuleService;
        }

        public List<PvIoModule> GetModules(string containsInSupplier, QType qType)
        {
            return _pvModuleService.GetContainsInSupplier(containsInSupplier, qType);
        }

        public bool InsertPvModule(PvIoModule pvModule)
        {
            return _pvModuleService.InsertPvModule(pvModule);
        }

        public bool UpdatePvModule(PvIoModule pvModule)
        {
            return _pvModuleService.UpdatePvModule(pvModule);
        }

        public bool DeletePvModule(PvIoModule pvModule)
        {
            return _pvModuleService.DeletePvModule(pvModule);
        }

        public List<PvIoModule> GetPrivateModulesByGuId(string guid)
        {
            var privateModules = _pvModuleService.GetWholePrivateDb();

            // Both sides are upper-cased, so the match ignores case and "abc-1" matches "ABC-1";
            // guid must not be null.
            var result = privateModules.Where(a => a.GuId.ToUpper() == guid.ToUpper());

            return result.ToList();
        }

        public List<PvIoModule> GetPrivateModulesByShortName(string shortName)
        {
            var privateModules = _pvModuleService.GetWholePrivateDb();

            // The same in-memory, case-insensitive match, here on ShortName.Value; shortName must
            // not be null.
            var result = privateModules.Where(a => a.ShortName.Value.ToUpper() == shortName.ToUpper());

            return result.ToList();
        }
    }
}
