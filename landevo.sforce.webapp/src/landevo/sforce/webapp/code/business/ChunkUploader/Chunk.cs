/*
 * Holds one base64-encoded chunk of an upload and its zero-based position.
 */
using System;
using System.Xml.Serialization;

namespace landevo.sforce.webapp.code.business.ChunkUploader
{
    [Serializable]
    public class Chunk
    {
        public string Body { get; set; }
        public long Index { get; set; }
    }
}
