// Stand-in for WtBcKey, the wrapper of the licence-key library, which can't be had. No key is valid:
// every check refuses, no key has a type, and the programs run in demo mode. Only the members the
// suite calls.
namespace Pelmevia.Utility
{
    public static class WtBcKey
    {
        /// <summary>Always on: without a valid key the programs are demos.</summary>
        public static bool WtDemoMode = true;

        /// <summary>The types of key the callers tell apart (a PC key counts PCs; 20 as the key list reads it).</summary>
        public enum KEY_TYPE { PC_KEY = 20, NVD_KEY = 21 }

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

        public static int GetKeyNumber(string sKey)
        {
            return 0;
        }

        /// <summary>The number of PCs the key licenses: 0 for every key.</summary>
        public static int GetPCLicenseNo(string sKey)
        {
            return 0;
        }

        /// <summary>Whether a key's lot carries mobility: never (0).</summary>
        public static int bckey_Lot_bMobility_A(uint nLot)
        {
            return 0;
        }

        /// <summary>Whether a release carries advanced tracking: never (0).</summary>
        public static int bckey_Rsrv_bAdvancedTracking_A(uint nRelease)
        {
            return 0;
        }

        /// <summary>Whether the key supports a feature: never (0).</summary>
        public static int bckey_Supports_Feat_A(uint nFlag, uint nFeature, byte[] key)
        {
            return 0;
        }

        /// <summary>Validates a key: never valid (0).</summary>
        public static int bckey_ValKey_A(uint nFlag, byte[] key)
        {
            return 0;
        }
    }
}
