/*
 * Fixed token audience and issuer names, exposed both as constants and as instance properties that
 * return them.
 */
namespace MelroTra.Models.TokenAudienceIssuer;

public class TokenAudienceIssuerConfig
{
    public const string TokenAudience = "MELROTRA-UI";

    public const string TokenIssuer = "MELROTRA-API";

    public string Audience => TokenAudience;

    public string Issuer => TokenIssuer;
}
