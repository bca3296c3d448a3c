/*
 * Masks data on read and unmasks it on write around one underlying stream, and the OpenMode given
 * at construction decides which of Read or Write does anything. With encryption on, the first Read
 * puts the 8-byte header in front of the data, and every returned byte, header included, is XORed
 * with 0x5A. The first Write XORs its leading 8 bytes and compares them with the header. On a
 * match it drops those bytes and XORs the rest of that chunk and of every later chunk before
 * writing. So an encrypting reader's output, fed chunk by chunk to a writer, reproduces the
 * original bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace landevo.net.storage
{
    public class CryptedFileStream
    {
        #region -= variables =-
        /// <summary>
        /// Compared and prepended as raw bytes; its length, 8, sets how much of the first read or
        /// write chunk it takes up.
        /// </summary>
        private byte[] header = new byte[]{0x01,0x23,0x45,0x67,0x89,0xAB,0xCD,0xEF};
        /// <summary>
        /// Set only by the first Write: true when that chunk began with the masked header, and it
        /// then stays true for every later chunk.
        /// </summary>
        private bool bDecrypt = false;
        /// <summary>
        /// Shared by Read and Write to mean the first chunk has been handled: Read uses it to
        /// prepend the header once, and Write uses it to test for the header once.
        /// </summary>
        private bool bHeaderRead = false;
        private Stream local_file;
        private OpenMode current_mode;
        private bool m_bEncryptData = false;
        #endregion
        #region -= Properties =-
        public byte[] Header
        {
            get
            {
                return header;
            }
        }
        #endregion
        #region -= Constructors =-
        /// <summary>
        /// Read mode opens an existing file and lets other handles read and write it; write mode
        /// creates or truncates the file and locks it. Open failures propagate.
        /// </summary>
        public CryptedFileStream(string strFile, OpenMode mode, bool bEncryptData)
        {
            try
            {
                if (mode == OpenMode.Read)
                    local_file = new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                else
                    local_file = new FileStream(strFile, FileMode.Create, FileAccess.Write, FileShare.None);
                current_mode = mode;
                bHeaderRead = false;
                bDecrypt = false;
                m_bEncryptData = bEncryptData;
            }
            finally
            {

            }
        }
        /// <summary>
        /// Uses the given stream as is, and Close later closes it too.
        /// </summary>
        public CryptedFileStream(Stream strFile, OpenMode mode, bool bEncryptData)
        {
            try
            {
                local_file = strFile;
                current_mode = mode;
                bHeaderRead = false;
                bDecrypt = false;
                m_bEncryptData = bEncryptData;
            }
            finally
            {

            }
        }
        #endregion
        #region -= Methods =-
        public void Close()
        {
            if (local_file != null)
                local_file.Close();
        }
        #endregion
        #region -= Properties =-
        /// <summary>
        /// Returns -1 when no stream is held, otherwise the underlying stream's length, which
        /// leaves out the prepended header.
        /// </summary>
        public long Length
        {
            get
            {
                if (local_file == null)
                    return -1;
                else
                    return local_file.Length;
            }
        }
        #endregion
        #region -= Methods =-
        /// <summary>
        /// Returns null when not in read mode, when no stream is held or when iMaxRetSize is 8 or
        /// less. Example with encryption on and 50 bytes left: the first Read(100) puts the header
        /// at 0..7, reads up to 92 bytes at offset 8, gets read_len 58 and trims to 58. Later calls
        /// read up to 100 bytes from offset 0. At end of file the result is an empty array.
        /// </summary>
        public byte[] Read(int iMaxRetSize)
        {
            int iMaxBuffSize = iMaxRetSize;
            int read_len = 0;
            byte[] arrRetData = null;
            if (local_file != null)
            {
                if (current_mode == OpenMode.Read)
                {
                    if (iMaxRetSize > header.Length)
                    {
                        int new_read_len = 0;
                        arrRetData = new byte[iMaxRetSize];
                        if (m_bEncryptData)
                        {
                            if (!bHeaderRead)
                            {
                                header.CopyTo(arrRetData, 0);
                                new_read_len = header.Length;
                                iMaxBuffSize = iMaxBuffSize - header.Length;
                                bHeaderRead = true;
                                read_len = header.Length;
                            }
                        }
                        // On the first encrypted call read_len already counts the header, so
                        // adding the bytes read gives the filled length.
                        read_len += local_file.Read(arrRetData, new_read_len, iMaxBuffSize);
                        // Trims to the filled length, so a caller learns how much came back from
                        // the array's Length.
                        if (read_len != iMaxRetSize)
                        {
                            byte[] temp = new byte[read_len];
                            Array.Copy(arrRetData, temp, read_len);
                            arrRetData = temp;
                        }
                        // Masks the header too, which is what lets Write recognize it.
                        if (m_bEncryptData)
                        {
                            for (int i = 0; i < arrRetData.Length; i++)
                                arrRetData[i] = (byte)(((uint)arrRetData[i]) ^ 0x5A);
                        }
                    }
                }
            }
            return arrRetData;
        }
        /// <summary>
        /// Write Chunks of Data
        /// </summary>
        /// <param name="arrData">Data Byte Array</param>
        /// <param name="data_size">Actual Size of data to be written</param>
        public void Write(byte[] arrData, int data_size)
        {
            // Writes the first data_size bytes of arrData, and only in write mode with a stream
            // held. The first call needs at least 8 bytes, and when unmasking, arrData is changed
            // in place.
            if (local_file != null)
            {
                if (current_mode == OpenMode.Write)
                {
                    int read_index = 0;
                    if (!bHeaderRead)
                    {
                        byte[] temp = new byte[header.Length];
                        Array.Copy(arrData, temp, header.Length);
                        // Assumes a match; any differing byte clears this and keeps the 8 bytes as
                        // ordinary data, written unchanged.
                        bDecrypt = true;
                        read_index = header.Length;
                        for (int i = 0; i < temp.Length; i++)
                        {
                            temp[i] = (byte)(((uint)temp[i]) ^ 0x5A);
                            if (temp[i] != header[i])
                            {
                                bDecrypt = false;
                                read_index = 0;
                                break;
                            }
                        }
                        bHeaderRead = true;
                    }
                    if (bDecrypt)
                    {
                        for (int i = read_index; i < data_size; i++)
                            arrData[i] = (byte)(((uint)arrData[i]) ^ 0x5A);
                    }
                    // read_index skips the header only on a first chunk that matched; on every
                    // later call it is 0.
                    local_file.Write(arrData, read_index, data_size - read_index);
                }
            }
        }
        #endregion
    }
}
