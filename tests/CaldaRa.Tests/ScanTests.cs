/*
 * Runs the hardware scan from Engine.GetHardwareInstance directly over the sample devices and
 * checks its events, its grouped results and its XML. The scan reports through events from its own
 * thread, so each test waits on a ManualResetEvent set by those events, with a ten-second limit,
 * before reading anything. Cancel, Reset and Start must come in that order: after a cancel, the
 * instance refuses to start again until it is reset.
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
    /// ZalnoBex as a library: the hardware instance over the sample devices.
    /// </summary>
    public class ScanTests
    {
        public ScanTests()
        {
            TestEnvironment.Reset();
        }

        [Fact]
        public void HardwareScanFindsTheDevicesWithDriversAndHashesTheirIDs()
        {
            ScanInstance scan = Engine.GetHardwareInstance();
            List<int> progress = new List<int>();
            List<ScanResultItem> items = new List<ScanResultItem>();
            ManualResetEvent complete = new ManualResetEvent(false);
            // The lists are filled on the scan's thread and are read only after complete has been
            // set.
            scan.ScanProgressUpdated += (s, e) => progress.Add(e.progress);
            scan.GotItem += (s, e) => items.Add(e.Item);
            scan.ScanInstanceComplete += (s, e) => complete.Set();

            Assert.True(scan.Start());
            Assert.True(complete.WaitOne(10000));

            Assert.Equal(ScanStatus.Done, scan.ScanStatus);
            // The device without a driver gives no item but still counts for the progress.
            Assert.Equal(100, progress.Last());
            // Four devices have drivers, and GetResults groups all four under the Hardware PM
            // Scanner key.
            Assert.Equal(4, items.Count);
            Assert.Equal(4, scan.GetResults()["Hardware PM Scanner"].Count);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(scan.SerializeToXML());
            XmlElement display = Item(doc, "PCI\\VEN_10DE&DEV_0622&SUBSYS_34FA1458&REV_A2");
            Assert.Equal("NVIDIA GeForce 9600 GT", display.GetAttribute("FriendlyName"));
            Assert.Equal("6.14.11.7813", display.GetAttribute("version"));
            // This ID contains &SUBSYS_ and gets four comma-separated hashes.
            Assert.Equal("225390498848319431,6063033470933638469,6694655493389977926,129842740687186496", display.GetAttribute("hwidhash"));
            // An ID without &SUBSYS_ gets one hash, and the hash may be negative.
            Assert.Equal("-5248176628385004046", Item(doc, "USB\\VID_046D&PID_C52B&REV_1201").GetAttribute("hwidhash"));
            // Intel: the InfInst version replaces DriverVersion; no FriendlyName, so DriverDesc.
            XmlElement intel = Item(doc, "PCI\\VEN_8086&DEV_2922&SUBSYS_B0051458&REV_02");
            Assert.Equal("9.1.1.1015", intel.GetAttribute("version"));
            Assert.Equal("Intel(R) ICH9R SATA AHCI Controller", intel.GetAttribute("FriendlyName"));
        }

        [Fact]
        public void CancelStopsTheScanUntilReset()
        {
            ScanInstance scan = Engine.GetHardwareInstance();
            ManualResetEvent first = new ManualResetEvent(false);
            ManualResetEvent hold = new ManualResetEvent(false);
            int items = 0;
            // The handler blocks the scan inside its first item until hold is set. first tells the
            // test that the item has arrived.
            scan.GotItem += (s, e) => { items++; first.Set(); hold.WaitOne(); };

            scan.Start();
            Assert.True(first.WaitOne(10000));
            // The engine is held inside its first item, so after two seconds the scan thread is
            // aborted.
            scan.Cancel();
            // hold is set only after Cancel returns, so the count of 1 below shows that no second
            // item was delivered.
            hold.Set();

            Assert.Equal(ScanStatus.Cancelled, scan.ScanStatus);
            Assert.Equal(1, items);
            // After a cancel, both GetResults and Start throw ApplicationException until Reset is
            // called.
            Assert.Throws<ApplicationException>(() => scan.GetResults());
            Assert.Throws<ApplicationException>(() => scan.Start());

            ManualResetEvent complete = new ManualResetEvent(false);
            scan.ScanInstanceComplete += (s, e) => complete.Set();
            scan.Reset();
            Assert.True(scan.Start());
            Assert.True(complete.WaitOne(10000));
            // The handler is still attached, so the four items of the second run add to the one
            // from before: 1 + 4 = 5.
            Assert.Equal(1 + 4, items);
        }

        private static XmlElement Item(XmlDocument doc, string uniqueID)
        {
            // Single fails the test when no item, or more than one, has the UniqueID.
            return doc.DocumentElement.SelectNodes("ScanResults/HardwareItem").Cast<XmlElement>()
                .Single(e => e.GetAttribute("UniqueID") == uniqueID);
        }
    }
}
