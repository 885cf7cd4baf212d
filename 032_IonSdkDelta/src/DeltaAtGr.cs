using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Ion.Sdk.Delta.Models;

namespace Ion.Sdk.Delta
{
    /// <summary>
    /// Delta automated tests ~ these are whole configutations of auto tests groups
    /// which define strictly how PSU behaves when executing specific / complex tests
    /// </summary>
    internal class DeltaAtGr
    {
        #region Props

        /// <summary>
        /// Name of test step
        /// denotes whole conf
        /// </summary>
        public string Name { get; set; }

        public int Version { get; set; }

        public List<DeltaGrEntries> GrEntries { get; } = new List<DeltaGrEntries>();

        /// <summary>
        /// Calculated on the fly
        /// </summary>
        public string CrcValue { get; set; }
        #endregion

        /// <summary>
        /// Parses whole grouped test configuration
        /// </summary>
        internal static DeltaAtGr Parse(DeltaAutoTestGroup ga)
        {
            var result = new DeltaAtGr {Version = ga.Version, Name = ga.Name};

            foreach (var gaMt in ga.AutoTests)
            {
                var entries = new DeltaGrEntries {Name = gaMt.Name};

                foreach (var autoTestMeas in gaMt)
                {
                    var entry = new DeltaGrEntry {FunctionId = autoTestMeas.FunctionId, SubFunctionId = autoTestMeas.SubFunctionId};

                    foreach (var param in autoTestMeas.Parameters)
                    {
                        entry.Parameters.Add(new DeltaGryValueEntry {
                            Index = param.Index,
                            ValueIndex = param.SelectedValue.Index,
                            Value = param.SelectedValue.Value
                        });
                    }

                    foreach (var limit in autoTestMeas.Limits)
                    {
                        entry.Limits.Add(new DeltaGryValueEntry {
                            Index = limit.Index,
                            ValueIndex = limit.SelectedValue.Index,
                            Value = limit.SelectedValue.Value
                        });
                    }
                    entries.Entries.Add(entry);
                }
                result.GrEntries.Add(entries);
            }

            //Calculates CRC of hole current configuration on the fly
            result.CrcValue = result.CalculateCrc();

            return result;
        }

        /// <summary>
        /// Calculates CRC of aut tests complex configuration given
        /// </summary>
        internal string CalculateCrc()
        {
            StringBuilder inputStr = new StringBuilder();
            inputStr.Append($"{Name}{Version}\r\n");

            foreach (var entries in GrEntries)
            {
                foreach (var entry in entries.Entries)
                {
                    //Parameters must be looped as first thing, then
                    //Limits - avoids missing any part of Old configurator config
                    //which doesn't have Constant parameters for instance !
                    //Calc entries ~ one line represents one "state" of configuration
                    foreach (var parameter in entry.Parameters)
                    {
                        inputStr.Append($"{entries.Name}{entry.FunctionId}{entry.SubFunctionId}{parameter.Index}{parameter.ValueIndex}{parameter.Value}\r\n");
                    }

                    foreach (var limit in entry.Limits)
                    {
                        inputStr.Append($"{entries.Name}{entry.FunctionId}{entry.SubFunctionId}{limit.Index}{limit.ValueIndex}{limit.Value}\r\n");
                    }
                }
            }

            using (var md5 = MD5.Create())
            {
                //Computes MD5 aka check sun
                var computed = md5.ComputeHash(Encoding.ASCII.GetBytes(inputStr.ToString()));

                var sBuilder = new StringBuilder();

                for (int i = 0; i < computed.Length; i++)
                {
                    sBuilder.Append(computed[i].ToString("x2"));
                }
                
                return sBuilder.ToString().ToUpper();
            }
        }
    }
}
