/*
 * Extracts each entry of a ZipArchive beneath a destination folder, reporting a ZipProgress before
 * writing each entry. It throws an IOException as soon as an entry's resolved path falls outside
 * that folder, and entries handled before that one stay on disk.
 */
namespace Colony2Launcher
{
using System;
using System.IO;
using System.IO.Compression;

    public class ZipProgress
    {
        public ZipProgress(int total, int processed, string currentItem)
        {
            Total = total;
            Processed = processed;
            CurrentItem = currentItem;
        }

        public int Total { get; private set; }
        public int Processed { get; private set; }
        public string CurrentItem { get; private set; }
    }

    public static class ZipArchiveExtensions
    {
        public static void ExtractToDirectory(this ZipArchive archive, string destinationDirectoryName, IProgress<ZipProgress> progress, bool overwrite)
        {
            int total = archive.Entries.Count, current = 0;

            string baseDirectory = Path.GetFullPath(destinationDirectoryName.Length == 0 ? "." : destinationDirectoryName);
            // The trailing separator makes the prefix check match whole folder names only, so a
            // base of out would not accept a path under outside.
            if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                baseDirectory += Path.DirectorySeparatorChar;

            foreach(ZipArchiveEntry entry in archive.Entries)
            {
                current++;

                string path = Path.GetFullPath(Path.Combine(baseDirectory, entry.FullName));

                if (!path.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("Archive entry '" + entry.FullName + "' resolves outside the destination directory.");

                var progressReport = new ZipProgress(archive.Entries.Count, current, entry.FullName);
                progress.Report(progressReport);

                // An empty Name marks a folder entry, so only the folder is created.
                if(entry.Name == "")
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    continue;
                }

                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // With overwrite false, ExtractToFile throws if the file already exists.
                entry.ExtractToFile(path, overwrite);
            }
        }
    }
}
