using System.IO;

namespace LORREVEX.Framework.CSV
{
    public enum ValueTrimmingOptions
    {
        None,
        UnquotedOnly,
        QuotedOnly,
        All
    }

    public class CsvReader
    {
        public CsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, string comment, ValueTrimmingOptions trimmingOptions)
        {
        }

        public int FieldCount { get; private set; }

        public string this[int record, int field]
        {
            get { return string.Empty; }
        }
    }
}
