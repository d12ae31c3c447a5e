/*
 * Checks whether a newer release is published. The Version getter fetches an XML description from
 * a web API on first use and caches it. IsNewVersion compares that description with the version of
 * the assembly containing this code.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BrireDex.Business.Model
{
    public class AppVersionHelper
    {
        #region Const

        public const string BRADATIA_API_URL = "http://www.zallador.cz/api/appversions/briredex";

        #endregion

        /// <summary>
        /// Cache for Version; it stays null until the first successful fetch.
        /// </summary>
        private AppVersion _Version;

        /// <summary>
        /// If the fetch throws, the cache stays null and the next read tries again. Setting null
        /// also forces a new fetch.
        /// </summary>
        public AppVersion Version
        {
            get
            {
                if (_Version != null)
                    return _Version;

                return _Version = GetVersion();
            }
            set
            {
                _Version = value;
            }
        }

        public bool IsNewVersion()
        {
            var ret = false;

            if (Version != null)
            {
                // GetExecutingAssembly is the assembly holding this class, not necessarily the
                // program's entry assembly.
                var appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                var newVersion = new Version(Version.Version);
                return appVersion.CompareTo(newVersion) < 0;
            }

            return ret;
        }

        private AppVersion GetVersion()
        {
            var url = System.Configuration.ConfigurationSettings.AppSettings["BRADATIAWebApiURL"];
            // A configured app setting overrides the built-in constant; only a missing key falls
            // back to it.
            if (url == null)
                // URL vzdaleneho BRADATIA
                url = BRADATIA_API_URL;

            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Headers.Clear();
            // Asks for XML, which the parsing below requires. A network or HTTP failure from
            // GetResponse is not caught here.
            request.Accept = "application/xhtml+xml,application/xml";

            string responseString;
            using (var sr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
                responseString = sr.ReadToEnd();

            var xDoc = XElement.Parse(responseString);
            // RemoveAttributes clears only the root's attributes. The element names keep their
            // namespace, so ToString reprints the declaration, and it is removed below as text.
            xDoc.RemoveAttributes();

            // XmlSerializer for AppVersion expects an un-namespaced root named AppVersion, so any
            // other namespace left in the text makes deserialization throw.
            return DeserializeFromXml<AppVersion>(xDoc.ToString().Replace("xmlns=\"http://schemas.datacontract.org/2004/07/ZallaDorWeb.Models.Api\"", ""));
        }

        /// <summary>
        /// A new XmlSerializer is built on each call, and the whole string is read as one object of
        /// type T.
        /// </summary>
        public static T DeserializeFromXml<T>(string xml)
        {
            T model;
            var xs = new XmlSerializer(typeof(T));

            using (TextReader reader = new StringReader(xml))
            {
                model = (T)xs.Deserialize(reader);
            }

            return model;
        }
    }
}
