// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader (not served): the members that
// Landevo.Platform's FileManager and Importer call, handing on to CsvHelper's parser.
using System;
using System.IO;
using CsvHelper;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly CsvParser _parser;
        private readonly string[] _headers;
        private string[] _record;

        public CsvReader(TextReader reader, bool hasHeaders)
        {
            _parser = new CsvParser(reader);
            if (hasHeaders)
                _headers = _parser.Read();
        }

        /// <summary>Fields per record: the header's count, else the current record's.</summary>
        public int FieldCount
        {
            get { return _headers != null ? _headers.Length : (_record != null ? _record.Length : 0); }
        }

        public string[] GetFieldHeaders()
        {
            return _headers ?? new string[0];
        }

        public bool ReadNextRecord()
        {
            _record = _parser.Read();
            return _record != null;
        }

        public string this[int field]
        {
            get
            {
                if (_record == null) throw new InvalidOperationException("No current record");
                return field < _record.Length ? _record[field] : null;
            }
        }

        public void Dispose()
        {
            _parser.Dispose();
        }
    }
}
