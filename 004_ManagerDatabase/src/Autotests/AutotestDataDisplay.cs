/*
 * Builds, once per process, a shared catalogue of autotest commands and the parameters they can
 * carry, and also holds a small static clipboard slot. The constructor checks the shared parameter
 * collection. If it is null, it fills the parameters first and then the measurement, flow and
 * control commands, because every command looks up its parameters by Id in that collection. Each
 * command gets an Id, name, caption, drag and definition-visibility flags, a list of (region,
 * mask) pairs and, for most, a parameter set. Region pairs come either from literals or from the
 * helper, which expands a database region into one pair per child region. Failures inside each
 * fill step are logged and do not stop the later steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ResourceDealer.Properties;
using ResourceDealer;
using Manager.AppUtility;
using Manager.Util;
using InterLayer.InterLayer;
using InterLayer.BaseClasses.Regions;
using InterLayer.DBParameters.DataSets.StructureObjects;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// Instances carry no state of their own. Constructing one is what triggers the one-time fill
    /// of the two static collections exposed by CommandParameters and Commands.
    /// </summary>
    public class AutotestDataDisplay
    {
        public AutotestDataDisplay()
        {
            // The null check on the parameters is the only guard against refilling. Commands is
            // never cleared here, so if a caller sets CommandParameters back to null, the next
            // construction adds every command again to the existing Commands collection.
            if (commandParameters == null)
            {
                // Parameters must be filled before any command step, since each command calls
                // CommandParameters.GetById. fillCommandParameters assigns the field before its
                // try block, so even a partial failure leaves it non-null and no later
                // construction retries.
                fillCommandParameters();
                // The three command steps do not depend on one another. Their order only decides
                // the order of entries in Commands: single test (Id 10), then the flow commands,
                // then the loop control pair (Ids 8 and 9).
                fillMeasurmentCommands();
                fillFlowCommands();
                fillControlCommands();
            }
        }

        /// <summary>
        /// The public setters let callers replace the shared collections. Assigning Commands does
        /// not refill it, while setting CommandParameters to null makes the next construction run
        /// the fill steps again.
        /// </summary>
        public static CommandParameters CommandParameters { get => commandParameters; set => commandParameters = value; }
        public static ATCommands Commands { get => commands; set => commands = value; }

        #region fill Commands

        /// <summary>
        /// Adds the single measurement command, Id 10. Across the three fill methods, Ids 0 to 17
        /// are each used exactly once, so the Id, not the Name, tells commands apart.
        /// </summary>
        private void fillMeasurmentCommands()
        {
            ATCSingleTest command = null;

            try
            {
                command = new ATCSingleTest();
                command.Id = 10;
                // The single test is draggable but hidden in definitions, as are the
                // operation-after-test command and both result-screen commands.
                command.AllowDrag = true;
                command.VisibleInDefinitions = false;
                command.Name = "Singletest";
                // Only this caption is upper-cased, using the current culture; the other captions
                // are used as the resources give them.
                command.Caption = ResourceDealer.Properties.Resources.Singletest.ToUpper();
                // Each AddRange appends one (region, mask) pair per child of the given database
                // region. For example, if region 1000 has children with masks 1 and 2, this adds
                // (1000, 1) and (1000, 2).
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(1000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(5000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(8000));
                // Region 7000 is not expanded: only its mask 2 is allowed.
                command.Regions.Add((7000, 2));



                // An exception from any region lookup above skips this Add, so the single test
                // would then be absent from Commands; the catch only logs it.
                Commands.Add(command);
            }
            catch (Exception e)
            {
                MLogger.WriteError("Error fill control command", e, true);
            }
        }

        /// <summary>
        /// Adds the loop bracket pair, LoopBegin (Id 8) and LoopEnd (Id 9). Both are not draggable,
        /// both are hidden in definitions, and both get the same region set.
        /// </summary>
        private void fillControlCommands()
        {
            ATCControl command = null;
            try
            {
                command = new ATCControl();
                command.Id = 8;
                command.VisibleInDefinitions = false;
                command.AllowDrag = false;
                command.Name = "LoopBegin";
                command.Caption = Resources.LoopBegin;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(1000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(5000));
                command.Regions.Add((7000, 2));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(8000));

                // Only LoopBegin carries a parameter: the Loop entry (Id 10), whose Value is
                // preset to "1". LoopEnd's Parameters is not assigned here.
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(10));
                Commands.Add(command);

                // If building LoopEnd throws, LoopBegin has already been added and stays in
                // Commands without its partner.
                command = new ATCControl();
                command.Id = 9;
                command.VisibleInDefinitions = false;
                command.AllowDrag = false;
                command.Name = "LoopEnd";
                command.Caption = Resources.LoopEnd;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(1000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(5000));
                command.Regions.Add((7000, 2));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(8000));
                Commands.Add(command);
            }
            catch
            {
                // This catch receives no exception object, so only the message is logged.
                MLogger.WriteError("Error fill control command", true);
            }
        }

        /// <summary>
        /// Adds flow commands with Ids 0 to 7 and 11 to 17 in one try block. An exception partway
        /// leaves the earlier commands in Commands and skips all later ones.
        /// </summary>
        private void fillFlowCommands()
        {
            ATCFlowCommand command = null;
            try
            {
                // Pause takes every child of regions 1000, 2000, 3000 and 5000, plus single masks
                // of 6000, 7000, 8000, 10000 and 11000. Its parameters are pause type (11),
                // duration (0), screen text (1), warning icon (2) and image path (3), in that
                // order.
                command = new ATCFlowCommand();
                command.Id = 0;
                command.VisibleInDefinitions = true;
                command.Name = "Pause";
                command.AllowDrag = true;
                command.Caption = Resources.Pause;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(1000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(5000));
                command.Regions.Add((6000, 1));
                command.Regions.Add((6000, 2));

                command.Regions.Add((7000, 2));
                command.Regions.Add((8000, 1));
                command.Regions.Add((8000, 2));

                command.Regions.Add((10000, 1));

                command.Regions.Add((11000, 1));
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(11));
                command.Parameters.Add(CommandParameters.GetById(0));
                command.Parameters.Add(CommandParameters.GetById(1));
                command.Parameters.Add(CommandParameters.GetById(2));
                command.Parameters.Add(CommandParameters.GetById(3));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 1;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "Drive_Output";
                command.Caption = Resources.DriveOutput;
                // Drive_Output lists masks 2 through 256 of region 2000 explicitly, each a single
                // bit and double the previous one, instead of expanding all children; mask 1 is
                // not among them. Wait_Input, LampsPassFailMode, LampsHV_Mode and ExternalOK_Key
                // repeat the same eight masks.
                command.Regions.Add((2000, 2));
                command.Regions.Add((2000, 4));
                command.Regions.Add((2000, 8));
                command.Regions.Add((2000, 16));
                command.Regions.Add((2000, 32));
                command.Regions.Add((2000, 64));
                command.Regions.Add((2000, 128));
                command.Regions.Add((2000, 256));

                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Parameters = new CommandParameters();
                // Parameter 4 offers the eight output pins OUT_1 to OUT_8 as a multi-select.
                command.Parameters.Add(CommandParameters.GetById(4));

                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 2;
                command.VisibleInDefinitions = true;
                command.Name = "Wait_Input";
                command.AllowDrag = true;
                command.Caption = Resources.WaitInputMode;
                command.Regions.Add((2000, 2));
                command.Regions.Add((2000, 4));
                command.Regions.Add((2000, 8));
                command.Regions.Add((2000, 16));
                command.Regions.Add((2000, 32));
                command.Regions.Add((2000, 64));
                command.Regions.Add((2000, 128));
                command.Regions.Add((2000, 256));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Parameters = new CommandParameters();
                // Wait_Input pairs the State parameter (5) with the input pins (6). Parameter 6
                // records a dependency on parameter 5 having the value off.
                command.Parameters.Add(CommandParameters.GetById(5));
                command.Parameters.Add(CommandParameters.GetById(6));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 3;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "LampsPassFailMode";
                command.Caption = Resources.LampsPassFailMode;
                command.Regions.Add((2000, 2));
                command.Regions.Add((2000, 4));
                command.Regions.Add((2000, 8));
                command.Regions.Add((2000, 16));
                command.Regions.Add((2000, 32));
                command.Regions.Add((2000, 64));
                command.Regions.Add((2000, 128));
                command.Regions.Add((2000, 256));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                // The Description is a fixed English text, not a resource string as the captions
                // are.
                command.Description = "DRIVE OUTPUTS settings on pins 3,4 will be ignored till this flow command is ON.";
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(5));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 4;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "LampsHV_Mode";
                command.Caption = Resources.LampsHVMode;
                command.Regions.Add((2000, 2));
                command.Regions.Add((2000, 4));
                command.Regions.Add((2000, 8));
                command.Regions.Add((2000, 16));
                command.Regions.Add((2000, 32));
                command.Regions.Add((2000, 64));
                command.Regions.Add((2000, 128));
                command.Regions.Add((2000, 256));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Description = "DRIVE OUTPUTS settings on pins 1,2 will be ignored till this flow command is ON.";
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(5));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 5;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "Buzzer";
                // Buzzer uses the same region set as Pause but only the State parameter.
                command.Caption = Resources.BuzzerMode;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(1000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(5000));
                command.Regions.Add((6000, 1));
                command.Regions.Add((6000, 2));
                command.Regions.Add((7000, 2));
                command.Regions.Add((8000, 1));
                command.Regions.Add((8000, 2));
                command.Regions.Add((10000, 1));
                command.Regions.Add((11000, 1));
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(5));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 6;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "ExternalOK_Key";
                command.Caption = Resources.ExternalOKKeyMode;
                command.Regions.Add((2000, 2));
                command.Regions.Add((2000, 4));
                command.Regions.Add((2000, 8));
                command.Regions.Add((2000, 16));
                command.Regions.Add((2000, 32));
                command.Regions.Add((2000, 64));
                command.Regions.Add((2000, 128));
                command.Regions.Add((2000, 256));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(5));
                Commands.Add(command);

                // ATCOperationAfterEndTest is assigned to the ATCFlowCommand variable, so it can
                // stand wherever a flow command is expected. Its three parameters (7, 8, 9) each
                // default to manual.
                command = new ATCOperationAfterEndTest();
                command.Id = 7;
                command.AllowDrag = true;
                command.VisibleInDefinitions = false;
                command.Name = "Operation_After_Test";
                command.Caption = Resources.OperationAfterEndTest;
                // The operation-after-test command is allowed only in the children of region 3000.
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
               
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(7));
                command.Parameters.Add(CommandParameters.GetById(8));
                command.Parameters.Add(CommandParameters.GetById(9));
                Commands.Add(command);

                // Id 11 follows Id 7 because Ids 8 to 10 belong to the loop and single-test
                // commands built in the other fill methods.
                command = new ATCFlowCommand();
                command.Id = 11;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "NoNotificationMode";
                command.Caption = Resources.NoNotificationMode;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                // NoNotificationMode and InspectionExpertmode (Id 15) share this region set: all
                // children of 2000 and 3000, plus (8000, 2).
                command.Regions.Add((8000, 2));
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(5));
                Commands.Add(command);

                // ResultScreen is added twice under the same name: as Id 12 with the LocalSave
                // checkbox (12), and as Id 16 with the PrintSave multi-select (21). Neither gets
                // any regions.
                command = new ATCResultScreenCommand();
                command.Id = 12;
                command.AllowDrag = true;
                command.VisibleInDefinitions = false;
                command.Name = "ResultScreen";
                command.Caption = Resources.ResultScreen;
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(12));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 13;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                // ApplianceInfo also appears twice. Id 13 has no regions and three parameters,
                // while Id 17 adds regions and the name (19) and retest period (20) parameters.
                command.Name = "ApplianceInfo";
                command.Caption = Resources.ApplianceInfo;
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(15));
                command.Parameters.Add(CommandParameters.GetById(16));
                command.Parameters.Add(CommandParameters.GetById(18));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 14;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "FlowProtocol";
                command.Caption = Resources.FlowProtocol;

                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                // Region (2000, 1) is allowed for FlowProtocol only when Constants.Nadstandard is
                // set. No other command adds mask 1 of region 2000 as a literal.
                if (Constants.Nadstandard)
                {
                    command.Regions.Add((2000, 1));
                }

                command.Parameters = new CommandParameters();
                // Parameter 14 offers RS232PC or USB; parameter 17 is a translated multi-select
                // built from FlowSettings.
                command.Parameters.Add(CommandParameters.GetById(14));
                command.Parameters.Add(CommandParameters.GetById(17));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 15;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "InspectionExpertmode";
                command.Caption = Resources.InspectionExpertmode;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.Add((8000, 2));
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(5));
                Commands.Add(command);

                command = new ATCResultScreenCommand();
                command.Id = 16;
                command.AllowDrag = true;
                command.VisibleInDefinitions = false;
                command.Name = "ResultScreen";
                command.Caption = Resources.ResultScreen;
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(21));
                Commands.Add(command);

                command = new ATCFlowCommand();
                command.Id = 17;
                command.AllowDrag = true;
                command.VisibleInDefinitions = true;
                command.Name = "ApplianceInfo";
                command.Caption = Resources.ApplianceInfo;
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(2000));
                command.Regions.AddRange(AutiotestDataDisplayHelper.GetAllSubRegions(3000));
                command.Regions.Add((8000, 2));
                command.Parameters = new CommandParameters();
                command.Parameters.Add(CommandParameters.GetById(15));
                command.Parameters.Add(CommandParameters.GetById(16));
                command.Parameters.Add(CommandParameters.GetById(18));
                command.Parameters.Add(CommandParameters.GetById(19));
                command.Parameters.Add(CommandParameters.GetById(20));
                Commands.Add(command);

            }
            catch (Exception e)
            {
                MLogger.WriteError("Error fill flowCommands", e, true);
            }
        }

        /// <summary>
        /// Creates parameters with Ids 0 to 21, in order, in a fresh collection. A failure partway
        /// keeps every parameter added up to that point and drops the rest. Command lookups for the
        /// dropped Ids then get whatever GetById returns for an Id it does not hold.
        /// </summary>
        private void fillCommandParameters()
        {
            commandParameters = new CommandParameters();
            try
            {
                CommandParameter commandParameter = new CommandParameter();

                commandParameter.Id = 0;
                commandParameter.Name = "Duration";
                commandParameter.Caption = Resources.Duration;
                commandParameter.TypeId = CommandParameterType.StoredValueInSeconds;
                // The first choice is the localized off/infinity text, and the rest are literal
                // second strings. DefaultValue is explicitly null.
                commandParameter.Values = new List<object>() { Resources.OffInfinity, "0.5 s", "1 s", "2 s", "3 s", "5 s"};
                commandParameter.DefaultValue = null;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 1;
                commandParameter.Name = "ScreenText";
                commandParameter.Caption = Resources.Text;
                commandParameter.TypeId = CommandParameterType.ScreenText;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 2;
                commandParameter.Name = "ShowWarningIcon";
                commandParameter.Caption = Resources.ShowWarningIcon;
                commandParameter.TypeId = CommandParameterType.CheckBox;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 3;
                commandParameter.Name = "ImagePath";
                commandParameter.Caption = Resources.ImagePath;
                commandParameter.TypeId = CommandParameterType.Search;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 4;
                commandParameter.Name = "OutputPins";
                commandParameter.Caption = Resources.OutputPins;
                commandParameter.TypeId = CommandParameterType.MultiSelectCheckBox;
                // The pin names are literal strings, so OUT_1 sits at index 0.
                commandParameter.Values = new List<object>() { "OUT_1", "OUT_2", "OUT_3", "OUT_4", "OUT_5", "OUT_6", "OUT_7", "OUT_8" };
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 5;
                commandParameter.Name = "State";
                commandParameter.Caption = Resources.State;
                // Values holds enum members rather than strings, and the default is Values[0],
                // which is off.
                commandParameter.Values = new List<object>() { AutotestParameterStateMode.off, AutotestParameterStateMode.on };
                commandParameter.TypeId = CommandParameterType.State;
                commandParameter.DefaultValue = commandParameter.Values[0];
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 6;
                commandParameter.Name = "InputPins";
                commandParameter.Caption = Resources.InputPins;
                commandParameter.TypeId = CommandParameterType.MultiSelectCheckBox;
                commandParameter.Values = new List<object>() { "IN_2", "IN_3", "IN_4", "IN_5" };
                // The key 5 is the State parameter's Id. The value is the enum member's name, so
                // the dependency holds the string "off", not the enum.
                commandParameter.HiddenDependsOn = new KeyValuePair<int, string>(5, AutotestParameterStateMode.off.ToString());
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 7;
                commandParameter.Name = "OperationAETPass";
                commandParameter.Caption = Resources.OperationAETPass;
                commandParameter.TypeId = CommandParameterType.OperationAfterTestMode;
                commandParameter.Values = new List<object>() { OperationAfterTestMode.auto, OperationAfterTestMode.manual };
                commandParameter.DefaultValue = commandParameter.Values[1];
                // Value is set to the name of the default. DefaultValue is
                // OperationAfterTestMode.manual, so Enum.GetName returns "manual": DefaultValue
                // keeps the enum and Value keeps its string form. Parameters 8 and 9 repeat this.
                commandParameter.Value = Enum.GetName(typeof(OperationAfterTestMode), commandParameter.DefaultValue);
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 8;
                commandParameter.Name = "OperationAETFail";
                commandParameter.Caption = Resources.OperationAETFail;
                commandParameter.TypeId = CommandParameterType.OperationAfterTestMode;
                commandParameter.Values = new List<object>() { OperationAfterTestMode.auto, OperationAfterTestMode.manual };
                commandParameter.DefaultValue = commandParameter.Values[1];
                commandParameter.Value = Enum.GetName(typeof(OperationAfterTestMode), commandParameter.DefaultValue);
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 9;
                commandParameter.Name = "OperationAETNoStatus";
                commandParameter.Caption = Resources.OperationAETNoStatus;
                commandParameter.TypeId = CommandParameterType.OperationAfterTestMode;
                commandParameter.Values = new List<object>() { OperationAfterTestMode.auto, OperationAfterTestMode.manual };
                commandParameter.DefaultValue = commandParameter.Values[1];
                commandParameter.Value = Enum.GetName(typeof(OperationAfterTestMode), commandParameter.DefaultValue);
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 10;
                commandParameter.Name = "Loop";
                commandParameter.Caption = Resources.LoopIterations;
                commandParameter.TypeId = CommandParameterType.Loop;
                // Loop has no Values list. Its Value starts as the string "1", which is what
                // LoopBegin receives through GetById(10).
                commandParameter.Value = "1";
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 11;
                commandParameter.Name = "Display";
                commandParameter.Caption = Resources.PauseType;
                commandParameter.TypeId = CommandParameterType.PauseTypeDropDown;
                // DefaultValue here is the int 1, not an element of a Values list, since this
                // parameter has none.
                commandParameter.DefaultValue = 1;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 12;
                commandParameter.Name = "LocalSave";
                commandParameter.Caption = Resources.AutoSave;
                commandParameter.TypeId = CommandParameterType.CheckBox;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 13;
                commandParameter.Name = "Send";
                commandParameter.Caption = Resources.Send;
                commandParameter.TypeId = CommandParameterType.CheckBox;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 14;
                commandParameter.Name = "CommunicationSettings";
                commandParameter.Caption = Resources.CommunicationSettings;
                commandParameter.TypeId = CommandParameterType.CommunicationSettings;
                // Values holds the two CommSettings enum members; no DefaultValue is set.
                commandParameter.Values = new List<object>() { CommSettings.RS232PC, CommSettings.USB };
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 15;
                commandParameter.Name = "RepeatSetting";
                commandParameter.Caption = Resources.RepeatSetting;
                commandParameter.TypeId = CommandParameterType.RepeatSetting;
                // RepeatSetting defaults to rep, the first of its two values.
                commandParameter.Values = new List<object>() { RepeatSetting.rep, RepeatSetting.inc };
                commandParameter.DefaultValue = commandParameter.Values[0];
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 16;
                commandParameter.Name = "ApplianceType";
                commandParameter.Caption = Resources.ApplianceType;
                commandParameter.TypeId = CommandParameterType.StructureObjectType;
                // Values is built from IntLayer.StructureObjects at fill time. Each structure
                // object whose EquipmentType is one of the six listed kinds contributes its Id,
                // boxed to object. ToList takes a snapshot, so objects added to IntLayer later are
                // not reflected until a refill.
                commandParameter.Values = IntLayer.StructureObjects
                    .Where(
                        x => x.EquipmentType == EquipmentType.Appliance ||
                        x.EquipmentType == EquipmentType.Установка ||
                        x.EquipmentType == EquipmentType.Оборудование ||
                        x.EquipmentType == EquipmentType.Технология ||
                        x.EquipmentType == EquipmentType.Цех ||
                        x.EquipmentType == EquipmentType.Стенд)
                .Select(y => (object)y.Id).ToList();
                // DefaultValue is the first Id, or null when no structure object matches.
                commandParameter.DefaultValue = commandParameter.Values.FirstOrDefault();
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 17;
                commandParameter.Name = "FlowSettings";
                commandParameter.Caption = Resources.FlowSettings;
                commandParameter.TypeId = CommandParameterType.MultiSelectCheckBoxWithTranslation;
                // Values comes from the human-readable data source built for the FlowSettings
                // type. Taking Values[0] throws if that list is empty, which ends this method at
                // the catch and leaves parameters 18 to 21 out of the collection.
                commandParameter.Values = ResourceDealerClass.GetHumanReadablePreparedDatasource(typeof(FlowSettings)).Cast<object>().ToList();
                commandParameter.DefaultValue = commandParameter.Values[0];
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 18;
                commandParameter.Name = "DefaultApplianceInfo";
                // Parameter 18 is shared by both ApplianceInfo commands, Ids 13 and 17.
                commandParameter.Caption = Resources.DefaultApplianceID;
                commandParameter.TypeId = CommandParameterType.String;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 19;
                commandParameter.Name = "ApplianceName";
                commandParameter.Caption = Resources.ApplianceName;
                // ApplianceName and RetestPeriod (Ids 19, 20) have no Values or default, and only
                // ApplianceInfo Id 17 uses them.
                commandParameter.TypeId = CommandParameterType.OtfString;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 20;
                commandParameter.Name = "RetestPeriod";
                commandParameter.Caption = Resources.RetestPeriod;
                commandParameter.TypeId = CommandParameterType.OtfInteger;
                commandParameters.Add(commandParameter);

                commandParameter = new CommandParameter();
                commandParameter.Id = 21;
                commandParameter.Name = "PrintSave";
                commandParameter.Caption = Resources.PrintSave;
                commandParameter.TypeId = CommandParameterType.MultiSelectCheckBoxWithTranslation;
                // Unlike FlowSettings, PrintSave gets no DefaultValue.
                commandParameter.Values = ResourceDealerClass.GetHumanReadablePreparedDatasource(typeof(PrintSave)).Cast<object>().ToList(); ;
                commandParameters.Add(commandParameter);
            }
            catch
            {
                // This catch logs only a fixed message, without the exception.
                MLogger.WriteError("Error on create autotest Parameters", true);
            }       
        }

        #endregion

        /// <summary>
        /// Null until the first constructor call. Its null state is what the constructor tests to
        /// decide whether to fill.
        /// </summary>
        private static CommandParameters commandParameters;
        /// <summary>
        /// Created at type initialization, so Commands is never null. It stays empty until a
        /// constructor runs the fill steps.
        /// </summary>
        private static ATCommands commands = new ATCommands();
    }

    /// <summary>
    /// Holds one object in a static field, so every caller in the process shares the same clipboard
    /// content. Setting it replaces the previous value, and nothing here copies it or checks its
    /// type.
    /// </summary>
    public static class AutotestClipboard
    {
        private static object clipboardData;

        public static object ClipboardData { get => clipboardData; set => clipboardData = value; }
    }

    /// <summary>
    /// Turns a database region Id into the (region, mask) pairs the command definitions above use
    /// for their Regions lists.
    /// </summary>
    static class AutiotestDataDisplayHelper
    {
        /// <summary>
        /// Expands a region Id into one (region, mask) pair per child region, in ChildRegions
        /// order. For example, region 3000 with children masked 1, 2 and 4 yields (3000, 1), (3000,
        /// 2) and (3000, 4). A region without children yields an empty list.
        /// </summary>
        public static List<(int, int)> GetAllSubRegions(int region)
        {
            List<(int, int)> commandRegions = new List<(int, int)>();
            // The result depends on the region data that IntLayer.DbRegions holds at the moment
            // the constructor runs.
            List<DataBaseRegion> dataBaseRegions = IntLayer.DbRegions.GetById(region).ChildRegions;
            foreach (DataBaseRegion subRegion in dataBaseRegions)
            {
                // MaskValue is cast to int, and the pair keeps the parent's Id with the child's
                // mask rather than the child's own Id.
                commandRegions.Add((region, (int)subRegion.MaskValue));
            }

            return commandRegions;
        }
    }
}
