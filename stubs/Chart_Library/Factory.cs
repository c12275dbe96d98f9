// Stand-in for Chart_Library.Protocol.Factory of the company library Chart_Library (not to be had):
// turns message objects into XML text and back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Chart_Library.Organization;

namespace Chart_Library.Protocol
{
    public static class Factory
    {
        private static readonly Type[] known = { typeof(Auth), typeof(Message), typeof(UserVcard) };

        /// <summary>One XML element, without declaration or namespaces, for the object.</summary>
        public static string CreateXMLMsg(object e)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            StringWriter sw = new StringWriter();
            using (XmlWriter w = XmlWriter.Create(sw, settings))
                new XmlSerializer(e.GetType()).Serialize(w, e, ns);
            return sw.ToString();
        }

        /// <summary>
        /// The objects of every known element in the text (one or more elements in a row); unknown
        /// elements are skipped. Null when the text is not well-formed XML.
        /// </summary>
        public static List<object> CreateInstanceObjects(string data)
        {
            List<object> objs = new List<object>();
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment };
                using (XmlReader r = XmlReader.Create(new StringReader(data), settings))
                {
                    while (r.MoveToContent() == XmlNodeType.Element)
                    {
                        Type t = Array.Find(known, k => k.Name == r.LocalName);
                        if (t == null)
                            r.Skip();
                        else
                            objs.Add(new XmlSerializer(t).Deserialize(r));
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return objs;
        }
    }
}
