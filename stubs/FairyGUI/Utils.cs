// Stand-in for FairyGUI.Utils (XML node tree, ByteBuffer reader).
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.Json;

namespace FairyGUI.Utils
{
    /// <summary>
    /// A description node: a name, string attributes and child elements. Package descriptions are
    /// JSON; FromJson turns an object into a node (scalars and scalar arrays become attributes,
    /// "children" becomes a "displayList" element, other arrays of objects become elements named
    /// after the singular of the key, e.g. "controllers" -> "controller").
    /// </summary>
    public class XML
    {
        public string name;
        public Dictionary<string, string> attributes = new Dictionary<string, string>();
        public List<XML> elements = new List<XML>();

        /// <summary>
        /// The argument becomes the node name as it stands; FairyGUI's own XML constructor instead
        /// parses its string argument as XML text.
        /// </summary>
        public XML(string name) { this.name = name; }

        public static XML FromJson(JsonElement obj, string nodeName)
        {
            XML xml = new XML(nodeName);
            foreach (JsonProperty prop in obj.EnumerateObject())
            {
                JsonElement v = prop.Value;
                if (v.ValueKind == JsonValueKind.Array)
                {
                    List<string> scalars = new List<string>();
                    List<JsonElement> objects = new List<JsonElement>();
                    foreach (JsonElement e in v.EnumerateArray())
                    {
                        if (e.ValueKind == JsonValueKind.Object) objects.Add(e);
                        else scalars.Add(Scalar(e));
                    }
                    if (objects.Count == 0)
                    {
                        xml.attributes[prop.Name] = string.Join(",", scalars);
                    }
                    else if (prop.Name == "children")
                    {
                        XML list = new XML("displayList");
                        foreach (JsonElement e in objects)
                        {
                            JsonElement t;
                            string type = e.TryGetProperty("type", out t) ? t.GetString() : "component";
                            list.elements.Add(FromJson(e, type));
                        }
                        xml.elements.Add(list);
                    }
                    else
                    {
                        string element = prop.Name.EndsWith("s") ? prop.Name.Substring(0, prop.Name.Length - 1) : prop.Name;
                        foreach (JsonElement e in objects)
                            xml.elements.Add(FromJson(e, element));
                    }
                }
                else if (v.ValueKind != JsonValueKind.Object)
                {
                    xml.attributes[prop.Name] = Scalar(v);
                }
            }
            return xml;
        }

        static string Scalar(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.True: return "true";
                case JsonValueKind.False: return "false";
                case JsonValueKind.Null: return null;
                default: return e.GetRawText();
            }
        }

        public bool HasAttribute(string attrName) { return attributes.ContainsKey(attrName); }

        public string GetAttribute(string attrName) { return GetAttribute(attrName, null); }
        public string GetAttribute(string attrName, string defValue)
        {
            string value;
            return attributes.TryGetValue(attrName, out value) && value != null ? value : defValue;
        }

        public int GetAttributeInt(string attrName, int defValue = 0)
        {
            int result;
            string value = GetAttribute(attrName);
            return value != null && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defValue;
        }

        public float GetAttributeFloat(string attrName, float defValue = 0)
        {
            float result;
            string value = GetAttribute(attrName);
            return value != null && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defValue;
        }

        public bool GetAttributeBool(string attrName, bool defValue = false)
        {
            string value = GetAttribute(attrName);
            return value == null ? defValue : value == "true";
        }

        public XML GetNode(string selector)
        {
            foreach (XML e in elements)
                if (e.name == selector)
                    return e;
            return null;
        }

        public List<XML> Elements(string selector)
        {
            List<XML> result = new List<XML>();
            foreach (XML e in elements)
                if (e.name == selector)
                    result.Add(e);
            return result;
        }
    }

    public static class ToolSet
    {
        /// <summary>"#RRGGBB" or "#AARRGGBB" to a colour.</summary>
        public static UnityEngine.Color ConvertFromHtmlColor(string str)
        {
            if (string.IsNullOrEmpty(str) || str.Length < 7 || str[0] != '#')
                return UnityEngine.Color.black;
            uint v = uint.Parse(str.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            float a = str.Length == 9 ? ((v >> 24) & 0xFF) / 255f : 1f;
            return new UnityEngine.Color(((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f, a);
        }
    }

    /// <summary>Reads numbers and strings from a byte array (big-endian, as written by the UI editor's exporter).</summary>
    public class ByteBuffer
    {
        byte[] _data;
        int _offset;
        int _length;
        int _pointer;

        public ByteBuffer(byte[] data, int offset = 0, int length = -1)
        {
            _data = data;
            _offset = offset;
            _length = length < 0 ? data.Length - offset : length;
        }

        public int position { get { return _pointer; } set { _pointer = value; } }
        public int length { get { return _length; } }

        /// <summary>
        /// Only byte, bool and short reads exist here; FairyGUI's ByteBuffer also reads ints,
        /// floats, strings and more, and can seek.
        /// </summary>
        public byte ReadByte() { return _data[_offset + _pointer++]; }
        public bool ReadBool() { return ReadByte() == 1; }
        public short ReadShort()
        {
            int start = _offset + _pointer;
            _pointer += 2;
            return (short)((_data[start] << 8) | _data[start + 1]);
        }
    }
}
