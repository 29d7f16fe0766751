/*
 * Minimal view of an affiliate user: its Id and an optional display name.
 */
namespace MelroTra.Models.Users.DTO.View;

public class AffiliateUserView
{
    public string Id { get; set; }

    public string? Names { get; set; }
}
