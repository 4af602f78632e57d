using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LORREVEX.Framework.CSV
{
    /// <summary>
    /// Which field values have their leading and trailing spaces and tabs removed.
    /// </summary>
    public enum ValueTrimmingOptions
    {
        None,
        UnquotedOnly,
        QuotedOnly,
        All
    }

    /// <summary>
    /// Reads all records of a delimited text up front. A field whose first character after spaces
    /// and tabs is the quote is quoted: it holds delimiters and line breaks, and the escape
    /// character before a quote (or a doubled quote when escape and quote are the same) gives a
    /// quote. Lines starting with the comment text and empty lines are skipped.
    /// </summary>
    public class CsvReader
    {
        private readonly List<string[]> records = new List<string[]>();
        private readonly char delimiter;
        private readonly char quote;
        private readonly char escape;
        private readonly ValueTrimmingOptions trimmingOptions;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, string comment, ValueTrimmingOptions trimmingOptions)
        {
            this.delimiter = delimiter;
            this.quote = quote;
            this.escape = escape;
            this.trimmingOptions = trimmingOptions;
            string text = reader.ReadToEnd();
            int position = 0;
            while (position < text.Length)
            {
                if (text[position] == '\r' || text[position] == '\n'
                    || (!string.IsNullOrEmpty(comment) && string.CompareOrdinal(text, position, comment, 0, comment.Length) == 0))
                {
                    while (position < text.Length && text[position] != '\n')
                    {
                        position++;
                    }
                    position++;
                    continue;
                }
                records.Add(ReadRecord(text, ref position));
            }
            FieldCount = records.Count > 0 ? records[0].Length : 0;
            if (hasHeaders && records.Count > 0)
            {
                records.RemoveAt(0);
            }
        }

        /// <summary>
        /// The number of fields of the first record (with headers: of the header).
        /// </summary>
        public int FieldCount { get; private set; }

        /// <summary>
        /// A field of a data record; record 0 is the first record after the header.
        /// </summary>
        public string this[int record, int field]
        {
            get { return records[record][field]; }
        }

        private string[] ReadRecord(string text, ref int position)
        {
            List<string> fields = new List<string>();
            fields.Add(ReadField(text, ref position));
            while (position < text.Length && text[position] == delimiter)
            {
                position++;
                fields.Add(ReadField(text, ref position));
            }
            if (position < text.Length && text[position] == '\r')
            {
                position++;
            }
            if (position < text.Length && text[position] == '\n')
            {
                position++;
            }
            return fields.ToArray();
        }

        private string ReadField(string text, ref int position)
        {
            int start = position;
            while (position < text.Length && (text[position] == ' ' || text[position] == '\t'))
            {
                position++;
            }
            if (position < text.Length && text[position] == quote)
            {
                StringBuilder value = new StringBuilder();
                position++;
                while (position < text.Length)
                {
                    char c = text[position++];
                    if (c == escape && position < text.Length && text[position] == quote)
                    {
                        value.Append(quote);
                        position++;
                    }
                    else if (c == quote)
                    {
                        break;
                    }
                    else
                    {
                        value.Append(c);
                    }
                }
                // Whatever follows the closing quote up to the delimiter is dropped.
                SkipToFieldEnd(text, ref position);
                return Trim(value.ToString(), ValueTrimmingOptions.QuotedOnly);
            }
            SkipToFieldEnd(text, ref position);
            return Trim(text.Substring(start, position - start), ValueTrimmingOptions.UnquotedOnly);
        }

        private void SkipToFieldEnd(string text, ref int position)
        {
            while (position < text.Length && text[position] != delimiter && text[position] != '\r' && text[position] != '\n')
            {
                position++;
            }
        }

        private string Trim(string value, ValueTrimmingOptions kind)
        {
            return trimmingOptions == ValueTrimmingOptions.All || trimmingOptions == kind ? value.Trim(' ', '\t') : value;
        }
    }
}
