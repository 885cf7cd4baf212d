using System;
using System.Linq;
using System.Xml.Linq;
using Manager.AppUtility;
using Manager.Database.DataSets;
using Manager.Database.GUIDataHelper;
using Manager.Util;
using InterLayer.InterLayer;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// The measurement of a step: a single test holding the measurement's values.
    /// </summary>
    [Serializable]
    public class ATCMeasurement : ATCSingleTest
    {
        public ATCMeasurement(IATCommand definition, ATCommands commands)
        {
            CopyDefinition(definition, commands);
        }

        public ObjectFunctionViewData Measurement { get; set; }

        /// <summary>
        /// The copy has its own measurement with the same values.
        /// </summary>
        public override IATCommand DeepCopy()
        {
            var copy = (ATCMeasurement)base.DeepCopy();
            copy.Measurement = new ObjectFunctionViewData(Measurement.FunctionDefinition.Id, Measurement.Region, Measurement.Step);
            copy.Measurement.LoadXMLData(new XElement(Measurement.MeasurementElement));
            return copy;
        }

        /// <summary>
        /// The single test with the measurement's element.
        /// </summary>
        public override XElement ToXML(int index)
        {
            XElement xComm = base.ToXML(index);
            xComm.Add(new XElement(Measurement.MeasurementElement));
            return xComm;
        }
    }

    /// <summary>
    /// The inspection of a step: a single test naming the inspection's definition.
    /// </summary>
    [Serializable]
    public class ATCInspection : ATCSingleTest
    {
        public ATCInspection(IATCommand definition, ATCommands commands)
        {
            CopyDefinition(definition, commands);
        }

        public InspectionInterlayerObject Inspection { get; set; }

        /// <summary>
        /// The single test with an InspectionTest element holding the inspection's ObjectID.
        /// </summary>
        public override XElement ToXML(int index)
        {
            XElement xComm = base.ToXML(index);
            xComm.Add(new XElement(MStructure.InspectionTest.StringValue, new XElement(MStructure.ObjectID.StringValue, Inspection.BaseInterlayerObjectDefinition.Id)));
            return xComm;
        }
    }

    /// <summary>
    /// The custom inspection of a step: a single test holding the custom inspection's element.
    /// </summary>
    [Serializable]
    public class ATCCustomInspection : ATCSingleTest
    {
        public ATCCustomInspection(IATCommand definition, ATCommands commands)
        {
            CopyDefinition(definition, commands);
        }

        public TVDCustomInspection CustomInspection { get; set; }

        /// <summary>
        /// The copy has its own custom inspection.
        /// </summary>
        public override IATCommand DeepCopy()
        {
            var copy = (ATCCustomInspection)base.DeepCopy();
            copy.CustomInspection = new TVDCustomInspection(CustomInspection);
            return copy;
        }

        public override XElement ToXML(int index)
        {
            XElement xComm = base.ToXML(index);
            xComm.Add(new XElement(CustomInspection.Element));
            return xComm;
        }
    }

    public static class ATCSingleTestReader
    {
        /// <summary>
        /// The measurement, inspection or custom inspection a saved single test holds, null for a plain single test.
        /// </summary>
        public static IATCommand Read(IATCommand definition, XElement xComm, ATCommands commands)
        {
            XElement xMeasurement = xComm.Element(MStructure.Measurement.StringValue);
            if (xMeasurement != null)
            {
                var measurement = new ObjectFunctionViewData(int.Parse(xMeasurement.Element(MStructure.ObjectID.StringValue).Value), Constants.AutotestChildRegion, commands.IStep);
                measurement.LoadXMLData(xMeasurement);
                return new ATCMeasurement(definition, commands) { Measurement = measurement };
            }
            XElement xInspection = xComm.Element(MStructure.InspectionTest.StringValue);
            if (xInspection != null)
            {
                return new ATCInspection(definition, commands)
                {
                    Inspection = new InspectionInterlayerObject(IntLayer.Inspections.GetById(int.Parse(xInspection.Element(MStructure.ObjectID.StringValue).Value)))
                };
            }
            XElement xCustomInspection = xComm.Element(MStructure.CustomInspectionTest.StringValue);
            if (xCustomInspection != null)
            {
                return new ATCCustomInspection(definition, commands) { CustomInspection = new TVDCustomInspection { Element = xCustomInspection } };
            }
            return null;
        }
    }
}
