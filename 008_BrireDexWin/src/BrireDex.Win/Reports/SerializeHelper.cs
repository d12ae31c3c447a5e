/*
 * Wraps one XmlSerializer for type T and converts T to and from streams, writers, readers, strings
 * and XElement. The string and XElement forms are built by serializing into a MemoryStream and
 * rewinding it before reading back. Deserialize(XElement) goes through the element's text and a
 * StringReader. Namespaces given to the second constructor are passed only by the Stream overload,
 * and through it by ToString and Serialize(out XElement).
 */
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BrireDex.Win.Reports
{
    public class SerizalizeHelper<T>
    {
        /// <summary>
        /// Both constructors create it, so it is set for every instance.
        /// </summary>
        protected XmlSerializer _Serializer = null;
        protected XmlSerializerNamespaces _NameSpace = null;

        public SerizalizeHelper()
        {
            this._Serializer = new XmlSerializer(typeof(T));
        }

        public SerizalizeHelper(XmlSerializerNamespaces ns)
        {
            this._Serializer = new XmlSerializer(typeof(T));
            this._NameSpace = ns;
        }

        public void Serialize(Stream output, T t)
        {
            this._Serializer.Serialize(output, t, _NameSpace);
        }

        public void Serialize(TextWriter output, T t)
        {
            this._Serializer.Serialize(output, t);
        }

        public void Serialize(XmlWriter output, T t)
        {
            this._Serializer.Serialize(output, t);
        }

        public string ToString(T t)
        {
            string ret = string.Empty;
            using (var stream = new MemoryStream())
            {
                Serialize(stream, t);
                // Rewinds to the start; after writing, the position sits at the end and the reader
                // would return nothing.
                stream.Position = 0;
                ret = new StreamReader(stream).ReadToEnd();
            }

            return ret;
        }

        public void Serialize(out XElement output, T t)
        {
            using (var stream = new MemoryStream())
            {
                Serialize(stream, t);
                // Same rewind as in ToString, needed before XElement.Load reads the stream.
                stream.Position = 0;
                output = XElement.Load(XmlReader.Create(stream));
            }
        }

        public T Deserialize(Stream sin)
        {
            return (T)this._Serializer.Deserialize(sin);
        }

        public T Deserialize(XmlReader reader)
        {
            return (T)this._Serializer.Deserialize(reader);
        }

        public T Deserialize(TextReader reader)
        {
            return (T)this._Serializer.Deserialize(reader);
        }

        public T Deserialize(string text)
        {
            return this.Deserialize(new StringReader(text));
        }

        public T Deserialize(XElement element)
        {
            // Malformed content makes XmlSerializer throw InvalidOperationException, which
            // PrintSettings.Load catches.
            return this.Deserialize(element.ToString());
        }
    }
}
