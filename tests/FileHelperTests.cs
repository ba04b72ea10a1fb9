/*
 * Tests the file helpers on real files in the temp folder. StorageFiles must empty a file, append
 * chunks, and compress to and from gzip. Both Converts classes must serialize an object array and
 * restore it. Paths use fixed names, so each run overwrites the previous run's files.
 */
using System;
using System.IO;
using System.Linq;
using Obtatix;
using Xunit;

namespace Tests
{
    public class FileHelperTests
    {
        static string Temp(string name)
        {
            return Path.Combine(Path.GetTempPath(), "file-helper-" + name);
        }

        [Fact]
        public void PripareFileEmptiesAndSavePitchFileAppends()
        {
            var storage = new StorageFiles();
            string path = Temp("pitch.bin");
            File.WriteAllBytes(path, new byte[] { 9, 9, 9 });
            // PripareFile returns true and empties the existing file, so the three bytes written
            // before must be gone.
            Assert.True(storage.PripareFile(path));
            Assert.Empty(File.ReadAllBytes(path));
            Assert.True(storage.SavePitchFile(path, new byte[] { 1, 2 }));
            Assert.True(storage.SavePitchFile(path, new byte[] { 3 }));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
            // A folder that does not exist makes the append return false without throwing.
            Assert.False(storage.SavePitchFile(Path.Combine(Temp("missing"), "x.bin"), new byte[] { 1 }));
        }

        [Fact]
        public void CompressedFileIsGzipAndDecompressesToTheOriginal()
        {
            var storage = new StorageFiles();
            // The repeating 0 to 12 pattern compresses well, so the smaller-size check is
            // dependable.
            byte[] original = Enumerable.Range(0, 5000).Select(i => (byte)(i % 13)).ToArray();
            File.WriteAllBytes(Temp("original.bin"), original);
            Assert.True(storage.CompressFileToZip(Temp("original.bin"), Temp("packed.gz")));
            byte[] packed = File.ReadAllBytes(Temp("packed.gz"));
            // 0x1F 0x8B are the first two bytes of every gzip stream.
            Assert.Equal(new byte[] { 0x1F, 0x8B }, packed.Take(2).ToArray());
            Assert.True(packed.Length < original.Length);
            Assert.True(storage.DecompressZipToFile(Temp("packed.gz"), Temp("unpacked.bin")));
            Assert.Equal(original, File.ReadAllBytes(Temp("unpacked.bin")));
            // The uncompressed file is not gzip, so decompressing it returns false.
            Assert.False(storage.DecompressZipToFile(Temp("original.bin"), Temp("bad.bin")));
        }

        [Fact]
        public void SerializeAndCompressRoundTripsInBothParts()
        {
            object[] content = { "текст", 42, new[] { 1.5, 2.5 } };
            // The 3 passed here matches the three elements of content; both Converts classes must
            // give back equal values.
            object[] back = new Converts().DeserializeAndDeCompress(new Converts().SerializeAndCompress(content), 3);
            Assert.Equal(content, back);
            back = new BelroRix.Converts().DeserializeAndDeCompress(new BelroRix.Converts().SerializeAndCompress(content), 3);
            Assert.Equal(content, back);
        }
    }
}
