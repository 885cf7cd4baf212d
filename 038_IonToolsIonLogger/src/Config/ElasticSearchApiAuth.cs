/*
 * Holds an id and key pair that ElasticSearchLogTarget fills from the ApiId and ApiKey settings
 * for key-based authentication.
 */
namespace Ion.Tools.IonLogger.Config
{
    public class ElasticSearchApiAuth
    {
        public string Id { get; set; }
        public string ApiKey { get; set; }

        public ElasticSearchApiAuth()
        {
        }

        public ElasticSearchApiAuth(string id, string apiKey)
        {
            Id = id;
            ApiKey = apiKey;
        }
    }
}
