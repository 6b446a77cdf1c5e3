using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json;

namespace PerfectIt.Licensing
{
  /// <summary>
  /// Token response from the authorisation service; Json.NET fills the three properties from the
  /// snake_case names set on them, and any field the response lacks keeps its default (null, or 0
  /// for ExpiresIn).
  /// </summary>
  public class AuthData
  {
    private static LoggerAdapter Logger = LogManagerAdapter
      .GetLogger(typeof(AuthData));

    public AuthData()
    {
      Logger.TraceEnter();
      long __traceStartTime = Stopwatch.GetTimestamp();
      try
      {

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

    // this is the property that stores the access token
    [JsonProperty("access_token")]
    public string AccessToken { get; set; }

    // this is the property that stores the time for which the
    // token is valid
    [JsonProperty("expires_in")]
    public int ExpiresIn { get; set; }

    // this is the property that stores the token type
    [JsonProperty("token_type")]
    public string TokenType { get; set; }
  }
}
