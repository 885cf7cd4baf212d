namespace Ion.Tools.Results.Helpers
{
    /// <summary>
    /// A validation error that names the property it belongs to.
    /// </summary>
    public class PropertyError : Error
    {
        public PropertyError(string propertyName, string message) : base(message)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }

        public string ErrorMessage => Message;
    }
}
