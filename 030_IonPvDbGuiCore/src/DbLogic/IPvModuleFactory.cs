/*
 * Declares the PV module data access the GUI uses: a query by supplier text and QType, and insert,
 * update and delete that each return a success flag. It also declares private-module lookups by
 * GUID or short name.
 */
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo;
using Ion.PvDb.PanelsIo.Models;
using System.Collections.Generic;
using System.Resources;
using System.Text.Json;

namespace Ion.PvDbGui.Core.DbLogic
{
    public interface IPvModuleFactory
    {
        List<PvIoModule> GetModules(string containsInSupplier, QType qType);
        bool InsertPvModule(PvIoModule pvModule);
        bool UpdatePvModule(PvIoModule pvModule);
        bool DeletePvModule(PvIoModule pvModule);
        List<PvIoModule> GetPrivateModulesByGuId(string guid);
        List<PvIoModule> GetPrivateModulesByShortName(string shortName);
    }
}
