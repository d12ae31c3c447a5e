/*
 * Implements ICommonImages for one icon set by making the five action images aliases of icon-named
 * images and leaving every icon-named image abstract. A subclass supplies only the icons, and each
 * alias forwards to that subclass's override at read time.
 */
namespace ZallaDor.Framework.Design.Images.IconShock
{
    using System.Drawing;

    public abstract class RealVistaIconsMappings : ICommonImages
    {
        /// <summary>
        /// Nothing is cached here: every read of Ok calls the CheckMark override again, so both
        /// return the same result.
        /// </summary>
        public Image Ok => this.CheckMark;

        public Image Cancel => this.Cross;

        public Image NewFile => this.Document;

        public Image OpenFile => this.File;

        public Image SaveFile => this.Diskette;

        public abstract Image Add { get; }

        public abstract Image CheckMark { get; }

        public abstract Image Close { get; }

        public abstract Image Cross { get; }

        public abstract Image Delete { get; }

        public abstract Image Diskette { get; }

        public abstract Image Document { get; }

        public abstract Image Door { get; }

        public abstract Image Edit { get; }

        public abstract Image File { get; }

        public abstract Image Folder { get; }

        public abstract Image Gear { get; }

        public abstract Image Help { get; }

        public abstract Image Home { get; }

        public abstract Image Info { get; }

        public abstract Image Printer { get; }

        public abstract Image Process { get; }

        public abstract Image Refresh { get; }

        public abstract Image Reload { get; }

        public abstract Image Warning { get; }

        public abstract Image World { get; }

        public abstract Image WorldUpload { get; }

        public abstract Image Clipboard { get; }

        public abstract Image Cut { get; }

        public abstract Image Copy { get; }

        public abstract Image Paste { get; }

        public abstract Image CheckProcessState { get; }

        public abstract Image Finish { get; }

        /// <summary>
        /// Skin is not an ICommonImages member, so callers holding only the interface cannot reach
        /// it.
        /// </summary>
        public abstract Image Skin { get; }
    }
}
