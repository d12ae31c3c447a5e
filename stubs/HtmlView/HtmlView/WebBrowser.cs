// Stand-in for System.Windows.Forms.WebBrowser, which shows nothing under Mono (no browser engine is packaged):
// a read-only text box that shows the text of the page. An HTML page is shown as its text (head, scripts and tags
// left out, paragraphs, rows and line breaks as new lines, cells separated by tabs), an XML file as it is. Pages are
// read from files only; other addresses are not fetched.
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlView
{
    public class WebBrowser : TextBox
    {
        private string m_documentText;
        private Uri m_url;

        public WebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = true;
        }

        public bool AllowWebBrowserDrop { get; set; } = true;

        public bool ScriptErrorsSuppressed { get; set; }

        /// <summary>The HTML of the page; setting it shows its text.</summary>
        public string DocumentText
        {
            get { return m_documentText; }
            set
            {
                m_documentText = value ?? string.Empty;
                m_url = null;
                Text = ToText(m_documentText);
            }
        }

        /// <summary>The address of the page; a file address is shown, any other shows an empty page.</summary>
        public Uri Url
        {
            get { return m_url; }
            set
            {
                if (value != null && value.IsFile)
                {
                    Navigate(value.LocalPath);
                    return;
                }
                m_url = value;
                m_documentText = string.Empty;
                Text = string.Empty;
            }
        }

        /// <summary>Shows the page (HTML) or the document (XML) of a file.</summary>
        public void Navigate(string urlString)
        {
            var path = urlString != null && Uri.TryCreate(urlString, UriKind.Absolute, out var uri) && uri.IsFile ? uri.LocalPath : urlString;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                m_url = null;
                m_documentText = string.Empty;
                Text = string.Empty;
                return;
            }
            var content = File.ReadAllText(path);
            m_documentText = content;
            m_url = new Uri(Path.GetFullPath(path));
            Text = Regex.IsMatch(content, @"<html[\s>]", RegexOptions.IgnoreCase) ? ToText(content) : content.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private static string ToText(string html)
        {
            var text = Regex.Replace(html, @"<(head|script|style)\b.*?</\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<(br|/p|/div|/tr|/h\d|/li|/table|/caption)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, @"<[^>]*>", string.Empty));
            text = Regex.Replace(text, @"[ \t]*\n[ \t]*", "\n").Trim();
            return Regex.Replace(text, @"\n{3,}", "\n\n").Replace("\n", Environment.NewLine);
        }
    }
}
