/*
 * Checks the zip wrapper: building archives in memory, reopening them from a file, a stream or
 * bytes, and reading and removing entries. Also checked are extraction to a folder, refusal of
 * entries that point outside that folder, and ExtractFirstFile, which streams only the first
 * entry. One test writes the local headers by hand to check a stored entry whose sizes sit only in
 * a trailing data descriptor, both from a full stream and from one that returns at most 3 bytes
 * per read.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Jalmevo.Zip;
using Xunit;

namespace Welterix.Tests
{
    public class ZipTests
    {
        [Fact]
        public void CreatesSavesReopensAndExtractsArchive()
        {
            byte[] bytes;
            using (var zip = ZipWrapper.F.Create())
            {
                // The three AddFile overloads take text, bytes and a stream.
                zip.AddFile("отчёт.txt", "Привет");
                zip.AddFile("data.bin", new byte[] { 1, 2, 3 });
                zip.AddFile("stream.txt", new MemoryStream(Encoding.ASCII.GetBytes("stream")));
                bytes = zip.SaveToBytes();
            }
            Assert.True(ZipWrapper.F.IsZipFile(bytes));
            Assert.False(ZipWrapper.F.IsZipFile(Encoding.ASCII.GetBytes("not a zip")));

            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, bytes);
            // The file is reopened with code page 866 for entry names, while the stream and bytes
            // overloads use their default.
            using (var fromFile = ZipWrapper.F.Create(file, Encoding.GetEncoding(866)))
            using (var fromStream = ZipWrapper.F.Create(new MemoryStream(bytes)))
            using (var zip = ZipWrapper.F.Create(bytes))
            {
                Assert.Equal(3, fromFile.Count);
                Assert.Equal(3, fromStream.GetEntryFileNames().Count);
                Assert.True(zip.ContainsItem("отчёт.txt"));
                // A leading U+FEFF is stripped in case the text overload stored a byte order mark.
                Assert.Equal("Привет", Encoding.UTF8.GetString(zip["отчёт.txt"].ExtractToBytes()).TrimStart('\uFEFF'));
                Assert.Equal(new byte[] { 1, 2, 3 }, zip.Single(i => i.FileName == "data.bin").ExtractToBytes());
                zip.RemoveFile("data.bin");
                // Removal changes the open archive only, leaving 2 entries.
                Assert.Equal(2, zip.Count);

                var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                zip.ExtractTo(dir);
                Assert.Equal("stream", File.ReadAllText(Path.Combine(dir, "stream.txt")));
            }
        }

        [Fact]
        public void ExtractToRefusesEntryOutsideFolder()
        {
            using (var zip = ZipWrapper.F.Create())
            {
                // A name with ".." would resolve outside the target folder, so ExtractTo must
                // throw instead of writing there.
                zip.AddFile("../evil.txt", "x");
                using (var reopened = ZipWrapper.F.Create(zip.SaveToBytes()))
                {
                    Assert.Throws<InvalidOperationException>(() => reopened.ExtractTo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())));
                }
            }
        }

        [Fact]
        public void ExtractFirstFileInflatesDeflatedEntry()
        {
            // 2000 copies of an 11-character phrase, 22000 characters in all, are repetitive
            // enough to be stored deflated.
            var text = string.Concat(Enumerable.Repeat("first file ", 2000));
            byte[] bytes;
            using (var zip = ZipWrapper.F.Create())
            {
                zip.AddFile("a.txt", Encoding.ASCII.GetBytes(text));
                zip.AddFile("b.txt", "second");
                bytes = zip.SaveToBytes();
            }
            // Only the first entry comes out, so "second" from b.txt must not appear.
            using (var reader = new StreamReader(ZipWrapper.F.ExtractFirstFile(new MemoryStream(bytes))))
            {
                Assert.Equal(text, reader.ReadToEnd());
            }
        }

        [Fact]
        public void ExtractFirstFileStopsAtDataDescriptorOfStoredEntry()
        {
            // 10000 bytes, enough to span many 3-byte reads below.
            var data = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("0123456789", 1000)));
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // local header: stored, sizes in a trailing data descriptor (flag bit 3)
            w.Write(0x04034b50); w.Write((short)20); w.Write((short)8); w.Write((short)0);
            // The four ints are time and date together, CRC, compressed size and uncompressed
            // size, all zero, so the length cannot be learned from the header.
            w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            w.Write((short)5); w.Write((short)0); w.Write(Encoding.ASCII.GetBytes("a.txt"));
            w.Write(data);
            // The descriptor gives the real length of 10000 twice; the CRC is left zero.
            w.Write(0x08074b50); w.Write(0); w.Write(data.Length); w.Write(data.Length);
            // the next local header follows
            w.Write(0x04034b50); w.Write(new byte[26]);
            w.Flush();
            ms.Position = 0;

            var result = new MemoryStream();
            ZipWrapper.F.ExtractFirstFile(ms).CopyTo(result);
            // The output must end exactly at the descriptor, without its bytes or the next header.
            Assert.Equal(data, result.ToArray());

            var trickled = new MemoryStream();
            // With at most 3 bytes per read, the descriptor signature can be split across reads
            // and must still be found.
            ZipWrapper.F.ExtractFirstFile(new TrickleStream(ms.ToArray())).CopyTo(trickled);
            Assert.Equal(data, trickled.ToArray());
        }

        // A stream that, like a network stream, hands out fewer bytes than asked.
        private class TrickleStream : MemoryStream
        {
            public TrickleStream(byte[] bytes) : base(bytes) { }
            /// <summary>
            /// Caps every read at 3 bytes however many were asked for.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) { return base.Read(buffer, offset, Math.Min(count, 3)); }
        }
    }
}
