/*
 * Checks the AutoMapper profiles in User's assembly. A user with two roles maps to a view holding
 * its role names and both deposit addresses, and maps back with name and email intact. The whole
 * configuration must also pass AutoMapper's validation.
 */
using AutoMapper;
using MelroTra.Models.People;
using MelroTra.Models.Roles;
using MelroTra.Models.Users;
using MelroTra.Models.Users.DTO.View;

namespace MelroTra.Models.Tests;

public class UserMapTests
{
    private readonly MapperConfiguration configuration = new(cfg => cfg.AddMaps(typeof(User).Assembly));

    [Fact]
    public void UserMapsToViewAndBack()
    {
        var user = new User("ana", "ana@example.com", null!, "app", new Person("Ana", "Petrova", "+359888000001", "Bulgaria"), "sec");
        foreach (var role in new[] { new Role("Admin"), new Role("Customer") })
            user.UserRoles.Add(new UserRole(user.Id, role.Id) { User = user, Role = role });
        var mapper = this.configuration.CreateMapper();

        var view = mapper.Map<UserViewModel>(user);
        var back = mapper.Map<User>(view);

        Assert.Equal(new[] { "Admin", "Customer" }, view.Roles);
        Assert.Equal(user.EthereumAddress, view.EvmAddress);
        Assert.Equal(user.BitcoinAddress, view.BtcAddress);
        Assert.Equal("ana", back.UserName);
        Assert.Equal("ana@example.com", back.Email);
    }

    [Fact]
    public void ProfilesConfigurationIsValid()
    {
        // Throws if any destination member in the loaded maps is left unmapped and not ignored.
        this.configuration.AssertConfigurationIsValid();
    }
}
