/*
 * Exercises the EF Core mapping against a fresh in-memory SQLite database in each test. It
 * round-trips a user with all related rows, refuses a duplicate email, and cascades deletes from a
 * user to its role links and login records. xUnit creates a new instance per test, so the open
 * connection, schema, seeded gender and role belong to one test only. Dispose releases the context
 * first, then the connection.
 */
using MelroTra.Example;
using MelroTra.Models.People;
using MelroTra.Models.Roles;
using MelroTra.Models.Users;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace MelroTra.Models.Tests;

public class StorageTests : IDisposable
{
    /// <summary>
    /// Kept as a field because the in-memory database exists only while this connection stays open.
    /// </summary>
    private readonly SqliteConnection connection = new("Data Source=:memory:");
    private readonly ExampleDbContext db;
    /// <summary>
    /// The role is added in the constructor but saved only by the test's first SaveChanges,
    /// together with the users that reference it.
    /// </summary>
    private readonly Role role = new("Customer");

    public StorageTests()
    {
        this.connection.Open();
        this.db = new ExampleDbContext(new DbContextOptionsBuilder<ExampleDbContext>().UseSqlite(this.connection).Options);
        this.db.Database.EnsureCreated();
        this.db.PersonGenders.Add(new PersonGender { Value = "Unspecified" });
        this.db.Roles.Add(this.role);
    }

    public void Dispose()
    {
        this.db.Dispose();
        this.connection.Dispose();
    }

    /// <summary>
    /// Stages a user with a person, a role link and one login record without saving. Users made
    /// here share one user name and differ only in email and optional affiliate.
    /// </summary>
    private User AddUser(string email, string? affiliateId = null)
    {
        var user = new User("ana", email, affiliateId!, "app", new Person("Ana", "Petrova", "+359888000001", "Bulgaria"), Guid.NewGuid().ToString())
        {
            ProfileImgUrl = "/images/ana.png",
            AffiliateLink = "/register",
        };
        user.Person.UserId = user.Id;
        user.UserRoles.Add(new UserRole(user.Id, this.role.Id));
        user.UserLoginInfo.Add(new AuthUserLoginInfo { Id = Guid.NewGuid().ToString(), Ip = "203.0.113.7", UserId = user.Id });
        this.db.Users.Add(user);
        return user;
    }

    [Fact]
    public void UserIsStoredAndReadBackWhole()
    {
        var affiliate = this.AddUser("ana@example.com");
        var user = this.AddUser("ivan@example.com", affiliate.Id);
        this.db.SaveChanges();
        // Clearing the tracker makes the Includes below load from the database, so the asserts
        // test what was stored rather than objects still in memory.
        this.db.ChangeTracker.Clear();

        var stored = this.db.Users
                         .Include(u => u.Person.PersonInformation).ThenInclude(i => i.Gender)
                         .Include(u => u.Person.PersonAddress)
                         .Include(u => u.Person.PersonSocialProfiles)
                         .Include(u => u.UserRoles).ThenInclude(ur => ur.Role)
                         .Include(u => u.UserLoginInfo)
                         .Include(u => u.Affiliate)
                         .Single(u => u.Id == user.Id);

        Assert.Equal("Ana", stored.Person.PersonInformation.FirstName);
        // The test never sets a gender, yet it resolves, so the person built in AddUser must
        // reference the seeded gender row's key.
        Assert.Equal("Unspecified", stored.Person.PersonInformation.Gender!.Value);
        Assert.Equal("Bulgaria", stored.Person.PersonAddress.Country);
        // A social-profiles row comes back linked to the person even though AddUser never creates
        // one itself.
        Assert.Equal(stored.Person.Id, stored.Person.PersonSocialProfiles.PersonId);
        Assert.Equal("Customer", Assert.Single(stored.UserRoles).Role.Name);
        Assert.Equal("203.0.113.7", Assert.Single(stored.UserLoginInfo).Ip);
        Assert.Equal("ana@example.com", stored.Affiliate.Email);
        // The stored user must report the same Ethereum address as the instance that was saved.
        Assert.Equal(user.EthereumAddress, stored.EthereumAddress);
    }

    [Fact]
    public void SecondUserWithSameEmailIsRefused()
    {
        this.AddUser("ana@example.com");
        this.db.SaveChanges();

        // The first user is already saved, so only this second insert fails, which needs a unique
        // rule on Email in the configurations.
        this.AddUser("ana@example.com");
        Assert.Throws<DbUpdateException>(() => this.db.SaveChanges());
    }

    [Fact]
    public void DeletingUserRemovesItsRolesAndLoginRecords()
    {
        var user = this.AddUser("ana@example.com");
        this.db.SaveChanges();
        // With the tracker cleared, Remove acts on a freshly loaded user with no children in
        // memory, so the role links and logins must go through database cascade rules.
        this.db.ChangeTracker.Clear();

        this.db.Users.Remove(this.db.Users.Single(u => u.Id == user.Id));
        this.db.SaveChanges();

        Assert.Empty(this.db.Set<UserRole>());
        Assert.Empty(this.db.UsersLoginInfo);
    }
}
