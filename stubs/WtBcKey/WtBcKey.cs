// Stand-in for WtBcKey, the wrapper of the licence-key library, which can't be had. No key is valid:
// every check refuses, no key has a type, and the programs run in demo mode. Only the members the
// suite calls.
namespace Pelmevia.Utility
{
    public static class WtBcKey
    {
        /// <summary>Always on: without a valid key the programs are demos.</summary>
        public static bool WtDemoMode = true;

        /// <summary>Whether the stored key licenses the product (7 time server, 5 clock setup): never.</summary>
        public static bool ValidateKey(int nProduct)
        {
            return false;
        }

        /// <summary>Whether the given key licenses the product: never.</summary>
        public static bool ValidateKey(bool bStore, int nProduct, string sKey)
        {
            return false;
        }

        /// <summary>The key's type number: 0, no type, for every key.</summary>
        public static int GetKeyNumber(string sKey, bool bCheckSum)
        {
            return 0;
        }
    }
}
