/*
 * Checks that RSConfiguration survives a save and load through ConfigurationReader, that an
 * incomplete file is refused, and that Resources picks its texts by culture. Every test starts
 * from TestEnvironment.Reset(), which the constructor calls because xUnit builds a new instance
 * for each test. All file checks go through Configuration.xml in the working directory.
 */
using System;
using System.IO;
using CaldaRa.Properties;
using Xunit;

namespace CaldaRa.Tests
{
    public class ConfigurationTests
    {
        public ConfigurationTests()
        {
            TestEnvironment.Reset();
        }

        [Fact]
        public void SavedConfigurationLoadsBackUntilDeleted()
        {
            RSConfiguration config = RSConfiguration.Instance;
            config.CurrentUserID = 42;
            // DateTime equality compares ticks, so the round trip must keep this value down to the
            // second.
            config.CurrentUserLastUpdateDate = new DateTime(2026, 12, 1, 10, 30, 15, DateTimeKind.Utc);
            config.SendMeAlerts = SendMeAlertsPeriod.Never;
            config.IsPaidPeriodFinished = false;
            config.Email = "user@example.com";
            config.Items.Add(new ItemInfo() { ItemID = "101", DateAdded = new DateTime(2026, 11, 2, 8, 0, 0), LocationID = "1001", IsNewHardware = true });
            // This item leaves IsNewHardware unset and uses DateTime.MinValue, so the load must
            // give false for a flag that was never written.
            config.Items.Add(new ItemInfo() { ItemID = "103", DateAdded = DateTime.MinValue, LocationID = "1003" });
            RSConfiguration.Save();

            // A separate object is filled, so the asserts read what came from the file and not
            // what is still held in the shared Instance.
            RSConfiguration loaded = new RSConfiguration();
            Assert.True(new ConfigurationReader().Load("Configuration.xml", loaded));
            Assert.Equal(42, loaded.CurrentUserID);
            Assert.Equal(config.CurrentUserLastUpdateDate, loaded.CurrentUserLastUpdateDate);
            Assert.Equal(SendMeAlertsPeriod.Never, loaded.SendMeAlerts);
            Assert.False(loaded.IsPaidPeriodFinished);
            Assert.Equal("user@example.com", loaded.Email);
            Assert.Equal(2, loaded.Items.Count);
            // The four fields of the first item are compared as one array, so one assertion covers
            // all of them.
            Assert.Equal(new object[] { "101", new DateTime(2026, 11, 2, 8, 0, 0), "1001", true },
                new object[] { loaded.Items[0].ItemID, loaded.Items[0].DateAdded, loaded.Items[0].LocationID, loaded.Items[0].IsNewHardware });
            Assert.False(loaded.Items[1].IsNewHardware);

            RSConfiguration.Delete();
            // Once Delete has run, Load returns false instead of throwing on the missing file.
            Assert.False(new ConfigurationReader().Load("Configuration.xml", new RSConfiguration()));
        }

        [Fact]
        public void UnreadableConfigurationIsNotLoaded()
        {
            // Only CurrentUserID is written, and Load is expected to return false for such a file
            // instead of filling in the parts it can read.
            File.WriteAllText("Configuration.xml", "<Configuration><CurrentUserID>7</CurrentUserID></Configuration>");
            Assert.False(new ConfigurationReader().Load("Configuration.xml", new RSConfiguration()));
        }

        [Fact]
        public void TextsComeInTheCulturesLanguageElseInEnglish()
        {
            try
            {
                // SetCulture affects every later GetString call, so the finally block puts back
                // the current culture for the other tests.
                Resources.SetCulture("en-US");
                Assert.Equal("Scan Complete", Resources.GetString("ScanComplete"));
                // The resource text holds a line break that must match Environment.NewLine on the
                // running platform.
                Assert.Equal("Comments" + Environment.NewLine + "(Optional)", Resources.GetString("RecommendComments"));

                Resources.SetCulture("ru-RU");
                Assert.Equal("Сканирование завершено", Resources.GetString("ScanComplete"));
                // Welcome has no Russian text, so the English one comes back.
                Assert.Equal("Welcome", Resources.GetString("Welcome"));
            }
            finally
            {
                Resources.SetCulture(System.Globalization.CultureInfo.CurrentCulture.Name);
            }
        }
    }
}
