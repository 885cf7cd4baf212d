/*
 * Loads and saves lists of PvModule objects as JSON text files using Newtonsoft.Json. Loading
 * returns an empty list when the file is missing or deserializes to null, and rescales any
 * coefficient stored in the old milliamp unit into amps before returning. Saving writes indented
 * JSON and, on any exception, logs it and returns false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ion.PvDb.Core.Models;
using Ion.PvDbGui.Core.Interfaces;
using Ion.Tools.IonLogger;
using Newtonsoft.Json;
using Serilog;

namespace Ion.PvDbGui.Core.Services;
public class JsonPvModuleService : IJsonPvModuleService
{
    private readonly IIonLogger _logger;
    public JsonPvModuleService(IIonLogger logger)
    {
        _logger = logger;
    }
    public List<PvModule> GetModulesFromFile(string path)
    {
        var fileInfo = new FileInfo(path);
        if (!fileInfo.Exists)
            return new List<PvModule>();

        var json = File.ReadAllText(fileInfo.FullName);
        var jsonObject = JsonConvert.DeserializeObject<List<PvModule>>(json);
        CheckAndConvertCurrentCoefficientUnit(jsonObject);
        // Deserializing a literal JSON null yields null, so the caller still gets an empty list.
        return jsonObject ?? new();

    }

    public bool SaveModulesToFile(string path, List<PvModule> modules)
    {
        try
        {
            var fileInfo = new FileInfo(path);
            var listString = JsonConvert.SerializeObject(modules, Formatting.Indented);
            File.WriteAllText(fileInfo.FullName, listString);
            return true;
        }
        catch (Exception e)
        {
            _logger.Error("Save to file was unsuccessful:{e}", e);
            return false;
        }

    }
    private void CheckAndConvertCurrentCoefficientUnit(List<PvModule> pvModules)
    {
        if (pvModules is null)
            return;
        foreach (var pvModule in pvModules)
        {
            // Example: 5000 mA/⁰C becomes 5 A/⁰C; modules in any other unit are left untouched.
            if (pvModule.CurrentCoefficient.Unit == Constants.OldCurrentCoefficientUnit)
            {
                //convert from mA/C to A/C
                pvModule.CurrentCoefficient.Value = pvModule.CurrentCoefficient.Value / 1000;
                pvModule.CurrentCoefficient.Unit = Constants.NewCurrentCoefficientUnit;
            }
        }
    }

}
