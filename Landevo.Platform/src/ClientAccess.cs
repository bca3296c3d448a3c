/*
 * Holds a client's last access time and failed access count, starting at construction time and
 * zero.
 */
using System;
using Landevo;

namespace Landevo.Platform
{
    public class ClientAccess
    {
        public DateTimeOffset LastAccess;
        public int FailedAccessCount;
        public ClientAccess()
        {
            LastAccess = DateTimeOffset.Now;
            FailedAccessCount = 0;
        }
    }
}
