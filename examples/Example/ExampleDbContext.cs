/*
 * Defines the EF Core context shared by the example program and the storage tests. It exposes one
 * set per library entity and builds its model from the library's own configuration classes.
 */
using MelroTra.Models.People;
using MelroTra.Models.Roles;
using MelroTra.Models.Users;
using Microsoft.EntityFrameworkCore;

namespace MelroTra.Example;

// The API's part: its DbContext applies the library's configurations.
public class ExampleDbContext : DbContext
{
    public ExampleDbContext(DbContextOptions<ExampleDbContext> options)
        : base(options)
    {
    }

    public DbSet<User> Users => this.Set<User>();
    public DbSet<Role> Roles => this.Set<Role>();
    public DbSet<Person> People => this.Set<Person>();
    public DbSet<PersonGender> PersonGenders => this.Set<PersonGender>();
    public DbSet<AuthUserLoginInfo> UsersLoginInfo => this.Set<AuthUserLoginInfo>();
    public DbSet<UserDispolsableEmail> UserDispolsableEmails => this.Set<UserDispolsableEmail>();

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // Applies every IEntityTypeConfiguration found in User's assembly, so keys, relations and
        // delete rules such as PersonConfiguration's are defined there and not in this class.
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(User).Assembly);
    }
}
