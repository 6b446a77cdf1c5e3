/*
 * Activates a member's license by posting the activation key to a remote server and reporting
 * whether it answered OK. The constructor only reads the server address and sets up a lazily
 * fetched bearer token. The first ActivateLicense call on an instance triggers the token request,
 * and later calls reuse it. Network and parse failures during activation are logged through the
 * injected logger and become false, while trace entry and leave records wrap both the constructor
 * and ActivateLicense.
 */
using System;
using System.Net;
using System.Text;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;

namespace PerfectIt.Licensing
{
    /// <summary>
    /// Service responsible for hitting our activation endpoint to
    /// see if a user's activation code is valid.
    /// </summary>
    public class LicenseActivationService : ILicenseActivationService
    {
        /// <summary>
        /// Receives errors caught during activation; tracing goes through the static _log instead.
        /// </summary>
        private readonly ILoggerService _logger;
        /// <summary>
        /// Holds the bearer token, fetched at most once per instance on first access.
        /// </summary>
        private readonly Lazy<string> _accessToken;
        private readonly string _authEndpoint;
        private readonly string _apiEndpoint;
        private static readonly LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(LicenseActivationService));
        private static readonly string ClientSecret = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// No network call happens here. A null logger throws ArgumentNullException, which is
        /// trace-logged before being rethrown.
        /// </summary>
        public LicenseActivationService(ILoggerService logger)
        {
            _log.TraceEnter(".ctor", null, new[] { nameof(logger) }, new object[] { logger });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();

            // Both endpoints come from the same app setting and fall back to one default when that
            // key is absent.
            _authEndpoint = System.Configuration.ConfigurationManager.AppSettings["LicenseServerAddress"] ?? "https://api.vendor.example";
            _apiEndpoint = System.Configuration.ConfigurationManager.AppSettings["LicenseServerAddress"] ?? "https://api.vendor.example";
            
            try
            {
                if (logger == null)
                {
                    throw new ArgumentNullException(nameof(logger));
                }
                _logger = logger;
                _accessToken = new Lazy<string>(InitAccessToken);
            }
            catch (Exception e)
            {
                _log.TraceLeave(".ctor", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            _log.TraceLeave(".ctor", null, start, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }
        /// <summary>
        /// With its default thread-safety mode, Lazy caches an exception thrown by InitAccessToken
        /// and rethrows it on every later access, so each activation then fails.
        /// </summary>
        private string GetAccessToken() => _accessToken.Value;
        /// <summary>
        /// Posts the client secret as JSON to the auth tokens path and reads AccessToken from the
        /// reply. A body that deserializes to null, or one that has no token, yields an empty
        /// string.
        /// </summary>
        private string InitAccessToken()
        {
            // This MUST come before new instance of WebClient()
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using (var request = new WebClient())
            {
                
                request.Encoding = Encoding.UTF8;
                request.Headers.Clear();
                request.Headers.Add("Content-Type", "application/json");
                var jsonData = "{\"client_secret\" : \"" + ClientSecret + "\"}";
                var callResult = request.UploadString(_authEndpoint + "/api/auth/tokens", jsonData);

                var authData = JsonConvert.DeserializeObject<AuthData>(callResult);
                return authData?.AccessToken ?? string.Empty;
            }

        }

        public bool ActivateLicense(string memberEmail, ActivationKey activationKey)
        {
            _log.TraceEnter(nameof(ActivateLicense), null, new[] { nameof(memberEmail), nameof(activationKey) }, new object[] { memberEmail, activationKey });
            var start = System.Diagnostics.Stopwatch.GetTimestamp();
            bool result;

            try
            {
                // This MUST come before new instance of WebClient()
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                try
                {

                    // A using declaration disposes the client when the inner try block ends.
                    using var request = new WebClient();

                    request.Encoding = Encoding.UTF8;
                    request.Headers.Clear();
                    request.Headers.Add("Content-Type", "application/json");
                    // The token is resolved here, so a token-fetch failure lands in the inner
                    // catch below.
                    request.Headers.Add("Authorization", $"Bearer {GetAccessToken()}");

                    // A null activation key serializes to the JSON text null and is still sent.
                    var jsonData = JsonConvert.SerializeObject(activationKey);

                    var callResult = request.UploadString(_apiEndpoint + "/api/account/members/" + memberEmail + "/activate", jsonData);
                    var activationResponse = JsonConvert.DeserializeObject<ActivationResponse>(callResult);

                    // A match must be exact and case-sensitive, so a null response or any other
                    // status, such as "ok", gives false.
                    result = activationResponse?.Status == "OK";
                }
                catch (Exception e)
                {
                    // An error status reply, an unreachable server or invalid JSON reaches the
                    // caller as false rather than as an exception.
                    _logger.LogError(e);
                    result = false;
                }
                
            }
            catch (Exception e)
            {
                // Only failures outside the inner try, such as setting the protocol or the logger
                // itself throwing, propagate to the caller.
                _log.TraceLeave(nameof(ActivateLicense), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            _log.TraceLeave(nameof(ActivateLicense), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
