namespace ZallaDor.Framework.Design.Images
{
    using System.Drawing;

    /// <summary>
    /// Images for message boxes, one per kind of message. A class implementing this and
    /// ICommonImages with one public Warning property serves the same image to both.
    /// </summary>
    public interface IMessageBoxImages
    {
        /// <summary>
        /// Onay-Tamam.
        /// </summary>
        Image Okay { get; }

        /// <summary>
        /// Bilgi.
        /// </summary>
        Image Information { get; }

        /// <summary>
        /// Soru.
        /// </summary>
        Image Question { get; }

        /// <summary>
        /// Uyarı.
        /// </summary>
        Image Warning { get; }

        /// <summary>
        /// Hata.
        /// </summary>
        Image Error { get; }

        /// <summary>
        /// Kritik hata. Uygulamanın çökmeye meyilli olduğunu belli eden uyarılar için kullanılır (Mevcut kaydedilmemiş verinin hiçbir şekilde mevcut verilen ile birleştirilemiyor olması gibi.)
        /// </summary>
        Image FatalError { get; }
    }
}
