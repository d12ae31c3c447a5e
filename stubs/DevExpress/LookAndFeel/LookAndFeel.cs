// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms suite). Skins do not exist here: the
// look-and-feel settings are kept and the controls keep the System.Windows.Forms look.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        /// <summary>
        /// Ignored here, while DevExpress applies the named skin.
        /// </summary>
        public string SkinName { get; set; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}
