/*
 * Holds an account as an EF Core entity and derives Ethereum and Bitcoin addresses from its ids.
 * Both address methods first require Person and its three child ids to be present. They then join
 * User.Id with those four ids, hash the result into a seed, derive keys for indexes 0 through
 * walletIndex and return the address at walletIndex. Nothing is stored, so every read recomputes
 * the address, and the same ids always give the same addresses.
 */
using System.Security.Cryptography;
using System.Text;
using NBitcoin;
using Nethereum.HdWallet;
using MelroTra.Models.People;

namespace MelroTra.Models.Users;

public class User
{
    public User()
    {
        this.Id = Guid.NewGuid()
                      .ToString();
    }

    /// <summary>
    /// Sets RegisterDate to the current UTC time in Unix seconds. Id is assigned first because a
    /// null affiliateId falls back to it, which makes the user its own affiliate.
    /// </summary>
    public User(string userName, string email, string affiliateId, string applicationUserId, string personId, string securityId)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        this.UserName = userName;
        this.Email = email;
        this.PersonId = personId;
        this.ApplicationUserId = applicationUserId;
        this.RegisterDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        this.AffiliateId = affiliateId ?? Id;
        this.SecurityId = securityId;
    }

    /// <summary>
    /// Same as the constructor above, but it stores the Person navigation and leaves PersonId
    /// unset.
    /// </summary>
    public User(string userName, string email, string affiliateId, string applicationUserId, Person person, string securityId)
    {
        this.Id = Guid.NewGuid()
                      .ToString();
        this.UserName = userName;
        this.Email = email;
        this.Person = person;
        this.ApplicationUserId = applicationUserId;
        this.RegisterDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        this.AffiliateId = affiliateId ?? Id;
        this.SecurityId = securityId;
    }

    public string Id { get; set; }

    public string UserName { get; set; }

    public string Email { get; set; }

    public string ProfileImgUrl { get; set; }

    public long RegisterDate { get; set; }

    public bool IsLogged { get; set; }

    public string AffiliateLink { get; set; }

    public string AffiliateId { get; set; }

    public User Affiliate { get; set; }

    public string ApplicationUserId { get; set; }

    public string PersonId { get; set; }

    public Person Person { get; set; }

    public bool IsBlocked { get; set; }

    public string BlockReason { get; set; }

    public string SecurityId { get; set; }

    public ICollection<UserRole> UserRoles { get; set; } = new List<UserRole>();

    public ICollection<AuthUserLoginInfo> UserLoginInfo { get; set; } = new List<AuthUserLoginInfo>();

    /// <summary>
    /// Recomputed from GetEthereumAddress(0) on every read. It throws without a loaded Person, and
    /// UserMapProfile reads it when filling EvmAddress.
    /// </summary>
    public string EthereumAddress
    {
        get { return GetEthereumAddress(0); }
    }

    public string BitcoinAddress
    {
        get { return GetBitcoinAddress(0); }
    }

    public string GetEthereumAddress(int walletIndex)
    {
        // User.Id itself is not checked here. The four Person ids must be non-empty, and the full
        // Person constructor sets all of them.
        if (Person == null || string.IsNullOrEmpty(Person.Id) || string.IsNullOrEmpty(Person.PersongInformationId) || string.IsNullOrEmpty(Person.PersonAddressId) ||
            string.IsNullOrEmpty(Person.PersonSocialProfilesId))
            throw new InvalidOperationException("Person details are required to generate the Ethereum address.");

        // The order of these ids is part of the seed, so reordering or adding an id changes the
        // hash and every derived address.
        List<string> ids = new List<string>
        {
            Id,
            Person.Id,
            Person.PersongInformationId,
            Person.PersonAddressId,
            Person.PersonSocialProfilesId
        };

        var seed = GenerateSeed(ids);

        // Derives walletIndex + 1 accounts so that the requested index exists. For example,
        // walletIndex 2 builds indexes 0, 1 and 2 and returns the third. A negative index gives an
        // empty list, and the indexer then throws ArgumentOutOfRangeException.
        var addresses = GenerateEthereumAddresses(seed, walletIndex + 1);
        // Item1 is the address; the private key in Item2 is dropped.
        return addresses[walletIndex].Item1;
    }

    public string GetBitcoinAddress(int walletIndex)
    {
        if (Person == null || string.IsNullOrEmpty(Person.Id) || string.IsNullOrEmpty(Person.PersongInformationId) || string.IsNullOrEmpty(Person.PersonAddressId) ||
            string.IsNullOrEmpty(Person.PersonSocialProfilesId))
            throw new InvalidOperationException("Person details are required to generate the Bitcoin address.");

        List<string> ids = new List<string>
        {
            Id,
            Person.Id,
            Person.PersongInformationId,
            Person.PersonAddressId,
            Person.PersonSocialProfilesId
        };

        var seed = GenerateSeed(ids);

        // Same index rule as the Ethereum path: walletIndex 0 derives one key and returns its
        // address.
        var addresses = GenerateBitcoinAddresses(seed, walletIndex + 1);
        return addresses[walletIndex].Item1;
    }

    /// <summary>
    /// Joins the ids with commas and hashes the UTF-8 bytes with SHA-256. For example, ids a, b and
    /// c become "a,b,c" and a 32-byte digest.
    /// </summary>
    private static byte[] GenerateSeed(List<string> ids)
    {
        using (SHA256 sha256 = SHA256.Create())
        {
            var combinedString = string.Join(",", ids);
            return sha256.ComputeHash(Encoding.UTF8.GetBytes(combinedString));
        }
    }

    /// <summary>
    /// Builds a master key from the seed and derives path m/44'/0'/0'/0/i for each i. Each entry
    /// pairs a legacy main-network address with its secret in WIF text.
    /// </summary>
    private static List<(string, string)> GenerateBitcoinAddresses(byte[] seed, int count)
    {
        List<(string, string)> addresses = new List<(string, string)>();

        var masterKey = ExtKey.CreateFromSeed(seed);
        for (int i = 0; i < count; i++)
        {
            var derivedKey = masterKey.Derive(new KeyPath($"m/44'/0'/0'/0/{i}"));
            var bitcoinSecret = derivedKey.PrivateKey.GetBitcoinSecret(Network.Main);
            var bitcoinAddress = bitcoinSecret.PubKey.GetAddress(ScriptPubKeyType.Legacy, Network.Main);

            addresses.Add((bitcoinAddress.ToString(),
                           bitcoinSecret.ToString()));
        }

        return addresses;
    }

    /// <summary>
    /// Nethereum's Wallet fills the x in the path with the account index, so GetAccount(i) uses
    /// m/44'/60'/0'/0/i.
    /// </summary>
    private static List<(string, string)> GenerateEthereumAddresses(byte[] seed, int count)
    {
        List<(string, string)> addresses = new List<(string, string)>();

        var wallet = new Wallet(seed, "m/44'/60'/0'/0/x");

        for (int i = 0; i < count; i++)
        {
            var account = wallet.GetAccount(i);
            addresses.Add((account.Address,
                           account.PrivateKey));
        }

        return addresses;
    }
}
