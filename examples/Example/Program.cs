/*
 * Runs an end-to-end demonstration against an in-memory SQLite database. It creates the schema,
 * seeds a gender and a role, and registers two users, the second naming the first as affiliate. It
 * records one login for the second user from a deserialised IP-location reply. It then reads every
 * user back with related data, maps them to view models with AutoMapper and prints them as
 * indented JSON.
 */
using AutoMapper;
using MelroTra.Example;
using MelroTra.Models.People;
using MelroTra.Models.People.DTO.View;
using MelroTra.Models.Roles;
using MelroTra.Models.Users;
using MelroTra.Models.Users.DTO.Input;
using MelroTra.Models.Users.DTO.View;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

// An in-memory SQLite database lives only while its connection stays open, so the connection is
// opened here and handed to the context instead of letting EF Core open and close it per
// operation.
using var connection = new SqliteConnection("Data Source=:memory:");
connection.Open();
using var db = new ExampleDbContext(new DbContextOptionsBuilder<ExampleDbContext>().UseSqlite(connection).Options);
db.Database.EnsureCreated();

db.PersonGenders.Add(new PersonGender { Value = "Unspecified" });
var role = new Role("Customer");
db.Roles.Add(role);

// Register only stages entities in the context and writes nothing until SaveChanges below. The Id
// read right after construction links the person, the role row and the affiliate link back to this
// user.
User Register(string userName, string? affiliateId, Person person)
{
    var user = new User(userName, $"{userName}@example.com", affiliateId!, Guid.NewGuid().ToString(), person, Guid.NewGuid().ToString())
    {
        ProfileImgUrl = $"/images/{userName}.png",
    };
    user.AffiliateLink = $"/register?affiliate={user.Id}";
    person.UserId = user.Id;
    user.UserRoles.Add(new UserRole(user.Id, role.Id));
    db.Users.Add(user);
    return user;
}

var first = Register("ana", null, new Person("Ana", "Petrova", "+359888000001", "Bulgaria"));
var second = Register("ivan", first.Id, new Person("Ivan", "Ivanov", "+359888000002", "Bulgaria"));

var ipReply = JsonConvert.DeserializeObject<UserIpInformationInputModel>(
    """{"ip": "203.0.113.7", "country_code": "BG", "country_name": "Bulgaria", "region_code": "22", "region_name": "Sofia City", "city": "Sofia"}""")!;
db.UsersLoginInfo.Add(new AuthUserLoginInfo
{
    Id = Guid.NewGuid().ToString(),
    Ip = ipReply.IP,
    Location = $"{ipReply.City}, {ipReply.RegionName}, {ipReply.CountryName}",
    LoginDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
    UserId = second.Id,
});
db.SaveChanges();
// Clearing the tracker makes the query below load from the database instead of handing back the
// instances already held in memory.
db.ChangeTracker.Clear();

var mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(User).Assembly)).CreateMapper();
var users = db.Users
              .Include(u => u.Person.PersonInformation)
              .Include(u => u.Person.PersonAddress)
              .Include(u => u.UserRoles).ThenInclude(ur => ur.Role)
              .Include(u => u.UserLoginInfo)
              .Include(u => u.Affiliate)
              .OrderBy(u => u.RegisterDate).ThenBy(u => u.UserName)
              .ToList();

var views = users.Select(user =>
{
    var view = mapper.Map<UserViewModel>(user);
    // The person view is assembled by hand from two separately mapped parts rather than by the
    // user map.
    view.Person = new PersonViewModel
    {
        PersonInformation = mapper.Map<PersonInformationViewModel>(user.Person.PersonInformation),
        PersonAddress = mapper.Map<PersonAddressViewModel>(user.Person.PersonAddress),
    };
    // A user whose AffiliateId equals its own Id gets no nested affiliate view.
    if (user.AffiliateId != user.Id)
        view.Affiliate = mapper.Map<UserViewModel>(user.Affiliate);
    // Login records are cut down to IP and location and printed beside the view.
    return new { view, logins = user.UserLoginInfo.Select(l => new { l.Ip, l.Location }) };
});
Console.WriteLine(JsonConvert.SerializeObject(views, Formatting.Indented));
