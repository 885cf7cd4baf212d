namespace Manager.AppUtility
{
    /// <summary>
    /// Cloud endpoints from the settings file, section "DealerSpecificCloud"; used in place of the dealer's built-in ones
    /// in hidden mode. The marketing feeds' folder given there is used in place of the built-in one in any mode.
    /// </summary>
    public class DealerSpecificCloudOptions
    {
        public const string SectionName = "DealerSpecificCloud";

        public string Url { get; set; }
        public string AuthClientId { get; set; }
        public string AuthEndpoint { get; set; }
        public string ApiEndpoint { get; set; }
        public string WrEndpoint { get; set; }
        public string MarketingSettingFolder { get; set; }

        public bool IsEmpty => string.IsNullOrEmpty(Url) && string.IsNullOrEmpty(AuthClientId) && string.IsNullOrEmpty(AuthEndpoint)
                               && string.IsNullOrEmpty(ApiEndpoint) && string.IsNullOrEmpty(WrEndpoint);
    }
}
