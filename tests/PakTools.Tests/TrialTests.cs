/*
 * Checks dayTrial's trial clock. A start date is encrypted into trialConstants.date and stored
 * under trialKey. trialOver reads it back and turns it into the days left and the licensed and
 * demoOver flags.
 */
using System;
using Microsoft.Win32;
using PakTools;
using Xunit;

public class TrialTests
{
    private static void StoreStartDate(DateTime start)
    {
        RegistryKey trial = Registry.LocalMachine.CreateSubKey(dayTrial.trialConstants.trialKey);
        // encryptDate leaves its result in trialConstants.date instead of returning it, so it must
        // run before that field is stored.
        dayTrial.encryptDate(start.ToString("MM/dd/yy"));
        trial.SetValue("date", dayTrial.trialConstants.date);
        trial.Close();
    }

    [Fact]
    public void StoredDateDecryptsToTheDateThatWasEncrypted()
    {
        dayTrial.encryptDate("12/10/26");
        string stored = dayTrial.trialConstants.date;
        // The stored form is always 32 characters, whatever the length of the date text.
        Assert.Equal(32, stored.Length);
        dayTrial.decryptDate(stored);
        Assert.Equal("12/10/26", dayTrial.trialConstants.date);
    }

    [Fact]
    public void DaysLeftCountFromTheStoredStartDate()
    {
        StoreStartDate(DateTime.Today.AddDays(-10));
        dayTrial.trialOver();
        // Ten days after the start, 20 days remain and the trial still counts as licensed.
        Assert.Equal(20, dayTrial.trialConstants.daysLeft);
        Assert.True(dayTrial.trialConstants.licensed);
        Assert.False(dayTrial.trialConstants.demoOver);
    }

    [Fact]
    public void StartDateInTheFutureIsNeitherLicensedNorOver()
    {
        // A start date five days ahead sets neither flag.
        StoreStartDate(DateTime.Today.AddDays(5));
        dayTrial.trialOver();
        Assert.False(dayTrial.trialConstants.licensed);
        Assert.False(dayTrial.trialConstants.demoOver);
    }
}
