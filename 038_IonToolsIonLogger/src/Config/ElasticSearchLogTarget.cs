/*
 * Describes an Elasticsearch log target: endpoint URL, index name, event level, credentials,
 * certificate handling and the APM correlation flag. It can be filled from a configuration section
 * named ElasticLog or built through constructors that take a URL, level, index and optional
 * credentials. The configuration constructor sets at most one credential object, and API key
 * credentials take precedence over user name and password. Certificate validation can be switched
 * on or off, and accepted certificate thumbprints can be added, after construction.
 */
using System.Collections.Generic;
using System.Linq;
using Ion.Tools.IonLogger.Config;
using Microsoft.Extensions.Configuration;

namespace Ion.Tools.IonLogger.Config
{
    public class ElasticSearchLogTarget : LogTarget
    {
        public string Url { get; set; }
        public ElasticSearchApiAuth ApiAuth { get; set; }
        public ElasticSearchSimpleAuth SimpleAuth { get; set; }
        public string IndexName { get; set; }
        public bool EnableSelfEventFailureLogs { get; set; }
        public bool SkipCaValidation { get; set; }

        public bool UseApmCorrelationInfo { get; set; }

        public enum Version
        {
            ESv6,
            ESv7,
            ESv8
        }

        /// <summary>
        /// Defaults to ESv8, and none of the constructors assigns it, so only the setter changes
        /// it.
        /// </summary>
        public Version ElasticStackVersion { get; set; } = Version.ESv8;

        /// <summary>
        /// The list is created once and has no setter, so callers add thumbprints through it or
        /// through the Add methods rather than replacing it.
        /// </summary>
        public List<string> SslCertThumbprintAccept { get; } = new();
        public ElasticSearchLogTarget(IConfiguration iConfig) : base(LogTargets.ElasticSearch)
        {
            // Keys are compared after upper-casing both sides, so "elasticlog" or "ELASTICLOG"
            // also match, and the first match wins. If the section is absent, the constructor
            // returns with Url, IndexName and both credential objects left null.
            IConfigurationSection appLogSec =
                    iConfig.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "ElasticLog".ToUpper());

            if (appLogSec == null)
            {
                return;
            }

            IConfigurationSection urlSec =
                appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "Url".ToUpper());

            if (urlSec != null)
            {
                Url = urlSec.Value;
            }

            IConfigurationSection indexSec =
                appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "IndexName".ToUpper());

            if (indexSec != null)
            {
                IndexName = indexSec.Value;
            }

            IConfigurationSection levelSec =
                appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "EventLevel".ToUpper());

            if (levelSec != null)
            {
                // ParseEventLevelFromString throws NotSupportedException for an unknown name, so a
                // bad EventLevel value stops construction. Without the key, Level keeps whatever
                // the base constructor set.
                Level = Helpers.ParseEventLevelFromString(levelSec.Value);
            }

            IConfigurationSection apiIdSec =
                appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "ApiId".ToUpper());

            IConfigurationSection apiKeySec =
                appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "ApiKey".ToUpper());

            // Key auth needs both ApiId and ApiKey. With only one of them present, the code falls
            // through to the UserName and Password pair instead.
            if (apiIdSec != null && apiKeySec != null)
            {
                ApiAuth = new ElasticSearchApiAuth(apiIdSec.Value, apiKeySec.Value);
            }
            else
            {
                IConfigurationSection userNameSec =
                    appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "UserName".ToUpper());



                IConfigurationSection passSec =
                    appLogSec.GetChildren().FirstOrDefault(a => a.Key.ToUpper() == "Password".ToUpper());

                if (userNameSec != null && passSec != null)
                {
                    SimpleAuth = new ElasticSearchSimpleAuth(userNameSec.Value, passSec.Value);
                }
            }



            // If the key is missing, SkipCaValidation stays false.
            IConfigurationSection skipValidation =
                appLogSec.GetChildren()
                    .FirstOrDefault(a => a.Key.ToUpper() == "SkipCaValidation".ToUpper());

            if (skipValidation != null)
            {
                // bool.Parse accepts "true" or "false" in any letter case and throws
                // FormatException for anything else, such as "yes", which stops construction.
                SkipCaValidation = bool.Parse(skipValidation.Value);
            }


            IConfigurationSection useApm = appLogSec.GetChildren()
                .FirstOrDefault(a => a.Key.ToUpper() == "UseApmCorrelationInfo".ToUpper());

            if (useApm != null)
            {
                UseApmCorrelationInfo = bool.Parse(useApm.Value);
            }
        }

        public ElasticSearchLogTarget(string httpUrl, EventLevel level, string indexName) : base(LogTargets.ElasticSearch, level)
        {
            // A null or empty indexName leaves IndexName null rather than storing an empty string.
            if (!string.IsNullOrEmpty(indexName))
            {
                IndexName = indexName;
            }
            Url = httpUrl;
        }

        public ElasticSearchLogTarget(string httpUrl, ElasticSearchApiAuth apiAuth, EventLevel level, string indexName) : base(LogTargets.ElasticSearch, level)
        {
            if (!string.IsNullOrEmpty(indexName))
            {
                IndexName = indexName;
            }
            Url = httpUrl;
            ApiAuth = apiAuth;
        }

        public ElasticSearchLogTarget(string httpUrl, ElasticSearchSimpleAuth simpleAuth, EventLevel level, string indexName) : base(LogTargets.ElasticSearch, level)
        {
            if (!string.IsNullOrEmpty(indexName))
            {
                IndexName = indexName;
            }
            Url = httpUrl;
            SimpleAuth = simpleAuth;
        }

        /// <summary>
        /// Leaves every setting at its default. Only code in this assembly can call it.
        /// </summary>
        internal ElasticSearchLogTarget() : base() { }

        /// <summary>
        /// Sets the same flag that the SkipCaValidation configuration key sets.
        /// </summary>
        public void DisableServerCertificateValidation()
        {
            SkipCaValidation = true;
        }

        public void EnableServerCertificateValidation()
        {
            SkipCaValidation = false;
        }

        /// <summary>
        /// Duplicates are not filtered, so the same thumbprint can appear twice in the list.
        /// </summary>
        public void AddSslAcceptedHash(string thumbnail)
        {
            SslCertThumbprintAccept.Add(thumbnail);
        }

        public void AddSslAcceptedHashes(IEnumerable<string> thumbnails)
        {
            SslCertThumbprintAccept.AddRange(thumbnails);
        }
    }
}
