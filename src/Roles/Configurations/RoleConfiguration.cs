/*
 * Configures Role for EF Core with Id as the key and a required Name. Deleting a role also deletes
 * its user-role links.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Roles.Configurations;

public class RoleConfiguration : IEntityTypeConfiguration<Role>
{
    public void Configure(EntityTypeBuilder<Role> builder)
    {
        builder.HasKey(i => i.Id);

        builder.Property(n => n.Name)
               .IsRequired();

        builder.HasMany(ur => ur.UserRoles)
               .WithOne(r => r.Role)
               .OnDelete(DeleteBehavior.Cascade);
    }
}
