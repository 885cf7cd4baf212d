namespace Ion.Sdk.Delta
{
    using System;
    using System.IO;
    using System.Linq;

    using Ion.Sdk.Delta.Exceptions;
    using Ion.Sdk.Delta.Models;

    using Newtonsoft.Json;

    /// <summary>
    /// Used to Import/Export Auto Test Groups from/to .json format.
    /// </summary>
    public class AutoTestJsonManipulator : IDisposable
    {
        private bool disposed;

        /// <summary>
        /// Saves Auto Test Group to a json file.
        /// </summary>
        /// <param name="group">Auto Test Group to be saved.</param>
        /// <param name="path">Path where it should be saved.</param>
        /// <returns>True if successful.</returns>
        internal bool SaveToJson(DeltaAutoTestGroup group, string path)
        {
            var jsonWriter = new JsonSerializer() { NullValueHandling = NullValueHandling.Ignore };

            var directory = new FileInfo(path).Directory;
            directory?.Create();

            var atg = DeltaAtGr.Parse(group);

            try
            {
                using (StreamWriter streamWriter = new StreamWriter(path))
                using (JsonWriter writer = new JsonTextWriter(streamWriter))
                {
                    jsonWriter.Serialize(writer, atg);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the Auto Test Group from a json file.
        /// </summary>
        /// <param name="path">Path to file.</param>
        /// <param name="jsonCrc">CRC of the file.</param>
        /// <param name="calcCrc">Calculated CRC of the file.</param>
        /// <param name="bypassCrcException">Option to bypass CRC exception.</param>
        /// <returns>The Auto Test Group.</returns>
        /// <exception cref="DeltaAutoTestCrcException">Crc values do not match</exception>
        public DeltaAutoTestGroup LoadFromJson(
            string path,
            out string jsonCrc,
            out string calcCrc,
            bool bypassCrcException = false)
        {
            DeltaAtGr dAtg = null;
            try
            {
                dAtg = JsonConvert.DeserializeObject<DeltaAtGr>(File.ReadAllText(path));
            }
            catch (Exception e)
            {
                throw new DeltaAutoTestJsonParsingException(e);
            }

            calcCrc = dAtg.CalculateCrc();
            jsonCrc = dAtg.CrcValue;

            if (!bypassCrcException
                && string.Compare(calcCrc, dAtg.CrcValue, StringComparison.OrdinalIgnoreCase) != 0)
            {
                throw new DeltaAutoTestCrcException("CRCs do not match: Calculated - " + calcCrc + ", File says - " + dAtg.CrcValue);
            }

            return this.parseAutoTestGroup(dAtg);
        }

        /// <summary>
        /// Creates an instance of an Auto Test Group from a json object.
        /// </summary>
        /// <returns>Parsed Auto Test Group.</returns>
        private DeltaAutoTestGroup parseAutoTestGroup(DeltaAtGr deltaAtGroup)
        {
            DeltaAutoTestGroup localDeltaAutoTestGroup = new DeltaAutoTestGroup { Version = deltaAtGroup.Version, Name = deltaAtGroup.Name };
            foreach (var jsonAutoTestEntries in deltaAtGroup.GrEntries)
            {
                DeltaAutoTests localDeltaAutoTests = new DeltaAutoTests { Name = jsonAutoTestEntries.Name };
                foreach (var jsonAutoTest in jsonAutoTestEntries.Entries)
                {
                    var localDeltaAutoMeasurement = AutoTestMeasurementRepo.GetByIds(jsonAutoTest.FunctionId, jsonAutoTest.SubFunctionId);

                    foreach (var v in jsonAutoTest.Parameters)
                    {
                        var param = localDeltaAutoMeasurement.Parameters.Single(p => p.Index == v.Index);
                        var matchingValue = param.Values.Single(_ => _.Index == v.ValueIndex && _.Value == v.Value);
                        param.SetSelectedValue(matchingValue);
                    }

                    foreach (var l in jsonAutoTest.Limits)
                    {
                        var limit = localDeltaAutoMeasurement.Limits.Single(p => p.Index == l.Index);
                        var matchingValue = limit.Values.Single(_ => _.Index == l.ValueIndex && _.Value == l.Value);
                        limit.SetSelectedValue(matchingValue);
                    }

                    localDeltaAutoTests.Add(localDeltaAutoMeasurement);
                }

                localDeltaAutoTestGroup.AutoTests.Add(localDeltaAutoTests);
            }

            return localDeltaAutoTestGroup;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
