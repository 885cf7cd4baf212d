/*
 * Loads one hand-built measurement element into an ObjectFunctionViewData for region 1000. It
 * checks the result's value, its limit and its pass or fail status, along with one parameter
 * value. Only definitions are loaded in the static constructor.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using InterLayer.BaseClasses.Regions;
using InterLayer.Common.Statuses;
using InterLayer.InterLayer;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Manager.Tests
{
    /// <summary>
    /// The values of a measurement as the project window and the reports read them.
    /// </summary>
    public class MeasurementValuesTests
    {
        static MeasurementValuesTests()
        {
            TestApplication.Setup();
            IConfiguration configuration = Program.LoadConfiguration(AppDomain.CurrentDomain.BaseDirectory);
            Start.LoadDefinitions(configuration);
        }

        /// <summary>
        /// Loop impedance (measurement 1): result Z (1) passes while it is at most limit Zlim (1).
        /// </summary>
        [Theory]
        [InlineData("0.25 Ohm", GeneralStatus.Pass)]
        [InlineData("1500 mOhm", GeneralStatus.Fail)]
        public void LoadXMLData_RatesTheResultAgainstItsLimit(string loopImpedance, GeneralStatus expected)
        {
            // Result 1 and limit 1 belong to measurement object 1, and parameter 2 carries "B". In
            // the two cases, 0.25 Ohm is under 1.44 Ohm and passes, while 1500 mOhm is 1.5 Ohm and
            // fails, so units are converted before comparing.
            var measurement = new XElement("Measurement", new XAttribute("Id", "m1"),
                new XElement("ObjectID", 1),
                new XElement("Status", 1),
                new XElement("MeasurementParameters", new XElement("MeasurementParameter", new XAttribute("Id", 2), new XElement("Value", "B"))),
                new XElement("MeasurementResults", new XElement("MeasurementResult", new XAttribute("Id", 1), new XElement("Value", loopImpedance))),
                new XElement("MeasurementLimits", new XElement("MeasurementLimit", new XAttribute("Id", 1), new XElement("Value", "1.44 Ohm"))));

            var view = new ObjectFunctionViewData(1, new SimpleRegion(1000, 1));
            view.LoadXMLData(measurement);

            // Filtering on both the results category and the definition id makes Single fail if
            // the result is missing or loaded twice.
            var z = view.Values.OfType<MvvResult>().Single(x => x.CategoryIndex == DataHelper.CategoryIndex.Results && x.ObjectDefinitionId == 1);
            Assert.True(z.Visible);
            Assert.Equal(loopImpedance, z.Value);
            // The limit is attached to the result it shares its id with, and keeps its text
            // unchanged.
            Assert.Equal("1.44 Ohm", z.Limits.Single().Value);
            Assert.Equal(expected, z.Status.Status);
            Assert.Equal("B", view.Values.OfType<MvvParameter>().Single(x => x.ObjectDefinitionId == 2).Value);
        }
    }
}
