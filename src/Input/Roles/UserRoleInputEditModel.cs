/*
 * Carries a user id and role id pair as input.
 */
namespace MelroTra.Models.Input.Roles;

#pragma warning disable CS8618
public class UserRoleInputEditModel
{
    public string userId { get; set; }
    public string roleId { get; set; }
}
