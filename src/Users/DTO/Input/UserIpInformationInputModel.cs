/*
 * Receives an IP geolocation lookup result through Newtonsoft.Json. It maps the result's
 * snake_case keys, such as country_code and region_name, onto these properties.
 */
using Newtonsoft.Json;

namespace MelroTra.Models.Users.DTO.Input;

#pragma warning disable CS8618
public class UserIpInformationInputModel
{
    [JsonProperty("ip")]
    public string IP { get; set; }

    [JsonProperty("country_code")]
    public string CountryCode { get; set; }

    [JsonProperty("country_name")]
    public string CountryName { get; set; }

    [JsonProperty("region_code")]
    public string RegionCode { get; set; }

    [JsonProperty("region_name")]
    public string RegionName { get; set; }

    [JsonProperty("city")]
    public string City { get; set; }
}
