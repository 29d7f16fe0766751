/*
 * Configures Person as the principal of three one-to-one relations: information, address and
 * social profiles. In each relation the dependent holds the PersonId foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MelroTra.Models.People.Configurations;

public class PersonConfiguration : IEntityTypeConfiguration<Person>
{
    public void Configure(EntityTypeBuilder<Person> builder)
    {
        builder.HasKey(i => i.Id);

        // Cascade delete means removing a person also removes its information row. The address and
        // social-profile relations below follow the same rule.
        builder.HasOne(pi => pi.PersonInformation)
               .WithOne(p => p.Person)
               .HasForeignKey<PersonInformation>(k => k.PersonId)
               .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(pa => pa.PersonAddress)
               .WithOne(p => p.Person)
               .HasForeignKey<PersonAddress>(k => k.PersonId)
               .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(ps => ps.PersonSocialProfiles)
               .WithOne(p => p.Person)
               .HasForeignKey<PersonSocialProfiles>(k => k.PersonId)
               .OnDelete(DeleteBehavior.Cascade);
    }
}
