/*
 * Maps AuthUserLoginInfo to the UsersLoginInfo table, keyed by Id with a required UserId. Its link
 * to User and its cascade delete are set in UserConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.Users.Configurations
{
    public class UserLoginInfoConfiguration : IEntityTypeConfiguration<AuthUserLoginInfo>
    {
        public void Configure(EntityTypeBuilder<AuthUserLoginInfo> builder)
        {
            builder.ToTable("UsersLoginInfo");

            builder.HasKey(i => i.Id);

            builder.Property(ui => ui.UserId)
                .IsRequired();
        }
    }
}
