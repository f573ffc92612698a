/*
 * Holds the items one engine produced and writes them as a ScanResults element. The element
 * carries the engine's name and item count, and each item adds its own child element.
 */
using System.Collections.Generic;
using System.Xml;

namespace ZalnoBex
{
    public class ScanResult
    {
        private List<ScanResultItem> m_items;
        private IScanEngine m_Engine;

        public int Count
        {
            get
            {
                return m_items.Count;
            }
        }

        /// <summary>
        /// Returns the item as object, so callers cast it; an index outside 0..Count-1 throws.
        /// </summary>
        public object this[int ordinal]
        {
            get
            {
                return m_items[ordinal];
            }
        }

        public ScanResult(IScanEngine engine)
        {
            this.m_Engine = engine;
            Clear();
        }

        /// <summary>
        /// Clears the results
        /// </summary>
        public void Clear()
        {
            // Replaces the list rather than emptying it, so a list returned earlier is left
            // unchanged.
            m_items = new List<ScanResultItem>();
        }

        /// <summary>
        /// Internal, so only code in this assembly can add items.
        /// </summary>
        internal void AddResultItem(ScanResultItem item)
        {
            m_items.Add(item);
        }

        public XmlElement SerializeToXML(XmlDocument doc)
        {
            XmlElement el = doc.CreateElement("ScanResults");
            XmlAttribute eng = doc.CreateAttribute("engine");
            eng.Value = m_Engine.Name;
            el.Attributes.Append(eng);

            XmlAttribute numitems = doc.CreateAttribute("numberofitems");
            numitems.Value = m_items.Count.ToString();
            el.Attributes.Append(numitems);

            for (int i = 0; i < m_items.Count; i++)
            {
                el.AppendChild(m_items[i].SerializeToXML(doc));
            }
            return el;
        }
    }
}
