/*
 * Tracks a fixed-length trial period in the local machine registry. trialOver is the entry point:
 * when licKeyGen.verifyLicense fails, it makes sure the trial subkey exists (calling InitialSetup
 * to create it on first run), reads the stored start date, decrypts it and compares it with today.
 * encryptDate and decryptDate hand back their result through trialConstants.date instead of a
 * return value, so callers read that field right after each call. Every outcome lands in the
 * static trialConstants fields.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Windows.Forms;

using AesLib;

namespace PakTools
{
    class dayTrial
    {

        /// <summary>
        /// Shared static state: trialOver sets licensed, demoOver and daysLeft, and date holds
        /// whichever encrypted or decrypted text was produced last.
        /// </summary>
        public class trialConstants
        {
            public static string initKey = "{506168546f6f6c73}";
            public static bool licensed = false;
            public static string[] productCode = new string[5];
            public static string subKey = "SOFTWARE\\BeldeDor\\PakTools Sport\\";
            /// <summary>
            /// Equals subKey followed by initKey, so it names the subkey that InitialSetup creates.
            /// </summary>
            public static string trialKey = "SOFTWARE\\BeldeDor\\PakTools Sport\\{506168546f6f6c73}";
            public static string companyName = "";
            public static string userName = "";
            public static string version = "1.01.23";
            public static string date = "";
            public static string registryKey = "";
            public static int daysLeft = 30;
            public static bool demoOver = true;
        }

        private static Aes.KeySize keysize;

        private static int RandomInt(int min, int max)
        {
            Random rand = new Random();
            return rand.Next(min, max);
        }

        private static string RandomString(int size, bool lowerCase)
        {
            StringBuilder builder = new StringBuilder();
            Random rand = new Random();
            
            char ch;

            for (int i = 0; i < size; i++)
            {
                // Math.Floor(26 * r + 65) falls in 65..90, the uppercase letters A to Z; for
                // example r = 0.5 gives 78, which is 'N'.
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * rand.NextDouble() + 65)));
                builder.Append(ch);
            }

            if (lowerCase)
                return builder.ToString().ToLower();

            return builder.ToString();
        }
        // Generates a random registry key name
        public static string GetRegistryKey()
        {
            // Builds four letters, a four-digit number and four more letters, for example
            // "ABCD4821WXYZ", so the result is always 12 characters.
            StringBuilder regKey = new StringBuilder();
            String strRandomResult = RandomString(8, false);
            String strRandomResult2 = RandomString(8, false);
            String strPart1 = strRandomResult.Substring(0, 4);
            String strPart3 = strRandomResult2.Substring(4, 4);
            regKey.Append(strPart1);
            // Next excludes its upper bound, so the number ranges from 1000 to 9998 and always has
            // four digits.
            regKey.Append(RandomInt(1000, 9999));
            regKey.Append(strPart3);
            return regKey.ToString();
        }
        public static void InitialSetup()
        {
            // The dialog is modal, so the writes below run only after it closes; companyName and
            // userName are written as they stand at that point.
            dongleSetup setup = new dongleSetup();
            setup.ShowDialog();

            trialConstants.registryKey = GetRegistryKey();

            // Write trial data to the registry
            RegistryKey products = Registry.LocalMachine;
            // Opens subKey for writing; it must already exist, since only initKey is created
            // beneath it.
            products = products.OpenSubKey(trialConstants.subKey, true);
            products.CreateSubKey(trialConstants.initKey);
            products = products.OpenSubKey(trialConstants.initKey, true);
            // encryptDate leaves its hex result in trialConstants.date, which the next line
            // stores.
            encryptDate(DateTime.Today.ToString("MM/dd/yy"));
            products.SetValue("date", trialConstants.date, RegistryValueKind.String);
            products.SetValue("initialize", trialConstants.initKey);
            products.SetValue("key", trialConstants.registryKey);
            products.SetValue("company", trialConstants.companyName);
            products.SetValue("user", trialConstants.userName);
            products.SetValue("version", trialConstants.version);
            products.Close();
        }
        public static void trialOver()
        {
            // Get the current version number of the application
            Version ver = new Version(Application.ProductVersion);
            trialConstants.version = ver.ToString();
            
            // The trial check runs only when verifyLicense returns false; otherwise the
            // trialConstants fields keep their current values.
            if (!licKeyGen.verifyLicense())
            {
                RegistryKey products;
                products = Registry.LocalMachine;
                products = products.OpenSubKey(trialConstants.subKey);

                // get the names of all the subkeys
                String[] subkeys = products.GetSubKeyNames();
                Boolean hasKey = false;
                foreach (String item in subkeys)
                {
                    // Same text as trialConstants.initKey.
                    if (item == "{506168546f6f6c73}")
                        hasKey = true; 
                }

                if (!hasKey)
                    InitialSetup();

                products.Close();

                // Open the registry subkey and retrieve the stored trial date
                products = Registry.LocalMachine;
                products = products.OpenSubKey(trialConstants.trialKey);
                // The stored value is hex text; decryptDate replaces trialConstants.date with the
                // plain date, which is what Parse reads below.
                trialConstants.date = products.GetValue("date").ToString();
                decryptDate(trialConstants.date);
                products.Close();

                // Store the trial start date as a variable
                DateTime liveDate = DateTime.Parse(trialConstants.date);

                // Check to see if the current date is not before the date stored in the registry
                if (!(DateTime.Today.Date < liveDate))
                {
                    TimeSpan daysShort = DateTime.Today.Date - liveDate;
                    // With a start date 10 days ago, Days is 10, so licensed is set and daysLeft
                    // becomes 20; at 30 or more days, daysLeft ends up 0 or negative.
                    if (daysShort.Days >= 30)
                    {
                        MessageBox.Show("This Trial Version of PakTools has Expired.", "Trial Expiration", MessageBoxButtons.OK,
                                    MessageBoxIcon.None);
                        trialConstants.licensed = false;
                        trialConstants.demoOver = true;
                    }
                    else
                    {
                        trialConstants.licensed = true;
                        trialConstants.demoOver = false;
                    }
                    trialConstants.daysLeft = 30 - daysShort.Days;
                }
                else
                {
                    // A start date later than today leaves daysLeft unchanged.
                    trialConstants.licensed = false;
                    trialConstants.demoOver = false;
                }
            }            
        }
        public static void encryptDate(String date)
		{
			// Pick a key size.
			keysize = Aes.KeySize.Bits128;

			// Encrypt text to ciphertext
			byte[] plain = new byte[16];
			byte[] cipher = new byte[16];

            // "MM/dd/yy" is 8 characters, which UTF-16 encodes as 16 bytes, exactly one AES block.
            plain = Encoding.Unicode.GetBytes(date);

			Aes algorithm = new Aes(keysize, new byte[16]);

			algorithm.Cipher(plain, cipher);

            // The 16 cipher bytes become 32 hex digits once the dashes are removed.
            trialConstants.date = BitConverter.ToString(cipher).Replace("-", "");
		}
		
		public static void decryptDate(String date)
		{
			// Pick a key size.
			keysize = Aes.KeySize.Bits128;
            byte[] cipher = new byte[16];
            byte[] deCipher = new byte[16];
            // Each pair of hex digits is parsed in base 16 back into one byte, so date must hold
            // at least 32 characters.
            for(int i = 0; i < 16; i++)
                cipher[i] = Convert.ToByte(date.Substring(i*2, 2), 16);
           

			Aes algorithm = new Aes(keysize, new byte[16]);

			// Decrypt ciphertext to plaintext.
			algorithm.InvCipher(cipher, deCipher);
            // Decoding 16 bytes as UTF-16 yields 8 characters, the MM/dd/yy text that encryptDate
            // started from.
            trialConstants.date = Encoding.Unicode.GetString(deCipher);
		}
		
    }
}
