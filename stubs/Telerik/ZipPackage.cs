// Stand-in for Telerik's ZipPackage (Telerik.Web.Zip): the members that 003's AllDownload page calls,
// writing a zip archive with System.IO.Compression.
using System;
using System.IO;
using System.IO.Compression;

namespace Telerik.Web.Zip
{
    public class ZipPackage
    {
        private readonly Stream m_stream;
        private ZipArchive m_archive;

        private ZipPackage(Stream stream)
        {
            m_stream = stream;
            m_archive = new ZipArchive(stream, ZipArchiveMode.Create, true);
        }

        /// <summary>Starts a new zip archive written to the stream.</summary>
        public static ZipPackage Create(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");
            return new ZipPackage(stream);
        }

        /// <summary>Adds the rest of the stream, from its current position, as an entry named fileName.</summary>
        public void AddStream(Stream stream, string fileName)
        {
            if (m_archive == null) throw new InvalidOperationException("The package is closed.");
            ZipArchiveEntry entry = m_archive.CreateEntry(fileName, CompressionLevel.Optimal);
            using (Stream target = entry.Open())
                stream.CopyTo(target);
        }

        /// <summary>Writes the archive's directory; closeStream also closes the stream the package writes to.</summary>
        public void Close(bool closeStream)
        {
            if (m_archive != null)
            {
                m_archive.Dispose();
                m_archive = null;
            }
            if (closeStream) m_stream.Close();
        }
    }
}
