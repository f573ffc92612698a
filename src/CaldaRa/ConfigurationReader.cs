using System;
using System.IO;
using System.Xml;

namespace CaldaRa
{
    /// <summary>
    /// Reads and writes RSConfiguration as a Configuration.xml file.
    /// </summary>
    public class ConfigurationReader : CustomXmlReader
    {
        /// <summary>
        /// Fills config from the file; false when the file is missing or cannot be read.
        /// </summary>
        public bool Load(string file, RSConfiguration config)
        {
            if (!File.Exists(file))
                return false;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlNode root = doc.DocumentElement;
                config.CurrentUserID = ReadIntParameter(root, "CurrentUserID");
                config.CurrentUserLastUpdateDate = ReadDateParameter(root, "CurrentUserLastUpdateDate");
                config.SendMeAlerts = (SendMeAlertsPeriod)ReadIntParameter(root, "SendMeAlerts");
                config.IsPaidPeriodFinished = ReadBoolParameter(root, "IsPaidPeriodFinished");
                config.Email = ReadParameter(root, "Email");
                config.Items.Clear();
                foreach (XmlNode node in root.SelectNodes("Items/Item"))
                {
                    config.Items.Add(new ItemInfo() { ItemID = ReadParameter(node, "ItemID"),
                        DateAdded = ReadDateParameter(node, "DateAdded"),
                        LocationID = ReadParameter(node, "LocationID"),
                        IsNewHardware = ReadBoolParameter(node, "IsNewHardware")});
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void Save(string file, RSConfiguration config)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Configuration");
            doc.AppendChild(root);
            AddParameter(root, "CurrentUserID", config.CurrentUserID);
            AddParameter(root, "CurrentUserLastUpdateDate", XmlConvert.ToString(config.CurrentUserLastUpdateDate, XmlDateTimeSerializationMode.RoundtripKind));
            AddParameter(root, "SendMeAlerts", (int)config.SendMeAlerts);
            AddParameter(root, "IsPaidPeriodFinished", config.IsPaidPeriodFinished.ToString());
            AddParameter(root, "Email", config.Email ?? string.Empty);
            XmlElement items = AddElement(root, "Items");
            foreach (ItemInfo item in config.Items)
            {
                XmlElement element = AddElement(items, "Item");
                AddParameter(element, "ItemID", item.ItemID);
                AddParameter(element, "DateAdded", XmlConvert.ToString(item.DateAdded, XmlDateTimeSerializationMode.RoundtripKind));
                AddParameter(element, "LocationID", item.LocationID);
                AddParameter(element, "IsNewHardware", item.IsNewHardware.ToString());
            }
            doc.Save(file);
        }

        public void Delete(string file)
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        private static DateTime ReadDateParameter(XmlNode xmlNode, string parameterName)
        {
            return XmlConvert.ToDateTime(ReadParameter(xmlNode, parameterName), XmlDateTimeSerializationMode.RoundtripKind);
        }
    }
}
