/*
 * Reads and writes parameters stored as child elements of an XML node. Static readers find a child
 * by name and parse its text as a string, integer, boolean or double, throwing when the child is
 * absent. Instance writers create a child element holding one text node through the parent's
 * OwnerDocument, so the parent must already belong to a document. ReadParameters and AddParameters
 * move the simple text children of a node to and from a name-to-value dictionary.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace CaldaRa
{
    public class CustomXmlReader
    {
        /// <summary>
        /// Collects every child element whose only child is a text node, keyed by element name. A
        /// repeated name overwrites the earlier value and any existing key. Empty elements,
        /// elements with nested children and CDATA-only elements are skipped.
        /// </summary>
        protected static void ReadParameters(XmlNode xmlNode, Dictionary<string, string> parameters)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                if (childNode.NodeType == XmlNodeType.Element && childNode.ChildNodes.Count == 1
                    && childNode.ChildNodes[0].NodeType == XmlNodeType.Text)
                {
                    string key = childNode.Name;
                    string value = childNode.ChildNodes[0].Value;
                    if (parameters.ContainsKey(key))
                        parameters[key] = value;
                    else
                        parameters.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Trims each line and drops blank ones, then rejoins with AppendLine. For example, "
        /// a\r\n\r\n b " gives "a", a line break and "b"; the final TrimEnd removes the break after
        /// the last line.
        /// </summary>
        protected static string NormalizeParagraphs(string text)
        {
            string[] paragraphs = text.Split('\n');
            StringBuilder sb = new StringBuilder();
            foreach (string paragraph in paragraphs)
            {
                if (paragraph.Trim().Length > 0)
                    sb.AppendLine(paragraph.Trim());
            }
            return sb.ToString().TrimEnd('\r', '\n');
        }

        protected static string ReadParameter(XmlNode xmlNode, string parameterName)
        {
            foreach (XmlNode childNode in xmlNode.ChildNodes)
            {
                // The name comparison ignores case through ToUpper, and the first matching child
                // wins. InnerText also includes the text of nested elements.
                if (childNode.NodeType == XmlNodeType.Element && childNode.Name.ToUpper() == parameterName.ToUpper())
                {
                    return childNode.InnerText;
                }
            }
            // A missing name is an error here, whereas ReadParameters simply leaves the dictionary
            // unchanged.
            throw new Exception(string.Format("Parameter \"{0}\" not found", parameterName));
        }

        protected static int ReadUIntParameter(XmlNode xmlNode, string parameterName)
        {
            // Parsing as UInt32 makes text with a minus sign throw instead of returning a negative
            // number.
            return (int)UInt32.Parse(ReadParameter(xmlNode, parameterName), NumberFormatInfo.InvariantInfo);
        }

        protected static int ReadIntParameter(XmlNode xmlNode, string parameterName)
        {
            return Int32.Parse(ReadParameter(xmlNode, parameterName), NumberFormatInfo.InvariantInfo);
        }

        protected static bool ReadBoolParameter(XmlNode xmlNode, string parameterName)
        {
            // bool.Parse accepts only "true" or "false", in any letter case and with surrounding
            // whitespace; "1" or "yes" throws.
            return bool.Parse(ReadParameter(xmlNode, parameterName));
        }

        protected static double ReadDoubleParameter(XmlNode xmlNode, string parameterName)
        {
            return Double.Parse(ReadParameter(xmlNode, parameterName), NumberFormatInfo.InvariantInfo);
        }

        protected XmlElement AddElement(XmlElement parent, string name)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        protected void AddText(XmlElement parent, string text)
        {
            XmlText textNode = parent.OwnerDocument.CreateTextNode(text);
            parent.AppendChild(textNode);
        }

        protected void AddParameter(XmlElement parent, string name, double value)
        {
            // The round-trip format, so ReadDoubleParameter reads back the same value.
            AddParameter(parent, name, value.ToString("R", NumberFormatInfo.InvariantInfo));
        }

        protected void AddParameter(XmlElement parent, string name, int value)
        {
            // Formats with the current culture, while ReadIntParameter parses with the invariant
            // culture.
            AddParameter(parent, name, value.ToString());
        }

        protected void AddParameter(XmlElement parent, string name, string value)
        {
            // Going through a text node lets the XML writer escape characters such as < and & in
            // the value.
            XmlElement elementOfValue = AddElement(parent, name);
            XmlText textNode = parent.OwnerDocument.CreateTextNode(value);
            elementOfValue.AppendChild(textNode);
        }

        protected void AddParameters(XmlElement parent, Dictionary<string, string> parameters)
        {
            foreach (KeyValuePair<string, string> parameter in parameters)
            {
                AddParameter(parent, parameter.Key, parameter.Value);
            }
        }
    }
}
