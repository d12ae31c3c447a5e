/*
 * Declares the set of images a UI can request by purpose, covering dialog buttons, file and
 * clipboard actions, status marks and general icons, each as a get-only Image.
 */
namespace ZallaDor.Framework.Design.Images
{
    using System.Drawing;

    public interface ICommonImages
    {
        /// <summary>
        /// The five action members from Ok to SaveFile may share images with icon members;
        /// RealVistaIconsMappings maps them to CheckMark, Cross, Document, File and Diskette.
        /// </summary>
        Image Ok { get; }

        Image Cancel { get; }

        Image NewFile { get; }

        Image OpenFile { get; }

        Image SaveFile { get; }

        Image Add { get; }

        Image CheckMark { get; }

        Image Close { get; }

        Image Cross { get; }

        Image Delete { get; }

        Image Document { get; }

        Image Diskette { get; }

        Image Door { get; }

        Image Edit { get; }

        Image File { get; }

        Image Folder { get; }

        Image Gear { get; }

        Image Help { get; }

        Image Home { get; }

        Image Info { get; }

        Image Printer { get; }

        Image Process { get; }

        Image Refresh { get; }

        Image Reload { get; }

        Image Warning { get; }

        Image World { get; }

        Image WorldUpload { get; }

        Image Finish { get; }

        Image CheckProcessState { get; }

        Image Clipboard { get; }

        Image Cut { get; }

        Image Copy { get; }

        Image Paste { get; }
    }
}
