/*
 * Activates a license in two steps: it gets an access token from an authorization server with a
 * client-credentials request, then posts the serialized activation key to a member-specific
 * endpoint on the licensing API, sending the token as a bearer header. GetToken fetches the token
 * lazily and caches it in m_accessToken, so only the first activation on an instance contacts the
 * authorization server. Both endpoint base addresses come from application settings read in the
 * constructor. Activation reports failure by returning false rather than throwing, and logs the
 * cause through the injected logger service.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;
using PerfectIt.Properties;

namespace PerfectIt.Licensing
{
  public class LicenseActivationService : ILicenseActivationService
  {
    private static LoggerAdapter Logger = LogManagerAdapter
      .GetLogger(typeof(LicenseActivationService));

    private ILoggerService m_Logger;

    private string m_accessToken;

    private readonly string m_AuthUrl;

    private readonly string m_ApiUrl;

    private static readonly string m_AuthEncoded;

    /// <summary>
    /// Runs once for the type; this value becomes the client_id field of every token request body.
    /// </summary>
    static LicenseActivationService()
    {
      m_AuthEncoded = "YOUR_CLIENT_ID";
    }

    public LicenseActivationService(ILoggerService logger)
    {
      Logger.TraceEnter(logger);
      long __traceStartTime = Stopwatch.GetTimestamp();
      // These settings are read before the try block, so a failure here leaves the constructor
      // without a TraceThrow entry.
      m_AuthUrl = Settings.Default.AuthUrl;
      m_ApiUrl = Settings.Default.LicensingApiUrl;
      try
      {
        if (logger == null)
        {
          throw new ArgumentNullException(nameof(logger));
        }
        m_Logger = logger;
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }

    // gets the token
    private string GetToken() =>
      m_accessToken ??
            (m_accessToken = GetTokenFromService());

    // gets the token
    private string GetTokenFromService()
    {
      // TLS 1.2 is set on ServicePointManager, which applies to the whole process, before the
      // token request is sent.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

      using (var webClient = new WebClient())
      {
        webClient.Encoding = Encoding.UTF8;
        webClient.Headers.Clear();
        webClient.Headers.Add("Authorization",
          "Basic YOUR_ENCODED_CLIENT_CREDENTIALS");

        // The body is form-encoded; the JSON response is mapped onto AuthData, and only its
        // access_token value is kept, while expires_in and token_type are not used.
        string body =
          "grant_type=client_credentials&" +
            $"client_id={m_AuthEncoded}";

        // the response from the token service will be JSON like this
        // {"access_token":"*****", "expires_in": nnnn, "token_type":"Bearer"}

        var respJson = webClient.UploadString(m_AuthUrl + "/core/connect/token", body);

        // convert the JSON response object into the object defined above
        var authData = JsonConvert.DeserializeObject<AuthData>(respJson);

        return authData.AccessToken;
      }
    }

    public bool ActivateLicense(string memberEmail, ActivationKey activationKey)
    {
      Logger.TraceEnter(memberEmail, activationKey);
      long __traceStartTime = Stopwatch.GetTimestamp();
      try
      {
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        try
        {
          using (var webClient = new WebClient())
          {
            webClient.Encoding = Encoding.UTF8;
            webClient.Headers.Clear();
            webClient.Headers.Add("Content-Type", "application/json");
            // GetToken runs inside the inner try, so a failed token request is logged and becomes
            // a false result, like any other activation failure.
            webClient.Headers.Add("Authorization", "Bearer " + GetToken());

            var body = JsonConvert.SerializeObject(activationKey);
            var respJson = webClient.UploadString(m_ApiUrl
                                                  + "/api/members/"
                                                  + memberEmail
                                                  + "/activation",
              body);

            var activationResponse = JsonConvert
              .DeserializeObject<ActivationResponse>(respJson);

            // Only an exact, case-sensitive "accepted" status counts as success; any other status
            // yields false, and so does a null deserialization result, because it throws here.
            return activationResponse.Status == "accepted";
          }
        }
        catch (Exception ex)
        {
          m_Logger.LogError(ex);

          return false;
        }
      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }
  }
}
