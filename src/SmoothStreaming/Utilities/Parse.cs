using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace WELRIREX.Crew.SmoothStreaming.Utilities
{
    /// <summary>
    /// Reads the attributes of manifest elements.
    /// </summary>
    class Parse
    {
        /// <summary>
        /// The attributes of an element by name.
        /// </summary>
        public static IDictionary<string, string> Attributes(XmlNode element)
        {
            IDictionary<string, string> attributes = new Dictionary<string, string>();
            foreach (XmlAttribute attribute in element.Attributes) attributes[attribute.Name] = attribute.Value;
            return attributes;
        }

        /// <summary>
        /// A missing attribute or a value that is not an unsigned 32-bit number throws.
        /// </summary>
        public static uint UInt32Attribute(IDictionary<string, string> attributes, string name)
        {
            uint value;
            if (!uint.TryParse(Value(attributes, name), NumberStyles.None, CultureInfo.InvariantCulture, out value)) throw Invalid(name);
            return value;
        }

        /// <summary>
        /// A missing attribute or a value that is not an unsigned 64-bit number throws.
        /// </summary>
        public static ulong UInt64Attribute(IDictionary<string, string> attributes, string name)
        {
            ulong value;
            if (!ulong.TryParse(Value(attributes, name), NumberStyles.None, CultureInfo.InvariantCulture, out value)) throw Invalid(name);
            return value;
        }

        private static string Value(IDictionary<string, string> attributes, string name)
        {
            string value;
            attributes.TryGetValue(name, out value);
            return value;
        }

        private static SmoothStreamingException Invalid(string name)
        {
            return new SmoothStreamingException("Invalid value of attribute '" + name + "'!");
        }
    }
}
