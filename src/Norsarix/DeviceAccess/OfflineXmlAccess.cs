using System;
using System.Collections.Generic;
using System.Xml;
using AlteLio;

namespace Norsarix.DeviceAccess
{
    /// <summary>
    /// The offline copy of every value read from or written to the monitor. Each value is a child
    /// of the root named "Var" + HEX(name + ext) + HEX2(address), holding HEX(value); this is the
    /// layout of the .sm3x settings files.
    /// </summary>
    public class offline_xml_access
    {
        private MainApp _mainapp;
        private XmlDocument data;

        public offline_xml_access(MainApp Parent)
        {
            _mainapp = Parent;
            ClearAllSettings();
        }

        public XmlDocument Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
                if (data.DocumentElement == null)
                    data.AppendChild(data.CreateElement("SM3X"));
            }
        }

        /// <summary>
        /// Element name of a value: "Var" + hex of name and extension + hex of the address.
        /// </summary>
        public static string ElementName(string name, string hexExt, char addr)
        {
            return "Var" + (BaseProtocol.HexEncode(name) + (hexExt ?? "") + ((int)addr).ToString("X2")).ToUpperInvariant();
        }

        public void ClearAllSettings()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement("SM3X"));
            data = doc;
        }

        /// <summary>
        /// Deletes each entry: a full element name, or a bare 2-char parameter name, which deletes
        /// that parameter at every extension and address.
        /// </summary>
        public void DeleteSettings(List<string> settings)
        {
            if (settings == null)
                return;

            lock (this)
            {
                foreach (string setting in settings)
                {
                    string prefix = setting.Length == 2 ? "Var" + BaseProtocol.HexEncode(setting) : null;
                    List<XmlNode> remove = new List<XmlNode>();
                    foreach (XmlNode node in data.DocumentElement.ChildNodes)
                    {
                        if (prefix != null ? node.Name.StartsWith(prefix) : node.Name == setting)
                            remove.Add(node);
                    }
                    foreach (XmlNode node in remove)
                        data.DocumentElement.RemoveChild(node);
                }
            }
        }

        /// <summary>
        /// Returns the stored hex value, or null when there is none.
        /// </summary>
        public string ReadVariable(string name, string hexExt, char addr)
        {
            lock (this)
            {
                XmlNode node = data.DocumentElement[ElementName(name, hexExt, addr)];
                return node == null ? null : node.InnerText.ToUpperInvariant();
            }
        }

        public string ReadVariable_Raw(string name, string rawExt, char addr)
        {
            return BaseProtocol.HexDecode(ReadVariable(name, BaseProtocol.HexEncode(rawExt), addr));
        }

        public bool WriteVariable(string name, string hexExt, string hexValue, char addr)
        {
            lock (this)
            {
                string elementName = ElementName(name, hexExt, addr);
                XmlNode node = data.DocumentElement[elementName];
                if (node == null)
                    node = data.DocumentElement.AppendChild(data.CreateElement(elementName));
                node.InnerText = (hexValue ?? "").ToUpperInvariant();
            }
            return true;
        }

        public bool WriteVariable_Raw(string name, string rawExt, string rawValue, char addr)
        {
            return WriteVariable(name, BaseProtocol.HexEncode(rawExt), BaseProtocol.HexEncode(rawValue), addr);
        }
    }
}
