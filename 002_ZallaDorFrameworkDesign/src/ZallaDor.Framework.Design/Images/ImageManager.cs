/*
 * Gives callers static access to image sets grouped by state (normal, disabled, hot) and size,
 * plus message-box sets. Every property forwards to one shared icon-set object that is created
 * once during type initialization, so all callers get the same underlying sets.
 */
namespace ZallaDor.Framework.Design.Images
{
    public static class ImageManager
    {
        /// <summary>
        /// Each property reads from the shared object on every access; nothing is cached in this
        /// class.
        /// </summary>
        public static ICommonImages Normal16 => m_realVistaIcons.Normal16;

        public static ICommonImages Normal24 => m_realVistaIcons.Normal24;

        public static ICommonImages Normal32 => m_realVistaIcons.Normal32;

        public static ICommonImages Disabled16 => m_realVistaIcons.Disabled16;

        public static ICommonImages Disabled24 => m_realVistaIcons.Disabled24;

        public static ICommonImages Disabled32 => m_realVistaIcons.Disabled32;

        public static ICommonImages Hot16 => m_realVistaIcons.Hot16;

        public static ICommonImages Hot24 => m_realVistaIcons.Hot24;

        public static ICommonImages Hot32 => m_realVistaIcons.Hot32;

        /// <summary>
        /// Message-box sets use a separate interface and their own sizes, distinct from the common
        /// sets above.
        /// </summary>
        public static IMessageBoxImages MessageBox64 => m_realVistaIcons.MessageBox64;

        public static IMessageBoxImages MessageBox72 => m_realVistaIcons.MessageBox72;

        // ReSharper disable once InconsistentNaming
        private static readonly IconShock.RealVistaIcons m_realVistaIcons = new IconShock.RealVistaIcons();
    }
}
