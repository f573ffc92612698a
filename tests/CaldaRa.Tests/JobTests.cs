/*
 * Drives MainForm through its jobs as a user would: start, sign in, scan, settings, recommending,
 * unsubscribing, links and language. Each test checks the results on the form, in
 * Configuration.xml, and in the accounts and mails of TestEnvironment.Service. JobTest holds the
 * form, opens it through Start (which also sets Program.MainForm) and seeds accounts through
 * StoreUser. Dispose clears both after each test. Every step that raises modal windows runs inside
 * a Dialogs: the tests expect its Messages to list the resource keys of the messages shown, and
 * its callback or answers play the user. Registry values the scan reads are added or changed
 * inside try blocks and put back in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CaldaRa.Properties;
using Microsoft.Win32;
using RSWebService;
using Xunit;
using ZalnoBex;

namespace CaldaRa.Tests
{
    /// <summary>
    /// The program's jobs from its main window, answered as a user would.
    /// </summary>
    public abstract class JobTest : IDisposable
    {
        /// <summary>
        /// Set by Start, or directly by a test that builds the form itself. Dispose frees it only
        /// when it is not null, so tests that never open a form still clean up.
        /// </summary>
        protected MainForm form;

        protected JobTest()
        {
            TestEnvironment.Reset();
        }

        protected MainForm Start()
        {
            form = new MainForm();
            // Set before Show, so it already holds this form while Show runs.
            Program.MainForm = form;
            form.Show();
            return form;
        }

        /// <summary>
        /// A registered account whose configuration is stored, optionally with the items of a
        /// first scan of the sample devices, saved on the service too.
        /// </summary>
        protected static int StoreUser(string name, bool withFirstScan)
        {
            // Works on the shared Instance, so the Save at the end writes the new account's ID and
            // service data to Configuration.xml.
            RSConfiguration config = RSConfiguration.Instance;
            config.CurrentUserID = TestEnvironment.NewUser(name);
            // GetUserData fills the configuration from the new account. The assert ends the test
            // at once if that call fails.
            Assert.True(WSConnector.GetUserData(config));
            if (withFirstScan)
            {
                // Each item's LocationID is "10" plus the ID without its first digit: "101" gives
                // "1001", and "103" gives "1003".
                foreach (string item in new[] { "101", "102", "103" })
                    config.Items.Add(new ItemInfo() { ItemID = item, LocationID = "10" + item.Substring(1), DateAdded = DateTime.Now });
                // The items go to the account as well as to the file, so both hold the same first
                // scan.
                Assert.True(WSConnector.SaveUserData(config, config.Items));
            }
            RSConfiguration.Save();
            return config.CurrentUserID;
        }

        protected static Account Account(int id)
        {
            // Single throws when no account, or more than one, matches, so a wrong id fails the
            // test at once.
            return TestEnvironment.Service.Accounts.Single(a => a.ID == id);
        }

        protected void Scan()
        {
            Ui.Click(form, "buttonScan");
            // The scan counts as finished only when labelProcessing shows the ScanningComplete
            // text.
            Ui.PumpUntil(() => Ui.Find<Label>(form, "labelProcessing").Text == Resources.GetString("ScanningComplete"));
        }

        public void Dispose()
        {
            if (form != null)
                form.Dispose();
            // Cleared so that a later test cannot reach a disposed form through Program.MainForm.
            Program.MainForm = null;
        }
    }

    public class StartJob : JobTest
    {
        [Fact]
        public void StoredConfigurationOpensTheMainWindowWithPaidStatusRefreshed()
        {
            int id = StoreUser("start", false);
            RSConfiguration.Instance.Email = "stored@example.com";
            RSConfiguration.Instance.SendMeAlerts = SendMeAlertsPeriod.Weekly;
            RSConfiguration.Save();
            // A new account reads as a finished paid period (see ServiceTests), so the stored file
            // says true. Because SetPaid runs after storing, a false below can only come from a
            // fresh query made during the start.
            TestEnvironment.Service.SetPaid(id, false, DateTime.Now);

            using (Dialogs dialogs = new Dialogs())
            {
                Start();
                // No message may appear while a stored user starts.
                Assert.Empty(dialogs.Messages);
            }
            Assert.True(form.Visible);
            Assert.Equal("stored@example.com", Ui.Find<TextBox>(form, "textBoxEmail").Text);
            Assert.True(Ui.Find<RadioButton>(form, "radioButtonWeekly").Checked);
            Assert.False(RSConfiguration.Instance.IsPaidPeriodFinished);
        }

        [Fact]
        public void ClosingTheSignOnWindowEndsTheProgram()
        {
            bool signOn = false;
            // The callback records whether the window shown is a LoginForm and closes it without
            // signing in.
            using (new Dialogs(login => { signOn = login is LoginForm; login.Close(); }))
                Start();
            Assert.True(signOn);
            Assert.False(form.Visible);
            // After the sign-on is closed, the ID is negative and the main window is hidden.
            Assert.True(RSConfiguration.Instance.CurrentUserID < 0);
        }
    }

    public class SignInJob : JobTest
    {
        [Fact]
        public void WrongPasswordIsRefusedAndTheRightOneSignsIn()
        {
            int id = TestEnvironment.NewUser("login");
            // One callback plays the whole sign-on in the same LoginForm: first a wrong password,
            // then the right one.
            Dialogs dialogs = new Dialogs(login =>
            {
                Ui.Type(login, "textBoxLogin", "login@example.com");
                Ui.Type(login, "textBoxPassword", "wrong1");
                Ui.Click(login, "buttonLogin");
                Ui.Type(login, "textBoxPassword", "secret1");
                Ui.Click(login, "buttonLogin");
            });
            using (dialogs)
                Start();
            // Only WrongLogin is expected, so the second try must sign in without any message.
            Assert.Equal(new[] { "WrongLogin" }, dialogs.Messages);
            Assert.Equal(id, RSConfiguration.Instance.CurrentUserID);
            Assert.True(form.Visible);

            // The ID is used by later calls: the first scan stores the items on this account.
            using (dialogs = new Dialogs())
                Scan();
            Assert.Equal(new[] { "ScanCompletedTextMessage" }, dialogs.Messages);
            // The first scan saves items 101 to 103 to the account whose ID was set at sign-in.
            Assert.Equal(new[] { 101, 102, 103 }, Account(id).Items.Select(i => i.ID).OrderBy(i => i));
            RSConfiguration stored = new RSConfiguration();
            Assert.True(new ConfigurationReader().Load("Configuration.xml", stored));
            // LocationIDs are strings here, so they are sorted as text.
            Assert.Equal(new[] { "1001", "1002", "1003" }, stored.Items.Select(i => i.LocationID).OrderBy(i => i));
            // ScanDate must fall within the last minute, which shows the scan also set it on the
            // account.
            Assert.True(Account(id).ScanDate > DateTime.Now.AddMinutes(-1));
        }

        [Fact]
        public void RegistrationChecksItsFieldsAndTakenEmail()
        {
            TestEnvironment.NewUser("register-taken");
            // Each create press after a change brings one message, in this order. All fields empty
            // gives FillRegisterData. An address without a domain gives WrongEmail. A five-letter
            // password gives PasswordShouldBe6. A verification that differs gives
            // PasswordsDoNotFit. A taken address gives UserExists. The last press registers. So
            // the email format is checked before the passwords, and the taken address last.
            Dialogs dialogs = new Dialogs(login =>
            {
                Ui.Click(login, "linkLabelRegister");
                Ui.Click(login, "buttonCreateAccount");
                Ui.Type(login, "textBoxFirstName", "Ann");
                Ui.Type(login, "textBoxLastName", "Lee");
                Ui.Type(login, "textBoxRegisterEmail", "register-new");
                Ui.Type(login, "textBoxChoosePassword", "short");
                Ui.Type(login, "textBoxVerifyPassword", "short");
                Ui.Click(login, "buttonCreateAccount");
                Ui.Type(login, "textBoxRegisterEmail", "register-taken@example.com");
                Ui.Click(login, "buttonCreateAccount");
                Ui.Type(login, "textBoxChoosePassword", "secret1");
                Ui.Click(login, "buttonCreateAccount");
                Ui.Type(login, "textBoxVerifyPassword", "secret1");
                Ui.Click(login, "buttonCreateAccount");
                Ui.Type(login, "textBoxRegisterEmail", "register-new@example.com");
                Ui.Click(login, "buttonCreateAccount");
            });
            using (dialogs)
                Start();
            Assert.Equal(new[] { "FillRegisterData", "WrongEmail", "PasswordShouldBe6", "PasswordsDoNotFit", "UserExists" }, dialogs.Messages);
            // Single also proves that exactly one account holds the new address.
            Account account = TestEnvironment.Service.Accounts.Single(a => a.Email == "register-new@example.com");
            Assert.Equal(account.ID, RSConfiguration.Instance.CurrentUserID);
            Assert.Equal("Lee", account.LastName);
            Assert.True(form.Visible);
        }
    }

    public class ScanJob : JobTest
    {
        /// <summary>
        /// Key of the network adapter that the added-device test writes under HKLM and removes,
        /// with its whole tree, afterwards.
        /// </summary>
        private const string NetworkAdapter = @"SYSTEM\CurrentControlSet\Enum\PCI\VEN_10EC&DEV_8168&SUBSYS_E0001458&REV_02";
        /// <summary>
        /// Class key whose subkey 0001 the adapter's Driver value points to; the DriverVersion
        /// lives there.
        /// </summary>
        private const string NetworkClass = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e972-e325-11ce-bfc1-08002be10318}";

        [Fact]
        public void LaterScanWithTheSameDevicesSendsTheAlertMail()
        {
            // The stored first scan already holds the sample devices, so this scan finds nothing
            // added.
            StoreUser("same", true);
            Start();
            // The count is taken after Start, so only mails caused by the scan are counted.
            int mails = TestEnvironment.Service.Mails.Count;
            using (Dialogs dialogs = new Dialogs())
            {
                Scan();
                Assert.Equal(new[] { "ScanCompletedTextMessage" }, dialogs.Messages);
            }
            Mail mail = TestEnvironment.Service.Mails.Last();
            Assert.Equal(mails + 1, TestEnvironment.Service.Mails.Count);
            Assert.Equal("same@example.com", mail.To);
            Assert.Contains("item 101", mail.Body);
            Assert.Contains("item 102", mail.Body);
            // No device was added, so the mail has no Upgrade text.
            Assert.DoesNotContain("Upgrade", mail.Body);
        }

        [Fact]
        public void AddedDeviceIsSavedAndAsksForTheUpgrade()
        {
            int id = StoreUser("added", true);
            // A new adapter is written with a HardwareID and a Driver value pointing at class
            // subkey 0001. It should come back from the scan as item 104.
            using (RegistryKey device = Registry.LocalMachine.CreateSubKey(NetworkAdapter + @"\4&2c8c2a0&0&00E4"))
            {
                device.SetValue("HardwareID", new[] { @"PCI\VEN_10EC&DEV_8168&SUBSYS_E0001458&REV_02" });
                device.SetValue("Driver", @"{4d36e972-e325-11ce-bfc1-08002be10318}\0001");
            }
            Registry.LocalMachine.CreateSubKey(NetworkClass + @"\0001").SetValue("DriverVersion", "7.1.0.0");
            try
            {
                Start();
                // Two prompts are expected, NeedUpgradeTextMessage and then AreYouSure, and the
                // answers No then Yes are given in that order. Item 104 is still saved and mailed.
                using (Dialogs dialogs = new Dialogs(Dialogs.No, Dialogs.Yes))
                {
                    Scan();
                    Assert.Equal(new[] { "NeedUpgradeTextMessage", "AreYouSure" }, dialogs.Messages);
                }
                Assert.Contains(104, Account(id).Items.Select(i => i.ID));
                Mail mail = TestEnvironment.Service.Mails.Last();
                Assert.Equal("added@example.com", mail.To);
                Assert.Contains("item 104", mail.Body);
                Assert.Contains("Upgrade", mail.Body);
            }
            finally
            {
                // Both trees are deleted even when an assert fails, so later tests scan only the
                // sample devices.
                Registry.LocalMachine.DeleteSubKeyTree(NetworkAdapter);
                Registry.LocalMachine.DeleteSubKeyTree(NetworkClass);
            }
        }

        [Fact]
        public void NothingNewSaysTheSystemIsUpToDate()
        {
            StoreUser("uptodate", true);
            // Two driver classes get the versions in catalog, paired by index, so the scan finds
            // nothing newer and no alert mail is expected.
            string[] classes = { @"{4d36e968-e325-11ce-bfc1-08002be10318}\0000", @"{4d36e96c-e325-11ce-bfc1-08002be10318}\0000" };
            string[] catalog = { "6.14.11.8208", "6.0.1.6040" };
            RegistryKey[] keys = classes.Select(c => Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\Class\" + c, true)).ToArray();
            // The installed versions are read first, so that finally can write them back.
            string[] installed = keys.Select(k => (string)k.GetValue("DriverVersion")).ToArray();
            try
            {
                for (int i = 0; i < keys.Length; i++)
                    keys[i].SetValue("DriverVersion", catalog[i]);
                Start();
                int mails = TestEnvironment.Service.Mails.Count;
                using (Dialogs dialogs = new Dialogs())
                {
                    Scan();
                    Assert.Equal(new[] { "YourSystemIsUpToDateTextMessage" }, dialogs.Messages);
                }
                // An unchanged count proves that no mail was sent.
                Assert.Equal(mails, TestEnvironment.Service.Mails.Count);
            }
            finally
            {
                for (int i = 0; i < keys.Length; i++)
                    keys[i].SetValue("DriverVersion", installed[i]);
            }
        }

        [Fact]
        public void UnreachableServiceShowsConnectionError()
        {
            RSConfiguration.Instance.CurrentUserID = 1;
            RSConfiguration.Save();
            // An address on port 1 of localhost is used, so no service answers the calls.
            TestEnvironment.UseService("http://localhost:1/RSWebService/Service.asmx");
            try
            {
                Start();
                using (Dialogs dialogs = new Dialogs())
                {
                    // With the service unreachable, the scan click is expected to give
                    // ConnectionError.
                    Ui.Click(form, "buttonScan");
                    Assert.Equal(new[] { "ConnectionError" }, dialogs.Messages);
                }
                // The scan stays in Setup, so it never started.
                Assert.Equal(ScanStatus.Setup, ScanInstance().ScanStatus);
            }
            finally
            {
                // UseService changes the address for every later call, so finally sets it back to
                // TestEnvironment.Url.
                TestEnvironment.UseService(TestEnvironment.Url);
            }
        }

        [Fact]
        public void ServiceLostDuringTheScanShowsConnectionError()
        {
            StoreUser("lost", true);
            Start();
            // The address changes after Start, so the start succeeds and only the scan loses the
            // service.
            TestEnvironment.UseService("http://localhost:1/RSWebService/Service.asmx");
            try
            {
                using (Dialogs dialogs = new Dialogs())
                {
                    Ui.Click(form, "buttonScan");
                    // Messages are pumped until the error shows, because it only appears after the
                    // click has returned.
                    Ui.PumpUntil(() => dialogs.Messages.Count > 0);
                    Assert.Equal(new[] { "ConnectionError" }, dialogs.Messages);
                }
                // Once the error has shown, the label must no longer show the PleaseWait text.
                Assert.NotEqual(Resources.GetString("PleaseWait"), Ui.Find<Label>(form, "labelProcessing").Text);
            }
            finally
            {
                TestEnvironment.UseService(TestEnvironment.Url);
            }
        }

        [Fact]
        public void ClosingTheWindowDuringAScanCancelsIt()
        {
            StoreUser("close", true);
            Start();
            Ui.Click(form, "buttonScan");
            // No messages are pumped, so the scan waits on its first progress report.
            Ui.PumpUntil(() => { Thread.Sleep(10); return ScanInstance().ScanStatus == ScanStatus.Scanning; }, pump: false);
            // Closing while the status is Scanning is the case under test. The next wait ends only
            // when closing sets the status to Cancelled.
            form.Close();
            Ui.PumpUntil(() => ScanInstance().ScanStatus == ScanStatus.Cancelled);
        }

        private ScanInstance ScanInstance()
        {
            // m_ScanInstance is private, so it is read by reflection. Renaming the field breaks
            // these tests.
            return (ScanInstance)typeof(MainForm).GetField("m_ScanInstance", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }

    public class SettingsJob : JobTest
    {
        [Fact]
        public void UnpaidAccountCannotChangeTheSettings()
        {
            // Without SetPaid, a new account reads as a finished paid period, so the settings stay
            // locked.
            StoreUser("unpaid", false);
            Start();
            Assert.False(Ui.Find<Label>(form, "buttonSave").Visible);
            Assert.False(Ui.Find<TextBox>(form, "textBoxEmail").Enabled);
            Assert.False(Ui.Find<RadioButton>(form, "radioButtonMonthly").Enabled);
        }

        [Fact]
        public void PaidAccountSavesAValidAddressAndPeriod()
        {
            int id = StoreUser("paid", false);
            TestEnvironment.Service.SetPaid(id, false, DateTime.Now);
            Start();
            // Monthly is chosen before an invalid address is typed, so the first save is refused
            // only for the address.
            Ui.Find<RadioButton>(form, "radioButtonMonthly").Checked = true;
            Ui.Type(form, "textBoxEmail", "not an address");
            using (Dialogs dialogs = new Dialogs())
            {
                Ui.Click(form, "buttonSave");
                Assert.Equal(new[] { "WrongEmail" }, dialogs.Messages);
            }
            // labelSaved stays hidden after the refused save.
            Assert.False(Ui.Find<Label>(form, "labelSaved").Visible);

            Ui.Type(form, "textBoxEmail", "alerts@example.com");
            Ui.Click(form, "buttonSave");
            // Monthly reaches the account as 2, the same number SetUserSettings takes for Monthly
            // in ServiceTests.
            Assert.Equal(2, Account(id).SendMeAlertsPeriod);
            Assert.Equal("alerts@example.com", Account(id).AlertEmail);
            RSConfiguration stored = new RSConfiguration();
            Assert.True(new ConfigurationReader().Load("Configuration.xml", stored));
            Assert.Equal(SendMeAlertsPeriod.Monthly, stored.SendMeAlerts);
            Assert.Equal("alerts@example.com", stored.Email);
            Assert.True(Ui.Find<Label>(form, "labelSaved").Visible);
        }
    }

    public class TellAFriendJob : JobTest
    {
        [Fact]
        public void RecommendationNeedsBothAddressesThenIsSent()
        {
            StoreUser("friendly", false);
            Start();
            // The callback plays the recommend window. An empty submit gives EmptySenderReciever.
            // The friend address bob@example gives WrongEmail. The full form is then sent.
            Dialogs dialogs = new Dialogs(recommend =>
            {
                Ui.Click(recommend, "buttonSubmit");
                Ui.Type(recommend, "textBoxYourName", "Ann");
                Ui.Type(recommend, "textBoxYourEmail", "friendly@example.com");
                Ui.Type(recommend, "textBoxFriendEmail", "bob@example");
                Ui.Click(recommend, "buttonSubmit");
                Ui.Type(recommend, "textBoxFriendEmail", "bob@example.com");
                Ui.Type(recommend, "textBoxComments", "It finds driver updates.");
                Ui.Click(recommend, "buttonSubmit");
            });
            using (dialogs)
                Ui.Click(form, "linkLabelTellFriend");
            Assert.Equal(new[] { "EmptySenderReciever", "WrongEmail", "RecommendationSent" }, dialogs.Messages);
            Mail mail = TestEnvironment.Service.Mails.Last();
            Assert.Equal("bob@example.com", mail.To);
            // The sender's address is expected in the subject, and the comments in the body.
            Assert.Contains("friendly@example.com", mail.Subject);
            Assert.Contains("It finds driver updates.", mail.Body);
        }
    }

    public class UnsubscribeJob : JobTest
    {
        [Fact]
        public void UnsubscribeNeedsTwoYes()
        {
            int id = StoreUser("leaving", false);
            Start();
            // With Yes and then No, the second answer declines, so the file, the alert address and
            // the window all stay.
            using (new Dialogs(Dialogs.Yes, Dialogs.No))
                Ui.Click(form, "linkLabelUnsibscribe");
            Assert.True(File.Exists("Configuration.xml"));
            Assert.Equal("leaving@example.com", Account(id).AlertEmail);
            Assert.True(form.Visible);

            using (new Dialogs(Dialogs.Yes, Dialogs.Yes))
                Ui.Click(form, "linkLabelUnsibscribe");
            // The account's period becomes -1, which ServiceTests reads back as
            // SendMeAlertsPeriod.Never after Unsibscribe.
            Assert.Equal(-1, Account(id).SendMeAlertsPeriod);
            Assert.Equal(string.Empty, Account(id).AlertEmail);
            Assert.False(File.Exists("Configuration.xml"));
            Assert.False(form.Visible);
        }
    }

    public class LinkJob : JobTest
    {
        [Fact]
        public void PurchaseAndUpgradeLinksReachProcessStart()
        {
            Exception activate = null;
            // The callback presses linkLabelActivate, keeps any exception with Record.Exception,
            // and closes the window with Ok so that ShowTextMessage returns.
            using (new Dialogs(message => { activate = Record.Exception(() => Ui.Click(message, "linkLabelActivate")); Dialogs.Ok(message); }))
                MessageUtils.ShowTextMessage("ScanCompletedTextMessage", "ScanComplete", "ScanCompletedTextMessageLinkWord");
            AssertProcessStart(activate, "OpenActivateLink");
            // Record.Exception returns null when nothing throws, and a null fails IsType in
            // AssertProcessStart.
            AssertProcessStart(Record.Exception(() => Utils.OpenUpdateLink()), "OpenUpdateLink");

            // A partner without its links in the settings fails before any link opens.
            Settings.Default["PartnerName"] = "other";
            try
            {
                // The settings lookup throws before Process.Start is reached, so this exception is
                // not the Win32Exception checked above.
                Assert.Throws<SettingsPropertyNotFoundException>(() => Utils.OpenUpdateLink());
            }
            finally
            {
                // The previous partner value is written back, so later tests open the same links.
                Settings.Default["PartnerName"] = "regnow";
            }
        }

        // Under this Mono, Process.Start of a URL throws (see README): the link got that far.
        private static void AssertProcessStart(Exception e, string link)
        {
            // The stack trace must pass through both Process.Start and the named Utils method.
            // This shows which link call got there.
            Assert.IsType<Win32Exception>(e);
            Assert.Contains("System.Diagnostics.Process.Start", e.StackTrace);
            Assert.Contains("CaldaRa.Utils." + link, e.StackTrace);
        }
    }

    public class LanguageJob : JobTest
    {
        [Fact]
        public void RussianCultureShowsTheMainWindowInRussian()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Only CurrentCulture is switched, and only for the constructor. The form keeps its
            // Russian texts after the culture is set back.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                form = new MainForm();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                // Resources' culture is put back as well as the thread's, as in
                // ConfigurationTests.
                Resources.SetCulture(culture.Name);
            }
            Assert.Equal("Сервис Автоматического Обновления GalnoTra", form.Text);
            // buttonScan is read as a Label. The ampersand in WinForms text marks the access key.
            Assert.Equal("&Сканировать", Ui.Find<Label>(form, "buttonScan").Text);
            Assert.Equal("Настройки", Ui.Find<Label>(form, "labelSettings").Text);
        }
    }
}
