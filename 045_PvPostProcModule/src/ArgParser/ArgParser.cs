/*
 * Turns a 21-token command line for the "load" command into an EntryData, or returns null. Parse
 * registers the command and its options, runs the parser, and the command's handler fills a
 * captured local. It then prepares the private database path, creating its folder when no file
 * exists there.
 */
using McMaster.Extensions.CommandLineUtils;
using System;
using Ion.Tools.IonLogger;
using PvPostProcModule.Interfaces.ArgParser;
using PvPostProcModule.Models.Core;

namespace PvPostProcModule.ArgParser;

/// <inheritdoc cref="IArgParser" />
public class ArgParser : IArgParser
{
    private readonly IIonLogger _logger;

    /// <summary>
    /// .ctor
    /// </summary>
    public ArgParser(IIonLogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Returns null when the argument count is wrong, when parsing throws, or when the load handler
    /// never runs.
    /// </summary>
    public EntryData? Parse(string[] args)
    {
        CommandLineApplication app = new CommandLineApplication();
        // Stays null unless the load command's handler runs, so callers can detect a parse that
        // did not reach it.
        EntryData entryData = null;

        // 21 matches "load" plus the ten options, each given as a separate flag and value token (1
        // + 10 × 2).
        if (args.Length != 21)
        {
            _logger.Information("Insufficient number of args, expected 21, got: {args}!", args.Length);
            return null;
        }

        try
        {
            // The option objects are created here but hold values only after Execute has parsed
            // the arguments.
            app.Command("load", cfgLoad =>
            {
                var inputFile = cfgLoad.Option<string>("-f|--file", "Padfx File", CommandOptionType.SingleValue)
                    .IsRequired();
                var structureObjectIuCurveId = cfgLoad.Option<string>("-sIUCurve|--structureIUCurveId", "Structure Object IUCurve Id in file",
                    CommandOptionType.SingleValue);
                var measIuCurveId = cfgLoad.Option<string>("-mIUCurve|--measIUCurveId", "Measurement IUCurve Id in file",
                    CommandOptionType.SingleValue);
                var structureObjectPanelId = cfgLoad.Option<string>("-sPanel|--structurePanelId", "Structure Object Panel Id in file",
                    CommandOptionType.SingleValue);
                var measPanelId = cfgLoad.Option<string>("-mPanel|--measPanelId", "Measurement Panel Id in file",
                    CommandOptionType.SingleValue);
                var pDb = cfgLoad.Option<string>("-pDb|--publicDb", "Public database", CommandOptionType.SingleValue)
                    .IsRequired();
                var pDbPass = cfgLoad.Option<string>("-pDbPass|--publicDbPassword", "Public database password", CommandOptionType.SingleValue)
                    .IsRequired();
                var oDb = cfgLoad.Option<string>("-oDb|--privateDb", "Private Database", CommandOptionType.SingleValue)
                    .IsRequired();

                var pvDbExplorerPath = cfgLoad.Option<string>("-pvDbExp|--pvDbExplorerPath", "Path to PvDbExplorer",
                    CommandOptionType.SingleValue).IsRequired();

                var cName = cfgLoad.Option<string>("-cName|--cultureName", "Current culture name", CommandOptionType.SingleValue).IsRequired();
                
                cfgLoad.OnExecute(() =>
                {
                    // The private path is rooted in the user's ApplicationData folder with forward
                    // slashes turned into backslashes, so "Pv/Data/" becomes "Pv\Data\" under that
                    // folder.
                    entryData = new EntryData()
                    {
                        FileInfo = new(inputFile.ParsedValue),
                        StructureObjectIuCurveId = structureObjectIuCurveId.ParsedValue,
                        MeasurementIuCurveId = measIuCurveId.ParsedValue,
                        StructureObjectPanelId = structureObjectPanelId.ParsedValue,
                        MeasurementPanelId = measPanelId.ParsedValue,
                        PrivateDbPath = 
                            System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), oDb.ParsedValue.Replace("/","\\")),
                        PublicDbPath = pDb.ParsedValue,
                        PublicDbPass = pDbPass.ParsedValue,
                        PvDbExplorerPath = pvDbExplorerPath.ParsedValue,
                        CultureName = cName.ParsedValue
                    };
                });
            });

            // Runs the load handler synchronously when the arguments select that command.
            app.Execute(args);

            if (entryData != null)
            {
                if(!System.IO.File.Exists(entryData.PrivateDbPath))
                    System.IO.Directory.CreateDirectory(entryData.PrivateDbPath);

                // The name is appended with no separator, so it lands inside the created folder
                // only when the given path ends in a slash.
                entryData.PrivateDbPath += "Private.db";
            }

            return entryData;
        }
        catch (Exception)
        {
            // Exceptions from parsing or from creating the folder end here, giving a null result.
            _logger.Error("Error parsing Args!");
            return null;
        }
    }
}
