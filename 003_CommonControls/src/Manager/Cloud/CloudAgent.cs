/*
 * Keeps one cloud connection for the whole process. A single hidden instance, built in the static
 * constructor, holds the logger, auth and cloud services from the application service provider,
 * plus the sync agent, its cache and the last reported cloud and sync-agent statuses. Start logs
 * in once with the stored API key and, on success, replaces the sync agent; Restart logs out and
 * repeats that login. Network address changes and status events update this shared state in the
 * background, and IsValidApiKey checks a key against a separate auth service.
 */
using Ion.Cloud.Auth;
using Ion.Cloud.Auth.Models;
using Ion.Cloud.Auth.Models.Contracts;
using Ion.Cloud.Auth.Models.Enums;
using Ion.Cloud.Service;
using Ion.Tools.IonLogger;
using Ion.Tools.Results;
using Manager.AppUtility;
using Manager.Util;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using RenleMex;
using RenleMex.Events;
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace Manager.Cloud
{
    public sealed class CloudAgent
    {
        /// <summary>
        /// Read once, when the type initializes; only IsValidApiKey uses it, for the auth endpoint
        /// and client id.
        /// </summary>
        static readonly DealerSpecificPropertiesBase dealerSpecificProperties = DealerSpecificPropertiesBase.Current;
        private readonly ILogger<CloudAgent> logger;
        private readonly IAuthService authService;
        private readonly ICloudService cloudService;
        /// <summary>
        /// Stays null until the first login succeeds, and RestartSyncAgent replaces it after each
        /// later one; OnNetworkAddressChanged checks for null before using it.
        /// </summary>
        private ISyncAgent syncAgent;
        /// <summary>
        /// Created by the first RestartSyncAgent call and handed to every later sync agent.
        /// </summary>
        private ICache cache;
        private SyncAgentStatus syncAgentStatus = SyncAgentStatus.Inactive;
        /// <summary>
        /// Written only by the CloudStatusChanged subscription in the static constructor;
        /// IsConnected counts every value except Offline as connected.
        /// </summary>
        private CloudStatus cloudStatus;

        /// <summary>
        /// Private, so the instance built by the static constructor is the only one.
        /// ApplicationInfoBase.Current and its ServiceProvider must be ready before the type is
        /// first touched, because GetRequiredService throws when a service is not registered.
        /// </summary>
        private CloudAgent()
        {
            logger = ((ApplicationInfoBase)ApplicationInfoBase.Current).ServiceProvider.GetRequiredService<ILogger<CloudAgent>>();
            authService = ((ApplicationInfoBase)ApplicationInfoBase.Current).ServiceProvider.GetRequiredService<IAuthService>();
            cloudService = ((ApplicationInfoBase)ApplicationInfoBase.Current).ServiceProvider.GetRequiredService<ICloudService>();
        }

        /// <summary>
        /// These static members read the single instance; Cache stays null until a sync agent has
        /// been started.
        /// </summary>
        public static ICache Cache => instance.cache;

        public static ICloudService CloudService => instance.cloudService;

        public static IAuthService AuthService => instance.authService;

        public static CommonControls.Forms.WinExplorer.CloudActivityLog ActivityLog { get; } = new CommonControls.Forms.WinExplorer.CloudActivityLog();

        public static ILogger<CloudAgent> Logger => instance.logger;

        public static SyncAgentStatus SyncAgentStatus => instance.syncAgentStatus;

        public static CloudStatus CloudStatus => instance.cloudStatus;

        public static bool IsConnected => instance.cloudStatus != CloudStatus.Offline;

        /// <summary>
        /// Returns a failed result with code -1 when no API key is stored or the login is refused.
        /// On a refusal it also stops any running sync agent. After a successful login it restarts
        /// the sync agent, and any exception from that restart comes back as a failed result.
        /// </summary>
        private async Task<Result> Login()
        {
            string apiKey = ApplicationSettings.ApplicationSettingsPoco.CloudPwd;
            if (string.IsNullOrEmpty(apiKey))
            {
                logger.LogInformation("API key not defined");
                return Result.Fail("API key not defined.", -1);
            }

            logger.LogInformation("Log in to cloud.");

            LogInStatus logInStatus = await authService.LogIn(apiKey);

            if (logInStatus != LogInStatus.OK)
            {
                logger.LogWarning($"Cloud login failed ({logInStatus}).");
                if (syncAgent is not null)
                {
                    syncAgent.Stop();
                    logger.LogInformation($"Cloud sync agent stopped.");
                }

                return Result.Fail(logInStatus.ToString(), -1);
            }

            try
            {
                await RestartSyncAgent();
            }
            catch (Exception e)
            {
                logger.LogError(e, "Failed to start sync agent.");
                return Result.Fail(new Error(e, -1));
            }

            return Result.Ok();
        }

        /// <summary>
        /// Stops and disposes the old agent before building a new one, so two agents never run at
        /// once. The cache in a Cache subfolder of ApplicationDataFolder is created only the first
        /// time and reused after that.
        /// </summary>
        private async Task RestartSyncAgent()
        {
            logger.LogInformation("Restart cloud sync agent");

            syncAgent?.Stop();
            syncAgent?.Dispose();

            ICacheFactory cacheFactory = ((ApplicationInfoBase)ApplicationInfoBase.Current).ServiceProvider.GetRequiredService<ICacheFactory>();
            ISyncAgentFactory syncAgentFactory = ((ApplicationInfoBase)ApplicationInfoBase.Current).ServiceProvider.GetRequiredService<ISyncAgentFactory>();

            if (cache is null)
            {
                cache = await cacheFactory.GetOrCreateAsync(Path.Combine(Constants.ApplicationDataFolder, "Cache"));
            }

            logger.LogInformation("Cloud sync agent starting.");
            syncAgent = syncAgentFactory.CreateSyncAgent(cache);
            syncAgent.Start();

            logger.LogInformation("Cloud sync agent started.");
        }

        /// <summary>
        /// Guards only the check-and-set of started in Start.
        /// </summary>
        private static readonly object syncLock = new object();
        static readonly CloudAgent instance;
        /// <summary>
        /// Set on the first Start call and never cleared, even when that login fails.
        /// </summary>
        static bool started = false;

        /// <summary>
        /// Runs once, before any CloudAgent member is first used, and wires the shared instance to
        /// background events. Throttle waits for one second without further changes, so a burst of
        /// address changes leads to one OnNetworkAddressChanged call; the task it returns is not
        /// awaited.
        /// </summary>
        static CloudAgent()
        {
            Util.MLogger.WriteTrace("static CloudAgent(): create instance");
            instance = new CloudAgent();
            Util.MLogger.WriteTrace("static CloudAgent(): Subscribe to NetworkAddressChanged");
            Observable
                    .FromEventPattern<NetworkAddressChangedEventHandler, EventArgs>(
                        h => System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += h,
                        h => System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged -= h)
                        .Throttle(TimeSpan.FromSeconds(1))
                            .Subscribe(e => OnNetworkAddressChanged());

            Util.MLogger.WriteTrace("static CloudAgent(): Subscribe to CloudStatusChanged");
            // An Online report that arrives while the status is Offline is dropped, so leaving
            // Offline takes some other status value; every other report is stored as it comes.
            Event.Get<CloudStatusChanged>()
                .Subscribe(e =>
                    {
                        if (instance.cloudStatus == CloudStatus.Offline && e.Payload == CloudStatus.Online)
                        {
                            // Only the AgentEventHandler should change the cloud status ore be able to clear the error status.
                            return;
                        }

                        instance.cloudStatus = e.Payload;
                    }
                );

            Util.MLogger.WriteTrace("static CloudAgent(): Subscribe to SyncAgentStatusChanged");
            // Only the second item of the payload tuple is kept.
            Event.Get<SyncAgentStatusChanged>()
                .Subscribe(e =>
                    {
                        instance.syncAgentStatus = e.Payload.Item2;
                    }
                );

            Util.MLogger.WriteTrace("static CloudAgent(): exit");
        }

        /// <summary>
        /// Runs on the throttle's thread. The cloud status is evaluated only when a sync agent
        /// exists; the catch only logs errors.
        /// </summary>
        private static async Task OnNetworkAddressChanged()
        {
            try
            {
                // Only evaluate the cloud connection if the cloud status is not offline
                if (CloudStatus != CloudStatus.Offline && instance.syncAgent is not null)
                {
                    await instance.syncAgent.EvaluateCloudStatusAsync();
                }

                // Runs whether or not the status check ran; a successful login here also restarts
                // the sync agent, and the login result is discarded.
                if (!instance.authService.IsLoggedIn())
                {
                    await instance.Login();
                }
            }
            catch (Exception e)
            {
                instance.logger.LogError(e.Message);
            }
        }

        /// <summary>
        /// Only the first call logs in. Later calls return success at once, even while that login
        /// is still running or after it failed, and leave the agent alone. Failures come back as
        /// results, not exceptions.
        /// </summary>
        public static async Task<Result> Start()
        {
            try
            {
                instance.logger.LogInformation($"CloudAgent.Start()");
                lock (syncLock)
                {
                    if (started)
                    {
                        return Result.Ok();
                    }

                    started = true;
                }

                instance.logger.LogInformation("Login to cloud");
                Result result = await instance.Login();
                if (result.IsSuccess)
                {
                    instance.logger.LogInformation("Agent started");
                }

                return result;
            }
            catch (Exception e)
            {
                instance.logger.LogError(e, "Failed to start sync agent.");
                return Result.Fail(new Error(e, -1));
            }
        }

        /// <summary>
        /// Throws InvalidOperationException if Start was never called. Unlike Start, it logs in on
        /// every call and replaces the sync agent on success.
        /// </summary>
        public static async Task<Result> Restart()
        {
            if (!started)
            {
                throw new InvalidOperationException("Agent not started");
            }

            instance.logger.LogInformation("Restaring sync agent");

            if (instance.authService.IsLoggedIn())
            {
                // Logout even if backend appears not to be running to refresh api-token.
                instance.logger.LogInformation("Cloud logout");
                instance.authService.LogOut();
            }

            Result result = await instance.Login();
            if (result.IsSuccess)
            {
                instance.logger.LogInformation("Agent started");
            }

            return result;
        }

        /// <summary>
        /// Creates an auth-service instance and logs in using the given api-key to verify that its correct.
        /// </summary>
        /// <param name="apiKey"></param>
        public static async Task<Result> IsValidApiKey(string apiKey)
        {
            var logger = ((ApplicationInfoBase)ApplicationInfoBase.Current).ServiceProvider.GetRequiredService<IIonLogger>();
            // A separate auth service is built so that the check leaves the shared instance's
            // login state untouched.
            IAuthService authService = Ion.Cloud.Auth.AuthService.CreateInstance(new AuthConfigData(dealerSpecificProperties.CloudAuthEndpoint,
                                                  dealerSpecificProperties.CloudAuthClientId), logger);

            LogInStatus logInStatus = await authService.LogIn(apiKey);
            if (logInStatus == LogInStatus.OK)
            {
                // Ends the temporary session right after a successful check.
                authService.LogOut();
                return Result.Ok(LogInStatus.OK);
            }

            return Result.Fail($"Failed to login with provided API key ({logInStatus})", -1);
        }
    }
}
