// Stand-in for the Nethereum.HdWallet package, which NuGet does not serve here.
// It holds only what the library calls: BIP32 derivation of a seed along a path through NBitcoin,
// with the account itself built by Nethereum.Accounts from the derived private key.
using NBitcoin;
using Nethereum.Web3.Accounts;

namespace Nethereum.HdWallet;

public class Wallet
{
    private readonly ExtKey masterKey;
    private readonly string path;

    public Wallet(byte[] seed, string path)
    {
        this.masterKey = ExtKey.CreateFromSeed(seed);
        this.path = path;
    }

    public Account GetAccount(int index)
    {
        var key = this.masterKey.Derive(new NBitcoin.KeyPath(this.path.Replace("x", index.ToString())));
        return new Account(key.PrivateKey.ToBytes());
    }
}
