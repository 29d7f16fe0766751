/*
 * Join entity that links one user to one role by their id pair. The constructor sets only the ids
 * and not the navigations.
 */
using MelroTra.Models.Roles;

namespace MelroTra.Models.Users;

public class UserRole
{
    public UserRole(string userId, string roleId)
    {
        this.UserId = userId;
        this.RoleId = roleId;
    }

    public string UserId { get; set; }

    public User User { get; set; }

    public string RoleId { get; set; }

    public Role Role { get; set; }
}
