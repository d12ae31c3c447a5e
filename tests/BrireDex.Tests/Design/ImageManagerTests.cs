/*
 * Checks that every image set ImageManager exposes returns, for each property of its interface, a
 * non-null image whose pixel size matches the size paired with that set.
 */
using System.Drawing;
using ZallaDor.Framework.Design.Images;
using Xunit;

namespace BrireDex.Tests.Design
{
    public class ImageManagerTests
    {
        [Fact]
        public void EverySetReturnsImagesOfItsSize()
        {
            var sets = new (object Set, int Size)[]
            {
                (ImageManager.Normal16, 16), (ImageManager.Normal24, 24), (ImageManager.Normal32, 32),
                (ImageManager.Disabled16, 16), (ImageManager.Disabled24, 24), (ImageManager.Disabled32, 32),
                (ImageManager.Hot16, 16), (ImageManager.Hot24, 24), (ImageManager.Hot32, 32),
                (ImageManager.MessageBox64, 64), (ImageManager.MessageBox72, 72),
            };
            foreach (var (set, size) in sets)
            {
                // Any set that is not ICommonImages is read through IMessageBoxImages, so only the
                // properties declared on that interface are checked.
                var contract = set is ICommonImages ? typeof(ICommonImages) : typeof(IMessageBoxImages);
                foreach (var property in contract.GetProperties())
                {
                    var image = (Image)property.GetValue(set);
                    Assert.True(image != null, set.GetType().Name + "." + property.Name);
                    Assert.Equal(new Size(size, size), image.Size);
                }
            }
        }
    }
}
