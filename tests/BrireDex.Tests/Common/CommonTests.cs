/*
 * Checks three helpers of the common library. The string Encrypt/Decrypt extensions round-trip a
 * Czech password only under the key that made it. The EnumName attribute texts fall back from
 * title to name to the member's own name. LicenseConfig reads as having no key pairs when its
 * licence file is absent.
 */
using System.IO;
using System.Security.Cryptography;
using Xunit;
using ZallaDor.eSojka.Common;
using ZallaDor.Framework.Common;
using ZallaDor.Framework.Common.Extensions;

namespace BrireDex.Tests.Common
{
    public class CommonTests
    {
        /// <summary>
        /// The three members cover the attribute cases: a name and a title, a name alone, and no
        /// attribute at all.
        /// </summary>
        private enum Sample
        {
            [EnumName("ČSSZ", "Česká správa sociálního zabezpečení")]
            WithTitle,

            [EnumName("Neznámý stav")]
            NameOnly,

            Plain,
        }

        [Fact]
        public void EncryptedPasswordDecryptsWithItsKeyOnly()
        {
            string encrypted = "Heslo ěščř 123".Encrypt("klíč");

            Assert.NotEqual("Heslo ěščř 123", encrypted);
            Assert.Equal("Heslo ěščř 123", encrypted.Decrypt("klíč"));

            // A wrong key may either throw or yield some other text; both pass, and only getting
            // the original text back fails.
            string wrong;
            try
            {
                wrong = encrypted.Decrypt("jiný klíč");
            }
            catch (CryptographicException)
            {
                wrong = null;
            }
            Assert.NotEqual("Heslo ěščř 123", wrong);
        }

        [Fact]
        public void EnumNameTextsFallBackToNameAndMember()
        {
            Assert.Equal("ČSSZ", Sample.WithTitle.GetEnumName());
            Assert.Equal("Česká správa sociálního zabezpečení", Sample.WithTitle.GetEnumTitle());
            Assert.Equal("Česká správa sociálního zabezpečení", Sample.WithTitle.GetEnumDescription());

            Assert.Equal("Neznámý stav", Sample.NameOnly.GetEnumTitle());
            Assert.Equal("Plain", Sample.Plain.GetEnumName());
            Assert.Equal("Plain", Sample.Plain.GetEnumTitle());
        }

        [Fact]
        public void LicenseConfigWithoutLicenceFileHasNoKeyPairs()
        {
            // The random directory is never created, so the licence file cannot exist.
            var config = new LicenseConfig(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "licence.xml"));

            Assert.Empty(config.KeyPairs);
        }
    }
}
