using System.Media;

namespace ZallaDor.Framework.Common.Utility
{
    /// <summary>
    /// Systémové zvuky (MessageBeep).
    /// </summary>
    public enum MessageBeepType
    {
        /// <summary>
        /// Zvuk upozornění (MB_ICONEXCLAMATION).
        /// </summary>
        WarningSound = 0x30,

        /// <summary>
        /// Zvuk informace (MB_ICONASTERISK).
        /// </summary>
        Asterisk = 0x40,
    }

    /// <summary>
    /// Přehrání systémového zvuku.
    /// </summary>
    public static class MessageBeep
    {
        /// <summary>
        /// Přehraje systémový zvuk daného typu.
        /// </summary>
        public static void Beep(MessageBeepType type)
        {
            if (type == MessageBeepType.Asterisk)
            {
                SystemSounds.Asterisk.Play();
            }
            else
            {
                SystemSounds.Exclamation.Play();
            }
        }
    }
}
