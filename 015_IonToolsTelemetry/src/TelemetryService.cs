/*
 * Sends a batch of telemetry items over HTTP to an endpoint path chosen by the batch's shared
 * Source. PostAsync first gets a bearer token for the first item's UserId through
 * AcquireTokenAsync. That method serves the token from the memory cache, or fetches it and caches
 * it for the configured lifetime. PostAsync then serializes the batch and posts it. Failures,
 * whether thrown or reported, come back to the caller as a failed Result rather than as an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.Results;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Ion.Telemetry.Models;

namespace Ion.Tools.Telemetry
{
    internal class TelemetryService : ITelemetryService
    {
        /// <summary>
        /// Writes each item by its runtime type, so the properties of the concrete class are
        /// written, not only those of ITelemetryData; reading is not supported.
        /// </summary>
        public class TelemetryJsonConverter : JsonConverter<ITelemetryData>
        {
            public override ITelemetryData? Read(ref Utf8JsonReader reader, Type typeToConvert,
                JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, ITelemetryData value, JsonSerializerOptions options)
            {
                // No options are passed here, so the item is written with default serializer
                // settings rather than the outer ones.
                JsonSerializer.Serialize(writer, value, value.GetType());
            }
        }

        private readonly TelemetryServiceOptions telemetryServiceOptions;
        private IHttpClientFactory httpClientFactory;
        private const string HttpClientName = "Ion.Tools.Telemetry.TelemetryService";
        private IMemoryCache cache;
        private ILogger<TelemetryService> logger;

        public TelemetryService(IHttpClientFactory clientFactory, IOptions<TelemetryServiceOptions> options, IMemoryCache cache, ILogger<TelemetryService> logger)
        {
            httpClientFactory = clientFactory;
            this.cache = cache;
            this.logger = logger;
            telemetryServiceOptions = options.Value;
        }

        /// <summary>
        /// Post telemetry data to the telemetry endpoint. Only data for the same source can be posted in a single request.
        /// </summary>
        public async Task<Result> PostAsync(List<ITelemetryData> data, CancellationToken cancellationToken)
        {
            try
            {
                // An empty list gives zero groups and passes this check. Sources A, A, B give two
                // groups and are rejected, which ends as a failed Result through the catch below.
                if (data.GroupBy(d => d.Source).Count() > 1)
                {
                    throw new System.ArgumentException("Data contains more than one source", nameof(data));
                }

                // This check comes after the grouping check but before any network call, so an
                // empty batch succeeds without requesting a token.
                if (data.Count == 0)
                {
                    return Result.Ok();
                }

                logger.LogInformation("Acquire telemetry token");
                // Acquire token for the first element. Assuming all elements have the same user.
                var tokenResult = await AcquireTokenAsync(data.First(), cancellationToken);
                if (tokenResult.IsFailed)
                {
                    logger.LogError("Failed to acquire telemetry access token with reasons: {Errors}", tokenResult.Errors);
                    // Carries the reasons from the token request over to the returned result.
                    return new Result().WithReasons(tokenResult.Reasons);
                }

                // The list is written as a JSON array, and each element goes through
                // TelemetryJsonConverter.
                var content =
                    new StringContent(
                        JsonSerializer.Serialize(data, new JsonSerializerOptions()
                        {
                            Converters =
                            {
                                new TelemetryJsonConverter()
                            }
                        }), Encoding.UTF8, "application/json");

                // Build the POST request URL
                var url = $"{telemetryServiceOptions.EndPoint}/{data.First().Source}/PostData";

                // The factory returns a new client on each call, so the authorization header set
                // below affects only this request's client.
                using var client = httpClientFactory.CreateClient(HttpClientName);
                {
                    // Set the HTTP BEARER AUTHORIZATION header with the token
                    client.DefaultRequestHeaders.Authorization =
                        new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tokenResult.Value);
                    logger.LogInformation("Posting telemetry for {UserId}", data.First().UserId);
                    // Send the POST request
                    var response = await client.PostAsync(url,
                        content, cancellationToken);

                    // Check the response status code
                    if (!response.IsSuccessStatusCode)
                    {
                        logger.LogError("Request failed with status code {HttpStatusCode}", response.StatusCode);
                        // Only the status code is reported here; unlike token failures, the
                        // response body is not added.
                        return Result.Fail($"Request failed with status code {response.StatusCode}", -1);
                    }

                    return Result.Ok();
                }
            }
            catch (Exception e)
            {
                logger.LogError(e, "Failed to post telemetry data");
                // Thrown exceptions, including cancellation and the source check above, become a
                // failed Result tagged with this method's name.
                return Result.Fail(new Error(e, -1).WithMetadata("operation", nameof(PostAsync)));
            }
        }

        /// <summary>
        /// Returns this user's cached token when one is present. Otherwise it requests a token and
        /// caches the response body for AccessTokenExpiryInSeconds, which is 60 seconds by default,
        /// so the next call after that time fetches a new one.
        /// </summary>
        private async Task<Result<string>> AcquireTokenAsync(ITelemetryData data, CancellationToken cancellationToken)
        {
            // For a UserId of 42 the key is
            // "Ion.Tools.Telemetry.TelemetryService.AccessToken::42", so tokens are cached per
            // user.
            var cacheTokenKey = $"{HttpClientName}.AccessToken::{data.UserId}";
            if (cache.TryGetValue(cacheTokenKey, out string? token))
            {
                return Result.Ok(token);
            }


            // The user id goes into the query string as it is, with no URL encoding.
            var url =
                $"{telemetryServiceOptions.EndPoint}/Token/GetToken?guid={data.UserId}";
            using var client = httpClientFactory.CreateClient(HttpClientName);
            {
                // Send the GET request
                var response = await client.GetAsync(url, cancellationToken);
                // On failure any response body is attached as the cause and nothing is cached, so
                // the next call tries again.
                if (!response.IsSuccessStatusCode)
                {
                    var error = new Error($"Request failed with status code {response.StatusCode}", -1);
                    var contentError = await response.Content.ReadAsStringAsync();
                    if (!string.IsNullOrEmpty(contentError))
                    {
                        error.CausedBy(contentError);
                    }
                    return Result.Fail(error);
                }

                // The whole response body is taken as the token text.
                var contentToken = await response.Content.ReadAsStringAsync();
                cache.Set(cacheTokenKey, contentToken, TimeSpan.FromSeconds(telemetryServiceOptions.AccessTokenExpiryInSeconds));
                return Result.Ok(contentToken);
            }
        }
    }
}
