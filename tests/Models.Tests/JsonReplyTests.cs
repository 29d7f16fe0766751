/*
 * Checks that Newtonsoft.Json fills the reCAPTCHA verification reply and the IP-location reply
 * from sample JSON. Each property must bind to its snake_case or hyphenated key and keep the
 * sample's value.
 */
using MelroTra.Models.TokenAudienceIssuer;
using MelroTra.Models.Users.DTO.Input;
using Newtonsoft.Json;

namespace MelroTra.Models.Tests;

public class JsonReplyTests
{
    [Fact]
    public void ReCaptchaReplyDeserialises()
    {
        var reply = JsonConvert.DeserializeObject<ReCaptchaVerificationResponse>(
            """{"success": false, "score": 0.3, "action": "login", "challenge_ts": "2026-12-18T03:00:00Z", "hostname": "localhost", "error-codes": ["timeout-or-duplicate", "invalid-input-response"]}""")!;

        Assert.False(reply.Success);
        // Comparing with the decimal literal 0.3m only compiles against a decimal Score, so the
        // JSON number is read as a decimal.
        Assert.Equal(0.3m, reply.Score);
        Assert.Equal("login", reply.Action);
        Assert.Equal("2026-12-18T03:00:00Z", reply.ChallengeTimestamp);
        Assert.Equal("localhost", reply.Hostname);
        // The key error-codes contains a hyphen, so it binds to ErrorCodes only through a JSON
        // name set on that property.
        Assert.Equal(new[] { "timeout-or-duplicate", "invalid-input-response" }, reply.ErrorCodes);
    }

    [Fact]
    public void IpLocationReplyDeserialises()
    {
        var reply = JsonConvert.DeserializeObject<UserIpInformationInputModel>(
            """{"ip": "203.0.113.7", "country_code": "BG", "country_name": "Bulgaria", "region_code": "22", "region_name": "Sofia City", "city": "Sofia"}""")!;

        // IP matches the lowercase ip key, while the underscored keys such as country_code need
        // explicit names on their properties.
        Assert.Equal("203.0.113.7", reply.IP);
        Assert.Equal("BG", reply.CountryCode);
        Assert.Equal("Bulgaria", reply.CountryName);
        Assert.Equal("22", reply.RegionCode);
        Assert.Equal("Sofia City", reply.RegionName);
        Assert.Equal("Sofia", reply.City);
    }
}
