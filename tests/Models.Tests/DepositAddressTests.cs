/*
 * Checks that a User derives Ethereum and Bitcoin deposit addresses per index, and that its
 * address properties equal index 0. It also checks that addresses differ across indexes and across
 * users, and that a user from the parameterless constructor cannot derive any.
 */
using MelroTra.Models.People;
using MelroTra.Models.Users;

namespace MelroTra.Models.Tests;

public class DepositAddressTests
{
    /// <summary>
    /// Builds a user with no affiliate, whose email, app and secret strings all come from the name,
    /// so two names give users that differ in each string argument.
    /// </summary>
    private static User Register(string name) =>
        new(name, $"{name}@example.com", null!, $"app-{name}", new Person(name, "Petrova", "+359888000000", "Bulgaria"), $"sec-{name}");

    [Fact]
    public void RegisteredUserHasStableDistinctAddresses()
    {
        var user = Register("ana");
        var other = Register("mila");

        var ethereum = user.GetEthereumAddress(0);
        var bitcoin = user.GetBitcoinAddress(0);

        Assert.Matches("^0x[0-9a-fA-F]{40}$", ethereum);
        Assert.Matches("^1[1-9A-HJ-NP-Za-km-z]{25,33}$", bitcoin);
        Assert.Equal(ethereum, user.EthereumAddress);
        Assert.Equal(bitcoin, user.BitcoinAddress);
        Assert.NotEqual(ethereum, user.GetEthereumAddress(1));
        Assert.NotEqual(bitcoin, user.GetBitcoinAddress(1));
        Assert.NotEqual(ethereum, other.EthereumAddress);
        Assert.NotEqual(bitcoin, other.BitcoinAddress);
    }

    [Fact]
    public void UserWithoutPersonIsRefused()
    {
        var user = new User();

        // Both chains must throw InvalidOperationException for this user.
        Assert.Throws<InvalidOperationException>(() => user.GetEthereumAddress(0));
        Assert.Throws<InvalidOperationException>(() => user.GetBitcoinAddress(0));
    }
}
