/*
 * Role entity. The constructor gives it a new GUID Id, and UserRoles starts empty so links can be
 * added right away.
 */
namespace MelroTra.Models.Roles;

public class Role
{
    public Role(string name)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        this.Name = name;
    }

    public string Id { get; set; }
    public string Name { get; set; }

    public ICollection<Users.UserRole> UserRoles { get; set; } = new List<Users.UserRole>();
}
