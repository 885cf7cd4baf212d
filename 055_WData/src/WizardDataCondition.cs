/*
 * Defines nested Serializable data holders for a row condition, which pairs a function id with one
 * parameter (an id and a string value) and an output (an id and a measurement type), plus a list
 * type that groups such conditions. The types only hold data and do no checks, so any id or null
 * value is kept as given.
 */
using Manager.AppUtility;
using System;
using System.Collections.Generic;

namespace WData
{
    [Serializable]
    public class WizardDataCondition
    {
        [Serializable]
        public class RowDataCondition
        {
            public int FunctionID { get; set; }
            public ConditionalParameter ConditionalParameter { get; set; }
            public WizardDataConditionOutput OutputType { get; set; }
        }

        [Serializable]
        public class ConditionalParameter
        {
            /// <summary>
            /// Both arguments are stored unchanged, and a null value is accepted.
            /// </summary>
            public ConditionalParameter(int id, string value)
            {
                ParameterId = id;
                ParameterValue = value;
            }

            public int ParameterId { get; set; }
            public string ParameterValue { get; set; }
        }

        [Serializable]
        public class WizardDataConditionOutput
        {
            private object measurementResult;

            /// <summary>
            /// Copies the output id and the measurement type searched for straight into the
            /// properties below.
            /// </summary>
            public WizardDataConditionOutput(int outputId, MeasurementType measurementType)
            {
                OutputId = outputId;
                SearchingType = measurementType;
            }

            public WizardDataConditionOutput(object measurementResult)
            {
                this.measurementResult = measurementResult;
            }

            public int OutputId { get; set; }
            public MeasurementType SearchingType { get; set; }
        }

        #region RowDataValueObjects

        [Serializable]
        public class RowDataCondtionCollection : List<RowDataCondition>
        {
            #region Constructors and Destructors

            public RowDataCondtionCollection()
            {

            }

            #endregion
        }

        #endregion
    }
}
