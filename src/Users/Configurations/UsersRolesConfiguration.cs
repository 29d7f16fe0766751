/*
 * Configures UserRole as the join between users and roles, keyed by the UserId and RoleId pair, so
 * a user holds each role at most once. The cascade deletes come from UserConfiguration and
 * RoleConfiguration, which describe these same relationships.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.Roles;

namespace MelroTra.Models.Users.Configurations;

public class UsersRolesConfiguration : IEntityTypeConfiguration<UserRole>
{
    public void Configure(EntityTypeBuilder<UserRole> builder)
    {
        builder.HasKey(ur => new
        {
            ur.UserId,
            ur.RoleId
        });

        builder.HasOne(u => u.User)
               .WithMany(ur => ur.UserRoles)
               .HasForeignKey(fk => fk.UserId);

        builder.HasOne(r => r.Role)
               .WithMany(ur => ur.UserRoles)
               .HasForeignKey(fk => fk.RoleId);
    }
}
