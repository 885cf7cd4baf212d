using System.Collections.Generic;
using CommonControls.Helper;

namespace Manager
{
    /// <summary>
    /// Reads the command line: the switches /nadstandard, /mpl, /demo and /filefixer (also with - or --, any case)
    /// and one file to open.
    /// </summary>
    public static class InputArgumentsParser
    {
        /// <summary>
        /// Arguments of the last parse that were neither a known switch nor the file; the start logs them.
        /// </summary>
        public static List<string> Unknown { get; } = new List<string>();

        public static InputArguments Parse(string[] args)
        {
            Unknown.Clear();
            InputArguments inputArguments = new InputArguments();
            foreach (string arg in args ?? new string[0])
            {
                string name = arg.TrimStart('/', '-').ToLowerInvariant();
                bool isSwitch = arg.StartsWith("/") && !arg.Substring(1).Contains("/") || arg.StartsWith("-");
                if (isSwitch && name == "nadstandard")
                {
                    inputArguments.IsNadstandard = true;
                }
                else if (isSwitch && name == "mpl")
                {
                    inputArguments.IsForMPL = true;
                }
                else if (isSwitch && name == "demo")
                {
                    inputArguments.IsDemo = true;
                }
                else if (isSwitch && name == "filefixer")
                {
                    inputArguments.IsFileFixer = true;
                }
                else if (!isSwitch && inputArguments.FileName == null)
                {
                    inputArguments.FileName = arg;
                }
                else
                {
                    Unknown.Add(arg);
                }
            }

            return inputArguments;
        }
    }
}
