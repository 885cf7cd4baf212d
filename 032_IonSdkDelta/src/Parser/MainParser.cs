/*
 * Converts between raw auto tests, which are lists of semicolon-separated measurement lines, and
 * the DeltaAutoTestGroup model. Decoding looks up each measurement in the repository and selects
 * parameter values from the fields that follow. Encoding writes the selected values back in Index
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ion.Sdk.Delta.Models;
using Ion.Sdk.Ici.Data.InstrumentSpecific.Delta;

namespace Ion.Sdk.Delta.Parser
{
    internal class MainParser
    {
        #region Decode

        /// <summary>
        /// Only lines starting with "#" are parsed; all other lines are skipped.
        /// </summary>
        internal static DeltaAutoTestGroup DecodeData(List<DeltaAutoTest> deltaAutoTests)
        {
            var autoTestGroup = new DeltaAutoTestGroup();
            DeltaAutoTests deltaAutoTest = null;

            foreach (var atRaw in deltaAutoTests)
            {
                deltaAutoTest = new DeltaAutoTests { Name = atRaw.Name };
                autoTestGroup.AutoTests.Add(deltaAutoTest);

                foreach (var atMeas in atRaw.MeasurementStringLines)
                {
                    if (atMeas.StartsWith("#"))
                    {
                        ParseValues(deltaAutoTest, atMeas);
                    }
                }
            }
            return autoTestGroup;
        }

        private static void ParseValues(DeltaAutoTests loopAutoTests, string importValues)
        {
            // The expected shape is "#;functionId;subFunctionId;v1;v2;...". Field i maps to
            // parameter Index i-2, so for "#;3;1;5;10" the "5" goes to Index 1 and the "10" to
            // Index 2.
            var splitData = importValues.Split(';');

            var functionId = Convert.ToInt32(splitData[1]);
            var subTestIndex = Convert.ToInt32(splitData[2]);
            AutoTestMeasurement autoTestMeasurement;

            switch (functionId)
            {
                // Function 8 is resolved by function id alone, ignoring the sub-function field.
                case 8:
                    autoTestMeasurement = AutoTestMeasurementRepo.GetById(functionId);
                    break;
                default:
                    autoTestMeasurement = AutoTestMeasurementRepo.GetByIds(functionId, subTestIndex);
                    break;
            }


            loopAutoTests.Add(autoTestMeasurement);

            for (int i = 3; i < splitData.Length; i++)
            {
                var loopParm = autoTestMeasurement.GetByIndex(i - 2);

                // A field that matches no value gives SingleOrDefault null, which the
                // SelectedValue setter rejects with an exception.
                if (loopParm.UseIndexValue)
                {
                    loopParm.SelectedValue = loopParm.Values.SingleOrDefault(q => q.Index == splitData[i]);
                }
                else
                {
                    loopParm.SelectedValue = loopParm.Values.SingleOrDefault(q => q.Value == splitData[i]);
                }
            }
        }

        #endregion

        #region Encode

        /// <summary>
        /// Writes lines in the same shape that ParseValues reads, using each value's Index or Value
        /// according to UseIndexValue.
        /// </summary>
        internal static List<DeltaAutoTest> EncodedData(DeltaAutoTestGroup autoTestGroup)
        {
            var autoTestList = new List<DeltaAutoTest>();

            foreach (var loopAt in autoTestGroup.AutoTests)
            {
                var singleAutoTest = new DeltaAutoTest { Name = loopAt.Name };
                autoTestList.Add(singleAutoTest);

                // Parse each Measurement within the AutoTest
                foreach (var loopMeas in loopAt)
                {
                    var measString = $"#;{loopMeas.FunctionId};{loopMeas.SubFunctionId};";

                    // Every parameter and limit must have a SelectedValue here, or dereferencing
                    // it throws.
                    foreach (var loopParam in loopMeas.GetAllLimitsAndParameters())
                    {
                        if (loopParam.UseIndexValue)
                        {
                            measString += $"{loopParam.SelectedValue.Index};";
                        }
                        else
                        {
                            measString += $"{loopParam.SelectedValue.Value};";
                        }
                    }

                    // Drops the trailing ';'. A measurement with no parameters still yields
                    // "#;3;1", taken from "#;3;1;".
                    measString = measString.Substring(0, measString.Length - 1);
                    singleAutoTest.MeasurementStringLines.Add(measString);
                }

            }

            return autoTestList;
        }

        #endregion

    }

}
