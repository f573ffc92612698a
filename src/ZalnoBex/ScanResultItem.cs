using System.Xml;

namespace ZalnoBex
{
    /// <summary>
    /// One item found by an engine; each engine writes its own element and fills the basic
    /// fields as attributes.
    /// </summary>
    public abstract class ScanResultItem
    {
        public string UniqueID;
        public string FriendlyName;

        public abstract XmlElement SerializeToXML(XmlDocument parent);

        protected void FillBasicFields(XmlElement element)
        {
            AppendAttribute(element, "UniqueID", UniqueID);
            AppendAttribute(element, "FriendlyName", FriendlyName);
        }

        protected void AppendAttribute(XmlElement element, string name, string value)
        {
            XmlAttribute attribute = element.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            element.Attributes.Append(attribute);
        }
    }
}
