/*
 * Checks licKeyGen against the registry key named by trialConstants.subKey. verifyLicense must
 * refuse an absent license value and each malformed one. createProductCode must produce the same
 * five-group hex code when called twice.
 */
using System;
using Microsoft.Win32;
using PakTools;
using Xunit;

public class LicenceTests
{
    [Fact]
    public void VerifyLicenseRefusesNoKeyAndWrongKeys()
    {
        RegistryKey product = Registry.LocalMachine.CreateSubKey(dayTrial.trialConstants.subKey);
        product.DeleteValue("license", false);
        Assert.False(licKeyGen.verifyLicense());
        foreach (string wrong in new[] { "not a key", Convert.ToBase64String(new byte[128]), "" })
        {
            product.SetValue("license", wrong);
            Assert.False(licKeyGen.verifyLicense());
        }
        // Removes the last wrong value so the next run starts with no license stored.
        product.DeleteValue("license", false);
        product.Close();
    }

    [Fact]
    public void ProductCodeIsTheSameOnTwoCalls()
    {
        licKeyGen.createProductCode();
        string first = String.Join("-", dayTrial.trialConstants.productCode);
        licKeyGen.createProductCode();
        Assert.Equal(first, String.Join("-", dayTrial.trialConstants.productCode));
        Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){4}$", first);
    }
}
