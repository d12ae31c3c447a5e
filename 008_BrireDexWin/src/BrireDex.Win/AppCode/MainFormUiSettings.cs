/*
 * Converts the main window's layout and the name of its active nav bar group to and from XML,
 * using the same UiSettings/MainWindow shape as FormUiSettings plus an ActiveNavBarGroup child
 * element. It neither reads nor writes application settings itself: callers pass the XML string to
 * Load and take the string returned by Save. Instances come only from Load, because the
 * constructor is private.
 */
using ZallaDor.Framework.Common;
using System;
using System.Xml.Linq;

namespace BrireDex.Win.AppCode
{
    internal class MainFormUiSettings
    {
        /// <summary>
        /// True only when parsing succeeded and a UiSettings root was found, even if MainWindow was
        /// absent.
        /// </summary>
        public bool IsLoaded { get; private set; }
        public FormUiSettings.TheWindow Window { get; set; }

        // Active NavBarGroup
        //
        public string ActiveNavBarGroup { get; set; }

        private MainFormUiSettings()
        {
            IsLoaded = false;
            Window = new FormUiSettings.TheWindow();
        }

        /// <summary>
        /// A null, empty or malformed string makes XDocument.Parse throw; the exception is logged
        /// and the default instance returned, with bounds of -1, WindowState 0 and IsLoaded false.
        /// </summary>
        public static MainFormUiSettings Load(string xmlString)
        {
            var mainFormUiSettings = new MainFormUiSettings();
            try
            {
                var xml = XDocument.Parse(xmlString);
                var root = xml.Element(cRootElement);
                if (root != null)
                {
                    var element = root.Element("MainWindow");

                    if (element != null)
                    {
                        mainFormUiSettings.Window.Left = FormUiSettings.GetIntValueAttr(element, "Left");
                        mainFormUiSettings.Window.Top = FormUiSettings.GetIntValueAttr(element, "Top");
                        mainFormUiSettings.Window.Width = FormUiSettings.GetIntValueAttr(element, "Width");
                        mainFormUiSettings.Window.Height = FormUiSettings.GetIntValueAttr(element, "Height");

                        mainFormUiSettings.Window.WindowState = FormUiSettings.GetIntValueAttr(element, "WindowState");
                    }

                    // Read from a child element's text rather than an attribute, so it is null
                    // when that element is missing.
                    mainFormUiSettings.ActiveNavBarGroup = FormUiSettings.GetStringValueAttr(root, "ActiveNavBarGroup");

                    mainFormUiSettings.IsLoaded = true;
                }
            }
            catch (Exception exception)
            {
                LogManager.WarnFormat("BrireDex.Win.AppCode.UiSettings.Load: {0}", exception.Message);
            }

            return mainFormUiSettings;
        }


        /// <summary>
        /// Writes Window exactly as held, with no Minimized-to-Normal mapping, and returns an empty
        /// string if building fails; a null ActiveNavBarGroup gives an empty element, which Load
        /// reads back as an empty string rather than null.
        /// </summary>
        public string Save()
        {
            string xmlString = string.Empty;
            try
            {
                xmlString = new XDocument(
                    new XElement(cRootElement,
                        new XElement("MainWindow",
                            new XAttribute("Left", Window.Left),
                            new XAttribute("Top", Window.Top),
                            new XAttribute("Width", Window.Width),
                            new XAttribute("Height", Window.Height),
                            new XAttribute("WindowState", Window.WindowState)),
                        new XElement("ActiveNavBarGroup", ActiveNavBarGroup))).ToString();
            }
            catch (Exception exception)
            {
                LogManager.WarnFormat("BrireDex.Win.AppCode.UiSettings.Save: {0}", exception.Message);
            }

            return xmlString;
        }

        private static readonly string cRootElement = "UiSettings";
        public static readonly int ValueNotSetInt = -1;
        public static readonly string ValueNotSetString = null;
    }
}
