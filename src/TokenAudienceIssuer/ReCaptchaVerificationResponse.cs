/*
 * Deserializes a reCAPTCHA verification reply with Newtonsoft.Json. It maps the reply's snake_case
 * and hyphenated keys, such as challenge_ts and error-codes, onto these properties.
 */
using Newtonsoft.Json;

namespace MelroTra.Models.TokenAudienceIssuer;

#pragma warning disable CS8618
public class ReCaptchaVerificationResponse
{
    [JsonProperty("success")]
    public bool Success { get; set; }

    [JsonProperty("score")]
    public decimal Score { get; set; }

    [JsonProperty("action")]
    public string Action { get; set; }

    [JsonProperty("challenge_ts")]
    public string ChallengeTimestamp { get; set; }

    [JsonProperty("hostname")]
    public string Hostname { get; set; }

    [JsonProperty("error-codes")]
    public string[] ErrorCodes { get; set; }
}
