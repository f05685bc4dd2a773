/*
 * Checks the launcher's helpers without a network: PacketBuilder byte encodings, a Configuration
 * round trip through a file, and the ExtractToDirectory extension on ZipArchive with its progress
 * reports, overwrite rule and refusal of paths outside the destination. Archives are built in
 * memory by Zip and read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Colony2Launcher;
using Xunit;

namespace Colony2Launcher.Tests
{
    public class RulesTests
    {
        [Fact]
        public void PacketBuilderWritesUintsIntsAndLengthPrefixes()
        {
            Assert.Equal(new byte[] { 127 }, new PacketBuilder().appendUint(127).Build());
            // Values of 128 and up take four big-endian bytes with the top bit set: 1234 is
            // 0x04D2, written 0x80 0x00 0x04 0xD2.
            Assert.Equal(new byte[] { 0x80, 0, 0, 0x80 }, new PacketBuilder().appendUint(128).Build());
            Assert.Equal(new byte[] { 0x80, 0, 4, 0xD2 }, new PacketBuilder().appendUint(1234).Build());
            // appendBytesValue puts the length before the bytes, in the same four-byte form
            // appendInt uses.
            Assert.Equal(new byte[] { 0, 0, 0, 9 }, new PacketBuilder().appendInt(9).Build());
            Assert.Equal(new byte[] { 0, 0, 0, 2, 7, 8 }, new PacketBuilder().appendBytesValue(new byte[] { 7, 8 }).Build());
        }

        [Fact]
        public void ConfigurationSurvivesSerializeThenDeserialize()
        {
            string file = Path.GetTempFileName();
            Configuration.Serialize(file, new Configuration { LoginServerIP = "127.0.0.2", LoginServerPort = 9, PatchServerIP = "127.0.0.3", PatchServerPort = 10, GameServerIP = "127.0.0.4" });
            Configuration read = Configuration.Deserialize(file);
            File.Delete(file);

            // The version server fields were never set, so they come back as an empty string and
            // 0.
            Assert.Equal(new object[] { "127.0.0.2", 9, "", 0, "127.0.0.3", 10, "127.0.0.4" },
                new object[] { read.LoginServerIP, read.LoginServerPort, read.VersionServerIP, read.VersionServerPort, read.PatchServerIP, read.PatchServerPort, read.GameServerIP });
        }

        /// <summary>
        /// Keeps every progress report in arrival order so the whole sequence can be compared.
        /// </summary>
        private class Reports : List<ZipProgress>, IProgress<ZipProgress>
        {
            public void Report(ZipProgress value) { Add(value); }
        }

        private static ZipArchive Zip(params string[] entries)
        {
            MemoryStream stream = new MemoryStream();
            // The stream stays open after writing so a second archive can read it; names ending in
            // a slash are folder entries and get no text.
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
                foreach (string entry in entries)
                    using (StreamWriter writer = new StreamWriter(archive.CreateEntry(entry).Open()))
                        writer.Write(entry.EndsWith("/") ? "" : "text of " + entry);
            return new ZipArchive(stream);
        }

        [Fact]
        public void ExtractToDirectoryWritesFilesAndFoldersReportingEachEntry()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Reports reports = new Reports();
            Zip("a.txt", "dir/", "dir/b.txt").ExtractToDirectory(folder, reports, true);

            Assert.Equal("text of dir/b.txt", File.ReadAllText(Path.Combine(folder, "dir", "b.txt")));
            Assert.Equal("text of a.txt", File.ReadAllText(Path.Combine(folder, "a.txt")));
            // Each report gives the running count, the total entry count and the entry name,
            // folder entries included.
            Assert.Equal(new[] { "1/3 a.txt", "2/3 dir/", "3/3 dir/b.txt" }, reports.Select(r => r.Processed + "/" + r.Total + " " + r.CurrentItem));

            // a file whose folder has no entry of its own, and an existing file kept when overwrite is false
            Zip("new/c.txt").ExtractToDirectory(folder, reports, true);
            Assert.Equal("text of new/c.txt", File.ReadAllText(Path.Combine(folder, "new", "c.txt")));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "kept");
            // With overwrite off, an existing file makes extraction throw IOException and keeps
            // its text.
            Assert.Throws<IOException>(() => Zip("a.txt").ExtractToDirectory(folder, reports, false));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(folder, "a.txt")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ExtractToDirectoryRefusesAnEntryOutsideTheDestination()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The destination does not exist yet; an entry resolving above it throws IOException
            // and writes nothing.
            Assert.Throws<IOException>(() => Zip("../outside.txt").ExtractToDirectory(folder, new Reports(), true));
            Assert.False(File.Exists(Path.Combine(folder, "..", "outside.txt")));
        }
    }
}
