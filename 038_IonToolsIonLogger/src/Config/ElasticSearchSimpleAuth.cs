/*
 * Holds a user name and password that ElasticSearchLogTarget fills from the UserName and Password
 * settings when ApiId or ApiKey is missing.
 */
namespace Ion.Tools.IonLogger.Config
{
    public class ElasticSearchSimpleAuth
    {
        public string UserName { get; set; }
        public string Password { get; set; }

        public ElasticSearchSimpleAuth()
        {
        }

        public ElasticSearchSimpleAuth(string user, string pass)
        {
            UserName = user;
            Password = pass;
        }
    }
}
