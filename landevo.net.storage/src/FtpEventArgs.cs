/*
 * Event data for transfer progress: bytes transferred, total bytes and buffer size, held in public
 * fields that the constructor sets.
 */
using System;

namespace landevo.net.storage
{
    public class FtpEventArgs : EventArgs
    {
        public long BytesTransfered;
        public long BytesTotal;
        public long BufferSize;

        public FtpEventArgs(long bytes_transfered, long bytes_total, long buffer_size)
        {
            BytesTransfered = bytes_transfered;
            BytesTotal = bytes_total;
            BufferSize = buffer_size;
        }
    }
}
