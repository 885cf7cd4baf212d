using System;
using System.Linq;
using Ion.Cloud.Auth.Models;
using Microsoft.Extensions.Configuration;

namespace Ion.Cloud.Auth
{
    public static class AuthConfigRepository
    {
        /// <summary>
        /// This will create the required AuthConfigData object from the iConfig
        /// This will return null if the required info in the iConfig is not available.
        /// </summary>
        public static AuthConfigData? CreateConfig(IConfiguration iConfig)
        {
            // Both start empty; endpoint is always set before use, while an empty clientId selects
            // the single-argument constructor below.
            var endpoint = "";
            var clientId = "";

            // Keys are matched ignoring case, and only top-level children are searched, so a
            // nested "DmsAuthEndPoint" is not found.
            if (iConfig.GetChildren().Any(item => item.Key.Equals("DmsAuthEndPoint", StringComparison.OrdinalIgnoreCase)))
            {
                var section = iConfig.GetChildren().First(item => item.Key.Equals("DmsAuthEndPoint", StringComparison.OrdinalIgnoreCase));
                
                if (string.IsNullOrEmpty(section.Value)) return null;
                
                endpoint = section.Value;
            }
            else
            {
                // A missing endpoint key yields null rather than a config using the built-in
                // address.
                return null;
            }

            if (iConfig.GetChildren().Any(item => item.Key.Equals("ClientId", StringComparison.OrdinalIgnoreCase)))
            {
                var section = iConfig.GetChildren().First(item => item.Key.Equals("ClientId", StringComparison.OrdinalIgnoreCase));
                
                // An empty or missing ClientId is not an error; it falls back to the default
                // client id.
                if (!string.IsNullOrEmpty(section.Value))
                {
                    clientId = section.Value;
                }
            }

            //Return default Config (no clientId)
            if (string.IsNullOrEmpty(clientId)) return new AuthConfigData(endpoint);

            //Return full Config
            return new AuthConfigData(endpoint, clientId);
        }
    }
}
