/*
 * Carries one published release's id, name, version text and download location, as read from XML.
 */
using System.Xml.Serialization;
using System;


namespace BrireDex.Business.Model
{
    public class AppVersion
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string DownloadUrl { get; set; }
    }
}
