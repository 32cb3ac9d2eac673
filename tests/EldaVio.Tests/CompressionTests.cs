/*
 * Checks the compression helpers against a repetitive text. GZip must shrink the text and restore
 * it exactly, and non-gzip input must give an empty array. Zip must store entries by name, with or
 * without a password. Entries written with a password are opened through SharpZipLib directly,
 * because UnZip has no password to give.
 */
using System.IO;
using System.Linq;
using System.Text;
using RenmeFen.Compression;
using Xunit;
using Zip = RenmeFen.Compression.Compression;

namespace EldaVio.Tests
{
    public class CompressionTests
    {
        /// <summary>
        /// 200 copies of a 19-character ASCII phrase make 3800 bytes, repetitive enough that
        /// compression must shrink them.
        /// </summary>
        private static readonly byte[] Text = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("Presenze al corso; ", 200)));

        [Fact]
        public void GZip_RoundTripsAndShrinks()
        {
            byte[] packed = Zip.GZip(Text, Zip.CompressionLevel.BestCompression);
            Assert.True(packed.Length < Text.Length);
            Assert.Equal(Text, Zip.GUnZip(packed));
        }

        [Fact]
        public void GUnZip_OfDataThatIsNotGZip_IsEmpty()
        {
            // Input without a gzip header must yield an empty array rather than an exception.
            Assert.Empty(Zip.GUnZip(Encoding.UTF8.GetBytes("non compresso")));
        }

        [Fact]
        public void Zip_WithoutPassword_UnZipsToTheSameFile()
        {
            Zip.File file = Assert.Single(Zip.UnZip(Zip.Zip("elenco.txt", Text, Zip.CompressionLevel.Default, "")));
            Assert.Equal("elenco.txt", file.Filename);
            Assert.Equal(Text, file.Data);
        }

        [Fact]
        public void Zip_WithPassword_IsEncrypted_AndOpensWithThatPassword()
        {
            byte[] packed = Zip.Zip("elenco.txt", Text, Zip.CompressionLevel.Default, "segreta");
            // Without the password UnZip must fail with some exception. SharpZipLib, given the
            // password, then confirms that the entry is encrypted and that its bytes are intact.
            Assert.ThrowsAny<System.Exception>(() => Zip.UnZip(packed));
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(new MemoryStream(packed)) { Password = "segreta" })
            {
                var entry = zip.GetEntry("elenco.txt");
                Assert.True(entry.IsCrypted);
                var read = new MemoryStream();
                zip.GetInputStream(entry).CopyTo(read);
                Assert.Equal(Text, read.ToArray());
            }
        }

        [Fact]
        public void Zip_OfSeveralFiles_KeepsEachOne_AndNamesAPathByItsLastPart()
        {
            byte[] packed = Zip.Zip(new[] { new Zip.File("a.txt", Text), new Zip.File("b.txt", new byte[] { 1, 2, 3 }) }, Zip.CompressionLevel.BestSpeed);
            Zip.File[] files = Zip.UnZip(packed);
            Assert.Equal(new[] { "a.txt", "b.txt" }, files.Select(f => f.Filename));
            Assert.Equal(new byte[] { 1, 2, 3 }, files[1].Data);

            // The folder part of the name is dropped, so "cartella\c.txt" is stored as "c.txt".
            Zip.File single = Assert.Single(Zip.UnZip(Zip.Zip(new Zip.File(@"cartella\c.txt", Text), Zip.CompressionLevel.Default, "")));
            Assert.Equal("c.txt", single.Filename);
        }

        [Fact]
        public void Zip_FromFileToFile_WritesAZipFile()
        {
            string from = Path.GetTempFileName(), to = Path.GetTempFileName();
            File.WriteAllBytes(from, Text);
            string error = null;
            Assert.True(Zip.Zip(from, to, ref error));
            Zip.File file = Assert.Single(Zip.UnZip(File.ReadAllBytes(to)));
            // The file-to-file overload names its entry VideoCatalogoDF.mdb, not after the temp
            // file it read.
            Assert.Equal("VideoCatalogoDF.mdb", file.Filename);
            Assert.Equal(Text, file.Data);
        }
    }
}
