/*
 * Maps a standard OAuth-style token response onto typed properties: the access_token, expires_in
 * and token_type JSON fields.
 */
using Newtonsoft.Json;

namespace PerfectIt.Licensing
{
    public class AuthData
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }
    }
}
