/*
 * Holds startup flags and an optional file name as plain settable properties, with no parsing or
 * validation.
 */
using System;

namespace CommonControls.Helper
{
    public class InputArguments
    {

        public bool IsNadstandard { get; set; }

        public bool IsForMPL { get; set; }

        public bool IsDemo { get; set; }

        public bool IsFileFixer { get; set; }

        public String FileName { get; set; }

        public InputArguments()
        {

        }

    }
}
