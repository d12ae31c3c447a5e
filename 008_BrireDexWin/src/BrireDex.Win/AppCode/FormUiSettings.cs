/*
 * Saves and restores a WinForms form's position, size and maximized state as a small XML string in
 * the application settings, under a key built from the form's full type name. BrireDexXtraForm
 * creates one FormUiSettings per form, applies the stored values in OnLoad and writes them back in
 * OnClosing, in both cases only outside the designer. Missing or unreadable values come back as
 * ValueNotSetInt (-1), and LoadWindow then leaves the matching form property as it is. While the
 * form is maximized, Save keeps the rectangle stored earlier and only updates the state, so a
 * later restore still has the last normal-size bounds.
 */
using System.Windows.Forms;
using ZallaDor.Framework.Common;
using BrireDex.Business;
using static BrireDex.Business.Consts;
using System;
using System.Xml.Linq;
using AppContext = BrireDex.Business.AppContext;

namespace BrireDex.Win.AppCode
{
    internal class FormUiSettings
    {
        public FormUiSettings(Form form)
        {
            AssertHelper.AssertIsNotNull(form);

            m_form = form;
            // The field initializer holds a {0} placeholder; filling it with the full type name
            // gives each form class one settings entry, which all instances of that class share.
            m_AppSettingsKey = string.Format(m_AppSettingsKey, form.GetType().FullName);
        }

        public void LoadWindow()
        {
            var info = LoadWindowInfo(m_AppSettingsKey);

            if (info.Left != ValueNotSetInt)
            {
                m_form.Left = info.Left;
            }
            if (info.Top != ValueNotSetInt)
            {
                m_form.Top = info.Top;
            }

            if (info.Width != ValueNotSetInt)
            {
                m_form.Width = info.Width;
            }
            if (info.Height != ValueNotSetInt)
            {
                m_form.Height = info.Height;
            }

            // Only a stored Maximized state is applied; Normal, Minimized or -1 leaves the form's
            // current state untouched.
            if (info.WindowState != ValueNotSetInt && info.WindowState == (int)FormWindowState.Maximized)
            {
                m_form.WindowState = FormWindowState.Maximized;
            }
        }

        public void Save()
        {
            string xmlString = string.Empty;
            try
            {
                // A minimized window is recorded as Normal, so the form never reopens minimized.
                var windowState = (m_form.WindowState == FormWindowState.Minimized) ? FormWindowState.Normal : m_form.WindowState;
                TheWindow theWindow = null;

                // Bounds of a maximized form cover the screen, so the previously stored rectangle
                // is written again instead; if nothing was stored, the -1 values from
                // LoadWindowInfo are written.
                if (windowState == FormWindowState.Maximized)
                {
                    theWindow = LoadWindowInfo(m_AppSettingsKey);
                }
                else
                {
                    // The form can still be minimized here, because windowState was mapped to
                    // Normal; RestoreBounds then gives its normal-size rectangle rather than the
                    // minimized one.
                    var bounds = (m_form.WindowState == FormWindowState.Minimized) ? m_form.RestoreBounds : m_form.Bounds;
                    // This constructor sets WindowState to 0, but the XML below takes the state
                    // from windowState, not from theWindow.
                    theWindow = new TheWindow(bounds.Left, bounds.Top, bounds.Width, bounds.Height);
                }

                xmlString = new XDocument(
                    new XElement(cRootElement, 
                        new XElement("MainWindow",
                            new XAttribute("Left", theWindow.Left),
                            new XAttribute("Top", theWindow.Top),
                            new XAttribute("Width", theWindow.Width),
                            new XAttribute("Height", theWindow.Height),
                            new XAttribute("WindowState", (int)windowState)))).ToString();
            }
            catch (Exception exception)
            {
                LogManager.WarnFormat("BrireDex.Win.AppCode.FormUiSettings.Save: {0}", exception.Message);
            }

            // If building the XML threw, xmlString is still empty and that empty string is stored,
            // which LoadWindowInfo later treats as no settings.
            AppContext.Current.AppSettings[m_AppSettingsKey] = xmlString;
            AppContext.Current.AppSettings.SaveData();
        }

        /// <summary>
        /// Returns bounds of -1 and WindowState 0 when the key is empty, the XML fails to parse, or
        /// the UiSettings root or MainWindow element is missing; parse errors are only logged.
        /// </summary>
        private static TheWindow LoadWindowInfo(string appSettingsKey)
        {
            var theWindow = new TheWindow();
            string xmlString = AppContext.Current.AppSettings[appSettingsKey];
            if (!string.IsNullOrEmpty(xmlString))
            {
                try
                {
                    var xml = XDocument.Parse(xmlString);
                    var root = xml.Element(cRootElement);
                    if (root != null)
                    {
                        var element = root.Element("MainWindow");
                        if (element != null)
                        {
                            theWindow.Left = GetIntValueAttr(element, "Left");
                            theWindow.Top = GetIntValueAttr(element, "Top");
                            theWindow.Width = GetIntValueAttr(element, "Width");
                            theWindow.Height = GetIntValueAttr(element, "Height");
                            theWindow.WindowState = GetIntValueAttr(element, "WindowState");
                        }
                    }
                }
                catch (Exception exception)
                {
                    LogManager.WarnFormat("BrireDex.Win.AppCode.FormUiSettings.Load: {0}", exception.Message);
                }
            }

            return theWindow;
        }

        /// <summary>
        /// Despite the parameter name, this reads an attribute: for MainWindow Left="120" it
        /// returns the converted value of "120"; with no attributes or no such attribute it returns
        /// -1, which is also the fallback passed to ConvertHelper.GetValue.
        /// </summary>
        internal static int GetIntValueAttr(XElement baseElement, string elementName)
        {
            AssertHelper.AssertIsNotNull(baseElement);

            if (baseElement.HasAttributes)
            {
                var element = baseElement.Attribute(elementName);
                if (element != null)
                {
                    return ConvertHelper.GetValue(element.Value, ValueNotSetInt);
                }
            }

            return ValueNotSetInt;
        }

        /// <summary>
        /// Unlike GetIntValueAttr, this reads the text of a child element, so
        /// &lt;ActiveNavBarGroup&gt;X&lt;/ActiveNavBarGroup&gt; yields "X"; with no child elements
        /// or no such child it returns null.
        /// </summary>
        internal static string GetStringValueAttr(XElement baseElement, string elementName)
        {
            AssertHelper.AssertIsNotNull(baseElement);

            if (baseElement.HasElements)
            {
                var element = baseElement.Element(elementName);
                if (element != null)
                {
                    return element.Value;
                }
            }

            return ValueNotSetString;
        }

        /// <summary>
        /// Plain holder for one window's bounds; WindowState stores the integer value of a
        /// FormWindowState.
        /// </summary>
        public class TheWindow
        {
            public int WindowState { get; set; }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }

            /// <summary>
            /// -1 marks each bound as not set, while WindowState starts at 0.
            /// </summary>
            public TheWindow()
            {
                WindowState = 0;
                Left = Top = Width = Height = ValueNotSetInt;
            }

            public TheWindow(int left, int top, int width, int height)
            {
                Set(left, top, width, height, 0);
            }

            public void Set(int left, int top, int width, int height, int windowState)
            {
                Left = left;
                Top = top;

                Width = width;
                Height = height;

                WindowState = windowState;
            }
        }

        private Form m_form;
        /// <summary>
        /// Key prefix comes from Data.SettingsApplicationKeyPrefix; the {0} is filled in the
        /// constructor.
        /// </summary>
        private readonly string m_AppSettingsKey = Data.SettingsApplicationKeyPrefix + @"UiSettings_{0}";
        private static readonly string cRootElement = "UiSettings";
        public static readonly int ValueNotSetInt = -1;
        public static readonly string ValueNotSetString = null;
    }

    /// <summary>
    /// DevExpress form base class that gives every derived form window persistence through
    /// FormUiSettings without extra code.
    /// </summary>
    public class BrireDexXtraForm : DevExpress.XtraEditors.XtraForm
    {
        public BrireDexXtraForm() : base()
        {
            m_uiSettings = new FormUiSettings(this);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Skipping this in design mode keeps the designer from loading settings into the form
            // it is editing.
            if (!DesignMode)
            {
                m_uiSettings.LoadWindow();
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Save runs after the base handlers, whether or not one of them set e.Cancel.
            base.OnClosing(e);
            if (!DesignMode)
            {
                m_uiSettings.Save();
            }
        }

        private FormUiSettings m_uiSettings = null;
    }
}
