/*
 * Gives each XML name used by the program one shared MStructure instance. The private constructor
 * lets only the static fields below create objects, so the set of names is closed and fixed once
 * the class is initialized. Code passes a field rather than a loose string, and reads its text
 * through StringValue or ToString, which both return the same text.
 */
namespace Manager.Util
{
    /// <summary>
    /// Names of the elements and attributes of the program's XML files.
    /// </summary>
    public sealed class MStructure
    {
        /// <summary>
        /// Each field's text equals the field's own name, except Value_Yes and Value_No below. The
        /// class does not override Equals, so instances compare by reference. Comparing two fields
        /// works, but a string read from a file must be matched against StringValue, not against
        /// the field itself.
        /// </summary>
        public static readonly MStructure Id = new MStructure("Id");
        public static readonly MStructure Value = new MStructure("Value");
        public static readonly MStructure Parameters = new MStructure("Parameters");
        public static readonly MStructure AttributeID = new MStructure("AttributeID");
        public static readonly MStructure Parameter = new MStructure("Parameter");
        public static readonly MStructure CustomNames = new MStructure("CustomNames");
        public static readonly MStructure Attachment = new MStructure("Attachment");
        public static readonly MStructure Culture = new MStructure("Culture");
        public static readonly MStructure ChildRegionId = new MStructure("ChildRegionId");
        public static readonly MStructure RegionId = new MStructure("RegionId");
        public static readonly MStructure MeasurementParameter = new MStructure("MeasurementParameter");
        public static readonly MStructure GenericValue = new MStructure("GenericValue");
        public static readonly MStructure Attachments = new MStructure("Attachments");
        public static readonly MStructure StructureObject = new MStructure("StructureObject");
        public static readonly MStructure Streams = new MStructure("Streams");
        public static readonly MStructure ParentID = new MStructure("ParentID");
        public static readonly MStructure Name = new MStructure("Name");
        public static readonly MStructure MlReports = new MStructure("MlReports");
        public static readonly MStructure Measurement = new MStructure("Measurement");
        public static readonly MStructure Lists = new MStructure("Lists");
        public static readonly MStructure GenericValueType = new MStructure("GenericValueType");
        public static readonly MStructure CustomStructureName = new MStructure("CustomStructureName");
        public static readonly MStructure Status = new MStructure("Status");
        public static readonly MStructure Points = new MStructure("Points");
        public static readonly MStructure ObjectID = new MStructure("ObjectID");
        public static readonly MStructure Measurements = new MStructure("Measurements");
        public static readonly MStructure MeasurementParameters = new MStructure("MeasurementParameters");
        public static readonly MStructure InstrumentUserName = new MStructure("InstrumentUserName");
        public static readonly MStructure InspectionTest = new MStructure("InspectionTest");
        /// <summary>
        /// The IT_ and AT_ prefixes and their underscores are part of the text itself, so
        /// IT_DateTime.StringValue is "IT_DateTime"; nothing strips them.
        /// </summary>
        public static readonly MStructure IT_DateTime = new MStructure("IT_DateTime");
        public static readonly MStructure IT_BaseTests = new MStructure("IT_BaseTests");
        public static readonly MStructure Header = new MStructure("Header");
        public static readonly MStructure Graphs = new MStructure("Graphs");
        public static readonly MStructure GraphID = new MStructure("GraphID");
        public static readonly MStructure Graph = new MStructure("Graph");
        public static readonly MStructure FileOwner = new MStructure("FileOwner");
        public static readonly MStructure FileCreator = new MStructure("FileCreator");
        public static readonly MStructure DatabaseVersion = new MStructure("DatabaseVersion");
        public static readonly MStructure CustomInspectionTest = new MStructure("CustomInspectionTest");
        public static readonly MStructure Comment = new MStructure("Comment");
        public static readonly MStructure AssemblyVersion = new MStructure("AssemblyVersion");
        public static readonly MStructure AT_Index = new MStructure("AT_Index");
        public static readonly MStructure AT_CommandType = new MStructure("AT_CommandType");
        public static readonly MStructure AT_CommandParameters = new MStructure("AT_CommandParameters");
        public static readonly MStructure AT_Command = new MStructure("AT_Command");
        public static readonly MStructure AT_CommandParameter = new MStructure("AT_CommandParameter");
        public static readonly MStructure Data = new MStructure("Data");
        public static readonly MStructure Autotests = new MStructure("Autotests");
        public static readonly MStructure Autotest = new MStructure("Autotest");
        public static readonly MStructure InspectionTests = new MStructure("InspectionTests");
        public static readonly MStructure MeasurementResults = new MStructure("MeasurementResults");
        public static readonly MStructure MeasurementResult = new MStructure("MeasurementResult");
        public static readonly MStructure MeasurementLimits = new MStructure("MeasurementLimits");
        public static readonly MStructure MeasurementLimit = new MStructure("MeasurementLimit");
        public static readonly MStructure LastUsedDataDisplayVersion = new MStructure("LastUsedDataDisplayVersion");
        /// <summary>
        /// Here the field name and the text differ: the Value_ prefix is not in the text, so
        /// Value_Yes.StringValue is "Yes" and Value_No.StringValue is "No".
        /// </summary>
        public static readonly MStructure Value_Yes = new MStructure("Yes");
        public static readonly MStructure Value_No = new MStructure("No");

        /// <summary>
        /// Private so that no instance beyond the static fields can be made. The text is stored as
        /// given, with no check for null, empty, or a text that another field already holds.
        /// </summary>
        private MStructure(string stringValue)
        {
            StringValue = stringValue;
        }

        /// <summary>
        /// Set only in the constructor and has no setter, so a shared field cannot be changed by
        /// any code that holds it.
        /// </summary>
        public string StringValue { get; }

        /// <summary>
        /// Returning StringValue lets a field stand wherever a string is formatted, e.g.
        /// $"{MStructure.Id}" gives "Id" and MStructure.Value_No + "" gives "No".
        /// </summary>
        public override string ToString() => StringValue;
    }
}
