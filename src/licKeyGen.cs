using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace PakTools
{
    // The licence rule: the product code is this machine's MobID in five parts; a licence key is
    // BeldeDor's RSA signature (SHA-1, base64) of the product code joined with '-', and only
    // the public half of BeldeDor's key is here. The key is stored as "license" under the product's key.
    class licKeyGen
    {
        private static string publicKey = "<RSAKeyValue><Modulus>vQV27H8XGJTYXx0CJq84M/0lGpICGCi5qxlNuxhip3T6H3/aox8R8NRSUQectQ97kHo8cVw7QBDUAbuW79jYAb+qE10kAjgDLgH0nkaf7uDTkrhIBlfnblDZZGX+ObM+235reKeGU0LAknKzO17JpXd6p+e6H8vdxD1fxudZbSs=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static void createProductCode()
        {
            MobID.createMobID();
            int high = MobID.MobIDvariable.mobID.high;
            int low = MobID.MobIDvariable.mobID.low;
            dayTrial.trialConstants.productCode[0] = (high >> 16 & 0xFFFF).ToString("X4");
            dayTrial.trialConstants.productCode[1] = (high & 0xFFFF).ToString("X4");
            dayTrial.trialConstants.productCode[2] = (low >> 16 & 0xFFFF).ToString("X4");
            dayTrial.trialConstants.productCode[3] = (low & 0xFFFF).ToString("X4");
            dayTrial.trialConstants.productCode[4] = ((high ^ low) & 0xFFFF).ToString("X4");
        }

        public static bool keyMatches(string key)
        {
            createProductCode();
            byte[] productCode = Encoding.ASCII.GetBytes(String.Join("-", dayTrial.trialConstants.productCode));
            try
            {
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.FromXmlString(publicKey);
                return rsa.VerifyData(productCode, new SHA1CryptoServiceProvider(), Convert.FromBase64String(key.Trim()));
            }
            catch (FormatException)
            {
                return false;
            }
            catch (CryptographicException)
            {
                return false;
            }
        }

        public static void storeLicense(string key)
        {
            RegistryKey products = Registry.LocalMachine.OpenSubKey(dayTrial.trialConstants.subKey, true);
            products.SetValue("license", key.Trim());
            products.Close();
        }

        public static bool verifyLicense()
        {
            object key = Registry.GetValue("HKEY_LOCAL_MACHINE\\" + dayTrial.trialConstants.subKey, "license", null);
            return key != null && keyMatches(key.ToString());
        }
    }
}
