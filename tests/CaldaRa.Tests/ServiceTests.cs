/*
 * Calls WSConnector directly with RSConfiguration objects and checks its return values, along with
 * the accounts and mails held by TestEnvironment.Service. Calls made for a user take the account
 * from CurrentUserID. GetUserData writes what the account holds back into the configuration, so
 * each test makes a change, reads it back and compares. NewUser gives a positive ID, or 0 for a
 * taken address. Login gives 0 for a wrong password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using Xunit;
using ZalnoBex;

namespace CaldaRa.Tests
{
    /// <summary>
    /// WSConnector as the program calls it, against the service stand-in.
    /// </summary>
    public class ServiceTests
    {
        public ServiceTests()
        {
            TestEnvironment.Reset();
        }

        [Fact]
        public void SignInNeedsTheRightPassword()
        {
            int id = TestEnvironment.NewUser("signin");
            Assert.True(id > 0);
            Assert.Equal(id, WSConnector.Login("signin@example.com", "secret1"));
            Assert.Equal(0, WSConnector.Login("signin@example.com", "secret2"));
        }

        [Fact]
        public void RegistrationRefusesATakenEmail()
        {
            Assert.True(TestEnvironment.NewUser("taken") > 0);
            Assert.Equal(0, TestEnvironment.NewUser("taken"));
        }

        [Fact]
        public void SavedItemsComeBackWithTheUserData()
        {
            RSConfiguration config = new RSConfiguration() { CurrentUserID = TestEnvironment.NewUser("data") };
            DateTime before = DateTime.Now.AddSeconds(-1);
            // Only LocationIDs are sent, and reading back gives ItemIDs for them: "1001" comes
            // back as "101", and "1003" as "103".
            Assert.True(WSConnector.SaveUserData(config, new List<ItemInfo>() { new ItemInfo() { LocationID = "1001" }, new ItemInfo() { LocationID = "1003" } }));
            // A LocationID that is no number sends nothing.
            Assert.False(WSConnector.SaveUserData(config, new List<ItemInfo>() { new ItemInfo() { LocationID = "1002" }, new ItemInfo() }));

            Assert.True(WSConnector.GetUserData(config));
            // The failed call added nothing, so 102 is absent.
            Assert.Equal(new[] { "101", "103" }, config.Items.Select(i => i.ItemID));
            Assert.All(config.Items, i => Assert.True(i.DateAdded >= before));
            Assert.True(config.CurrentUserLastUpdateDate >= before.AddMinutes(-1));
            // A new account reads as a finished paid period.
            Assert.True(config.IsPaidPeriodFinished);
            Assert.Equal("data@example.com", config.Email);

            // CurrentUserID 0 belongs to no account, so GetUserData returns false.
            Assert.False(WSConnector.GetUserData(new RSConfiguration() { CurrentUserID = 0 }));
        }

        [Fact]
        public void ItemsInfoSplitsAScanIntoNewAndOldItems()
        {
            ScanInstance scan = Engine.GetHardwareInstance();
            ManualResetEvent complete = new ManualResetEvent(false);
            scan.ScanInstanceComplete += (s, e) => complete.Set();
            scan.Start();
            Assert.True(complete.WaitOne(10000));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(WSConnector.GetItemsInfo(scan.SerializeToXML()));
            // ChildNodes[1] is taken as the root, so the reply is expected to start with one other
            // node. The root's first child lists the new items and its second the old ones, each
            // given as itemId@locationId and sorted so their order does not matter.
            Func<int, string[]> items = i => doc.ChildNodes[1].ChildNodes[i].ChildNodes.Cast<XmlElement>()
                .Select(e => e.GetAttribute("itemId") + "@" + e.GetAttribute("locationId")).OrderBy(s => s).ToArray();
            Assert.Equal(new[] { "101@1001", "102@1002" }, items(0));
            Assert.Equal(new[] { "103@1003" }, items(1));
        }

        [Fact]
        public void SettingsScanDateAndUnsubscribeReachTheAccount()
        {
            RSConfiguration config = new RSConfiguration() { CurrentUserID = TestEnvironment.NewUser("settings") };
            // Period 2 is read back as Monthly.
            Assert.True(WSConnector.SetUserSettings(config, 2, "alerts@example.com"));
            Assert.True(WSConnector.GetUserData(config));
            Assert.Equal(SendMeAlertsPeriod.Monthly, config.SendMeAlerts);
            Assert.Equal("alerts@example.com", config.Email);

            Assert.True(WSConnector.SetScanDate(config));
            Assert.True(TestEnvironment.Service.Accounts.Single(a => a.ID == config.CurrentUserID).ScanDate > DateTime.Now.AddMinutes(-1));

            // Unsibscribe sets the period to Never and empties the address, as read back below.
            Assert.True(WSConnector.Unsibscribe(config));
            Assert.True(WSConnector.GetUserData(config));
            Assert.Equal(SendMeAlertsPeriod.Never, config.SendMeAlerts);
            Assert.Equal(string.Empty, config.Email);
            // A configuration that was never given an account ID is refused.
            Assert.False(WSConnector.SetUserSettings(new RSConfiguration(), 0, "x@example.com"));
        }

        [Fact]
        public void MailOperationsSendTheirMessages()
        {
            Assert.True(WSConnector.RecommendDriverAlert("me@example.com", "friend@example.com", "Worth a try", "Me"));
            global::RSWebService.Mail mail = TestEnvironment.Service.Mails.Last();
            Assert.Equal("friend@example.com", mail.To);
            Assert.Contains("me@example.com", mail.Subject);
            Assert.Contains("Worth a try", mail.Body);

            RSConfiguration config = new RSConfiguration() { CurrentUserID = TestEnvironment.NewUser("mail") };
            // With true as the last argument, the mail contains Upgrade. LocationID 1001 is named
            // in the body as item 101 with its version.
            Assert.True(WSConnector.SendAlertsEmail(config, new List<ItemInfo>() { new ItemInfo() { LocationID = "1001" } }, true));
            mail = TestEnvironment.Service.Mails.Last();
            Assert.Equal("mail@example.com", mail.To);
            Assert.Contains("item 101, version 6.14.11.8208", mail.Body);
            Assert.Contains("Upgrade", mail.Body);
        }
    }
}
