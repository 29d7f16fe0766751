/*
 * Maps User to the Users table for EF Core. Email, PersonId and SecurityId are required and
 * unique, and both flags default to false in the database. Deleting a user removes its role links
 * and login records, and deleting its Person removes the user.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MelroTra.Models.People;

namespace MelroTra.Models.Users.Configurations;

public class UserConfiguration : IEntityTypeConfiguration<User>
{
    public void Configure(EntityTypeBuilder<User> builder)
    {
        builder.ToTable("Users");

        builder.HasKey(i => i.Id);

        builder.Property(e => e.Email).IsRequired();
        builder.HasIndex(e => e.Email)
               .IsUnique();

        builder.Property(rd => rd.RegisterDate).IsRequired();

        builder.Property(il => il.IsLogged)
               .HasDefaultValue(false);

        builder.Property(a => a.AffiliateId)
               .IsRequired();

        // Restrict blocks deleting a user while another user names it as affiliate. A user built
        // without an affiliate points at itself here.
        builder.HasOne(i => i.Affiliate)
               .WithMany()
               .OnDelete(DeleteBehavior.Restrict);

        builder.Property(au => au.ApplicationUserId)
               .IsRequired();

        builder.Property(p => p.PersonId)
               .IsRequired();

        // The unique PersonId keeps the Person link one-to-one.
        builder.HasIndex(p => p.PersonId)
               .IsUnique(true);

        builder.Property(ib => ib.IsBlocked)
               .HasDefaultValue(false);

        builder.Property(br => br.BlockReason)
               .IsRequired(false);

        builder.HasIndex(si => si.SecurityId)
               .IsUnique();

        builder.Property(si => si.SecurityId)
               .IsRequired();

        builder.HasMany(ur => ur.UserRoles)
               .WithOne(u => u.User) 
               .OnDelete(DeleteBehavior.Cascade);

        builder.HasMany(uli => uli.UserLoginInfo)
               .WithOne(u => u.User) 
               .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(i => i.Person)
               .WithOne(p => p.User)
               .HasForeignKey<User>(k => k.PersonId)
               .OnDelete(DeleteBehavior.Cascade);
    }
}
