/*
 * Declares what a splash screen offers: modal or modeless showing, hiding, setting and toggling a
 * message, topmost control and a switch between splash and about-box modes. Implementations also
 * expose their concrete form through GetForm and must be disposable.
 */
using System;
using System.Windows.Forms;

namespace ZallaDor.Framework.Win.Forms
{
    /// <summary>
    /// Splash Screen behaviour with inheriting IDisposable interface
    /// </summary>
    public interface ISplashScreen : IDisposable
    {
        void ShowDialog(Control parent = null);

        void Show();

        void Hide();

        void Update();

        void DisplayMessage(string message);

        void ShowMessage();

        void HideMessage();

        bool TopMost { get; set; }

        void SetMode(SplashScreenMode mode);

        FormSplashScreen GetForm();
    }

    public enum SplashScreenMode
    {
        SplashScreen,
        AboutBox,
    }
}
