/*
 * Enumerates devices under HKLM\SYSTEM\CurrentControlSet\Enum as a three-level registry walk
 * (enumerator key, device key, first instance key). For each device it builds a result item from
 * its driver class entry, holding driver version, date, friendly name and a list of hardware ID
 * hashes. SetupScan has to run before GetNextItem, because it records how many device keys each
 * enumerator holds and how many enumerators there are. GetNextItem reopens the tree by two cursor
 * indexes on every call and advances them, and MoreItemsAvaliable stays true until the enumerator
 * cursor passes the recorded count. Devices that lack the needed values produce null instead of an
 * item.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace ZalnoBex.ScanEngines
{
    /// <summary>
    /// Extends the base item with driver data and writes it as a HardwareItem element: the base
    /// fields first, then version, driverdate and hwidhash attributes.
    /// </summary>
    class HardwareScannerResultItem : ScanResultItem
    {
        public String Version;
        public String DriverDate;
        /// <summary>
        /// Comma-separated decimal strings from MD5_Hash: the full hardware ID first, then any
        /// shorter prefixes.
        /// </summary>
        public String hwidhash;
        public override System.Xml.XmlElement SerializeToXML(System.Xml.XmlDocument parent)
        {
            System.Xml.XmlElement result = parent.CreateElement("HardwareItem");
            this.FillBasicFields(result);
            this.AppendAttribute(result, "version", this.Version);
            this.AppendAttribute(result, "driverdate", this.DriverDate);
            this.AppendAttribute(result, "hwidhash", this.hwidhash);
            return result;
        }
    }
    class HardwareScanner: ScanEngineBase
    {
        /// <summary>
        /// Total number of device keys across all enumerators; zero means not counted yet, which
        /// makes GetNumberOfScanItems run SetupScan.
        /// </summary>
        private int m_KeysCount = 0;
        private RegistryKey basekey = null;
        /// <summary>
        /// Element i is the device key count of the i-th enumerator in GetSubKeyNames order; the
        /// cursor rolls over to the next enumerator when it reaches this count.
        /// </summary>
        int[] SubKeyIndexCount;
        //begin the scan
        public override void SetupScan()
        {
            //the list of subkeys
            basekey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
            // Cleared first so that running setup again recounts from zero instead of adding to
            // the previous total.
            m_KeysCount = 0;
            string[] subKeyArray = basekey.GetSubKeyNames();
            SubKeyIndexCount = new int[subKeyArray.Length];
            this.MainKeysCount = subKeyArray.Length;
            int i = 0;
            foreach (string RegKey in subKeyArray)
            {
                RegistryKey enumeratorKey = basekey.OpenSubKey(RegKey);
                m_KeysCount = m_KeysCount + enumeratorKey.SubKeyCount;
                SubKeyIndexCount[i++] = enumeratorKey.SubKeyCount;
                enumeratorKey.Close();
            }
            // Resetting the cursor here means any count request that triggers setup also restarts
            // the walk.
            CurrentMainKeyIndex = 0;
            CurrentSubKeyIndex = 0;
            basekey.Close();
        }

        public override ScanResultItem GetNextItem()
        {
            RegistryKey enumeratorKey = null, deviceKey = null, instanceKey = null;
            try
            {
                basekey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");
                // Keys are looked up by position, so the walk depends on GetSubKeyNames returning
                // the same order it did during SetupScan.
                enumeratorKey = basekey.OpenSubKey(basekey.GetSubKeyNames()[CurrentMainKeyIndex]);
                deviceKey = enumeratorKey.OpenSubKey(enumeratorKey.GetSubKeyNames()[CurrentSubKeyIndex]);
                // Only the first instance under each device key is read.
                instanceKey = deviceKey.OpenSubKey(deviceKey.GetSubKeyNames()[0]);
                HardwareScannerResultItem item = GetItem(instanceKey);
                instanceKey.Close();
                deviceKey.Close();
                enumeratorKey.Close();
                basekey.Close();

                // Example: with an enumerator of 3 device keys, the sub index goes 0, 1, 2; at 3
                // it resets to 0 and the enumerator index moves on.
                CurrentSubKeyIndex++;
                if (CurrentSubKeyIndex >= SubKeyIndexCount[CurrentMainKeyIndex])
                {
                    CurrentSubKeyIndex = 0;
                    CurrentMainKeyIndex++;
                }
                return item;
            }
            catch
            {
                // A main key with no children throws on indexing; this path moves past it after
                // one null result, and closes the keys opened so far.
                foreach (RegistryKey key in new RegistryKey[] { instanceKey, deviceKey, enumeratorKey, basekey })
                    if (key != null)
                        key.Close();
                // The cursor also advances on failure, so a device that throws is skipped rather
                // than retried forever.
                CurrentSubKeyIndex++;
                if (CurrentSubKeyIndex >= SubKeyIndexCount[CurrentMainKeyIndex])
                {
                    CurrentSubKeyIndex = 0;
                    CurrentMainKeyIndex++;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null when the instance has no Driver value, when its class key is missing, when
        /// DriverVersion is missing or empty, or when HardwareID is missing.
        /// </summary>
        HardwareScannerResultItem GetItem(RegistryKey instanceKey)
        {
            Object driver = instanceKey.GetValue("Driver");
            if (driver == null || driver.ToString().Length <= 0)
                return null;

            // The Driver value is used as a relative path under Control\Class, which is where the
            // version, date and description are read from.
            using (RegistryKey classKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\Class\\" + driver.ToString()))
            {
                if (classKey == null)
                    return null;

                HardwareScannerResultItem item = new HardwareScannerResultItem();

                // An empty DriverVersion is handled the same way as a missing one.
                if (classKey.GetValue("DriverVersion") != null && classKey.GetValue("DriverVersion").ToString() == "")
                {
                    return null;
                }
                if (classKey.GetValue("DriverVersion") != null)
                {
                    item.Version = classKey.GetValue("DriverVersion").ToString();
                }
                else return null;

                // DriverDate is optional and stays null when it is absent.
                if (classKey.GetValue("DriverDate") != null)
                {
                    item.DriverDate = classKey.GetValue("DriverDate").ToString();
                }

                if (instanceKey.GetValue("HardwareID") != null)
                {
                    // HardwareID is read as a multi-string, and its first entry becomes the item's
                    // UniqueID.
                    item.UniqueID = (instanceKey.GetValue("HardwareID") as string[])[0];


                    //check for intel chipset value
                    if (item.UniqueID.Contains("PCI\\VEN_8086"))
                    {
                        // When InfInst holds a version, it replaces the DriverVersion read above.
                        RegistryKey chipsetKey = Registry.LocalMachine.OpenSubKey("Software\\Intel\\InfInst");
                        if (chipsetKey != null)
                        {
                            if (chipsetKey.GetValue("version") != null)
                            {
                                item.Version = chipsetKey.GetValue("version").ToString();
                            }
                            chipsetKey.Close();
                        }
                    }

                    // Example: for "X&SUBSYS_11112222&REV_03" the list hashes the full ID, then
                    // "X&SUBSYS_11112222" (cut at &REV_), then "X&SUBSYS_11112" (the 8-character
                    // marker plus 5 characters), then "X".
                    String DeviceId = item.UniqueID;
                    String hwidHashes = MD5_Hash(DeviceId);
                    int subsysIndex = DeviceId.IndexOf("&SUBSYS_");
                    if (subsysIndex > -1) //skip mumbo jumbo after significant data
                    {
                        int revIndex = DeviceId.IndexOf("&REV_");
                        if (revIndex > -1)
                            hwidHashes = hwidHashes + "," + MD5_Hash(item.UniqueID.Substring(0, DeviceId.IndexOf("&REV_")));
                        hwidHashes = hwidHashes + "," + MD5_Hash(item.UniqueID.Substring(0, item.UniqueID.IndexOf("&SUBSYS_") + 13));
                        hwidHashes = hwidHashes + "," + MD5_Hash(item.UniqueID.Substring(0, item.UniqueID.IndexOf("&SUBSYS_")));
                    }
                    item.hwidhash = hwidHashes;
                }
                else return null;

                // FriendlyName wins; the class key's DriverDesc is used only when FriendlyName is
                // missing or empty.
                if (instanceKey.GetValue("FriendlyName") != null)
                {
                    item.FriendlyName = instanceKey.GetValue("FriendlyName").ToString();
                }
            
                if (String.IsNullOrEmpty(item.FriendlyName))
                {
                    if (classKey.GetValue("DriverDesc") != null)
                    {
                        item.FriendlyName = classKey.GetValue("DriverDesc").ToString();
                    }
                }
                return item;
            }
        }

        /// <summary>
        /// The walk cursor: the enumerator position and the device position within it. Both are
        /// moved by GetNextItem and reset by SetupScan.
        /// </summary>
        int CurrentMainKeyIndex = 0;
        int CurrentSubKeyIndex = 0;
        /// <summary>
        /// Set by SetupScan; while it is zero, MoreItemsAvaliable is false.
        /// </summary>
        int MainKeysCount = 0;
        public override bool MoreItemsAvaliable
        {
            get { return (CurrentMainKeyIndex < MainKeysCount); }
        }


        public override void FinishScan()
        {
            //ignore finish scan, no clean up is required
        }

        /// <summary>
        /// MustBeAccurate makes no difference; the count comes from SetupScan. When the registry
        /// has no device keys, the count stays zero and setup runs again on each call.
        /// </summary>
        public override int GetNumberOfScanItems(bool MustBeAccurate)
        {
            if (m_KeysCount == 0)
                SetupScan();
            return m_KeysCount;
        }

        

        public override String EngineName
        {
            get { return "Hardware PM Scanner"; }
        }

        /// <summary>
        /// Encodes the ID as UTF-8, takes its 16-byte MD5 digest, and reads it as four
        /// little-endian 32-bit words. It then folds them into two words (w0^w2 and w1^w3) and
        /// returns the two words' value as a decimal string.
        /// </summary>
        public String MD5_Hash(String hwid)
        {
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            System.Text.Encoding enc = new
            System.Text.UTF8Encoding();
            Byte[] hash = MD5.ComputeHash(enc.GetBytes(hwid));
            UInt32[] val = new UInt32[4];
            for (int i = 0; i < 16; i += 4)
            {
                // Byte i + 0 is the lowest byte of each word, so digest bytes 00 01 02 03 give
                // 0x03020100.
                val[i / 4] = (UInt32)hash[i + 0] << 0 |
                             (UInt32)hash[i + 1] << 8 |
                             (UInt32)hash[i + 2] << 16 |
                             (UInt32)hash[i + 3] << 24;
            }



            UInt32 result1 = val[0] ^ val[2];
            UInt32 result2 = val[1] ^ val[3];

            // The hex text has no leading zeros, so each half is between 1 and 8 digits long.
            string str1 = String.Format("{0:X}", result1);
            string str2 = String.Format("{0:X}", result2);

            // The joined hex is parsed as a signed 64-bit value. A 16-digit string whose top bit
            // is set parses as negative, so the result can start with a minus sign.
            return Int64.Parse(str1 + str2, System.Globalization.NumberStyles.HexNumber).ToString();
        }
    }
}
