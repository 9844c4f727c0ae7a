/*
 * Create or Open wraps a FileStream, and the ZipArchive over it is built only on first use, so
 * EncodeUTF8 must be set before the first AddStream, AddFile or ReadCentralDir. Entries from
 * ReadCentralDir carry their archive entry, which ExtractFile writes out. Close must come last,
 * because it finishes the zip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Lv
{
    /// <summary>
    /// Reads and writes zip files (over System.IO.Compression). Comments are not stored.
    /// </summary>
    public class ZipStorer
    {
        /// <summary>
        /// The values are the zip format's method numbers; AddStream treats Store as no compression
        /// and any other value as optimal Deflate.
        /// </summary>
        public enum Compression : ushort
        {
            Store = 0,
            Deflate = 8
        }

        public class ZipFileEntry
        {
            public string FilenameInZip;
            internal ZipArchiveEntry Entry;
        }

        /// <summary>
        /// Whether entry names are written in UTF-8 rather than the system's code page; read when
        /// the first entry is added.
        /// </summary>
        public bool EncodeUTF8;

        private readonly FileStream stream;
        private readonly ZipArchiveMode mode;
        /// <summary>
        /// Null until the Archive property is first read.
        /// </summary>
        private ZipArchive archive;

        private ZipStorer(FileStream stream, ZipArchiveMode mode)
        {
            this.stream = stream;
            this.mode = mode;
        }

        private ZipArchive Archive
        {
            get
            {
                if (archive == null)
                {
                    archive = new ZipArchive(stream, mode, false, EncodeUTF8 ? Encoding.UTF8 : Encoding.Default);
                }
                return archive;
            }
        }

        public static ZipStorer Create(string filename, string comment)
        {
            return new ZipStorer(new FileStream(filename, FileMode.Create, FileAccess.ReadWrite), ZipArchiveMode.Create);
        }

        public static ZipStorer Open(string filename, FileAccess access)
        {
            // Any access other than Read opens the archive in Update mode.
            return new ZipStorer(new FileStream(filename, FileMode.Open, access), access == FileAccess.Read ? ZipArchiveMode.Read : ZipArchiveMode.Update);
        }

        public void AddStream(Compression method, string filenameInZip, Stream source, DateTime modTime, string comment)
        {
            ZipArchiveEntry entry = Archive.CreateEntry(filenameInZip, method == Compression.Store ? CompressionLevel.NoCompression : CompressionLevel.Optimal);
            entry.LastWriteTime = modTime;
            using (Stream target = entry.Open())
            {
                // Copies from the source's current position to its end.
                source.CopyTo(target);
            }
        }

        public void AddFile(Compression method, string pathname, string filenameInZip, string comment)
        {
            using (FileStream source = File.OpenRead(pathname))
            {
                // The entry takes the file's last write time.
                AddStream(method, filenameInZip, source, File.GetLastWriteTime(pathname), comment);
            }
        }

        public List<ZipFileEntry> ReadCentralDir()
        {
            List<ZipFileEntry> entries = new List<ZipFileEntry>();
            foreach (ZipArchiveEntry entry in Archive.Entries)
            {
                entries.Add(new ZipFileEntry { FilenameInZip = entry.FullName, Entry = entry });
            }
            return entries;
        }

        /// <summary>
        /// Writes the entry to the file, making its folder when needed.
        /// </summary>
        public bool ExtractFile(ZipFileEntry entry, string filename)
        {
            // GetFullPath makes a bare file name resolve to the current folder; otherwise
            // GetDirectoryName would give an empty string, which CreateDirectory rejects.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
            // Overwrites an existing file. Failures throw, so the method only returns true.
            entry.Entry.ExtractToFile(filename, true);
            return true;
        }

        public void Close()
        {
            if (archive != null)
            {
                // Disposing the archive writes the central directory of a created or updated zip
                // while the stream is still open. Because leaveOpen is false, it also closes the
                // stream.
                archive.Dispose();
            }
            stream.Dispose();
        }
    }
}
