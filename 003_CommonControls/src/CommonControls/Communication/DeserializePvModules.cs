using System;
using System.Collections.Generic;
using System.IO;
using Ion.PvDb.Core.Models;

using Newtonsoft.Json;

namespace CommonControls.Communication
{
    public class DeserializePvModules
    {
        public string JsonFileName { get; }
        public List<DeserializedPvModule> DeserializedPvModules { get; } = new List<DeserializedPvModule>();
        public DeserializePvModules(string name)
        {
            JsonFileName = name;
        }


        /// <summary>
        /// Deserializes one json file to multiple pvModules
        /// </summary>
        /// <param name="jsonFileName"></param>
        /// <returns></returns>
        public static List<PvModule> DeserializeModules(FileInfo jsonFileName)
        {
            // A missing file gives null rather than an empty list, so callers must check for null
            // before iterating.
            if (!jsonFileName.Exists)
                return null;
            // The whole file is read into memory and must hold a JSON array of modules; a single
            // object or malformed text makes Newtonsoft.Json throw here.
            List<PvModule> res = JsonConvert.DeserializeObject<List<PvModule>>(File.ReadAllText(jsonFileName.FullName));
            return res;
        }
    }

    public class DeserializedPvModule
    {
        public string PvModuleShortName { get; }
        /// <summary>
        /// Kept private so callers reach the module only through GetModule.
        /// </summary>
        PvModule Module { get; }
        public DeserializedPvModule(PvModule module)
        {
            // The short name is copied once at construction, so later changes to the module's
            // short name are not reflected here.
            this.PvModuleShortName = module.ModuleShortName;
            this.Module = module;
        }

        /// <summary>
        /// Safe way to get the module
        /// </summary>
        /// <returns></returns>
        public PvModule GetModule()
        {
            return Module;
        }

    }
    /// <summary>
    /// Object that stores a list full path and its index in to json doc
    /// </summary>
    public class SerializeListNameAndOrder
    {
        public string ListFullPath { get; }
        /// <summary>
        /// Index has a public setter so the position can be updated when lists are reordered.
        /// </summary>
        public int Index { get; set; }
        public SerializeListNameAndOrder(string listFullPath,int index)
        {
            ListFullPath = listFullPath;
            Index = index;
        }
    }
}
