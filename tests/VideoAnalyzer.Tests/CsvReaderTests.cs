/*
 * Checks the CSV reader on in-memory text. The first test reads one semicolon-separated sample
 * under each trimming option, covering a comment line, a header, a quoted delimiter, backslash
 * escapes and a short second record. The second covers a quote doubled as its own escape, and a
 * line that ends in a delimiter.
 */
using System.IO;
using LORREVEX.Framework.CSV;
using Xunit;

namespace VideoAnalyzer.Tests
{
    public class CsvReaderTests
    {
        [Theory]
        [InlineData(ValueTrimmingOptions.None, " x ", " q ")]
        [InlineData(ValueTrimmingOptions.UnquotedOnly, "x", " q ")]
        [InlineData(ValueTrimmingOptions.QuotedOnly, " x ", "q")]
        [InlineData(ValueTrimmingOptions.All, "x", "q")]
        public void QuotesEscapesCommentsHeaderAndTrimming(ValueTrimmingOptions trimming, string unquoted, string quoted)
        {
            string text = "# a comment; \"with\" fields\nname;value;more;last\n\"a;b\"; x ;\" q \";\"say \\\"hi\\\"\"\n\"2\";second\n";
            // true treats the first non-comment line as a header, so FieldCount is 4 and row 0 is
            // the "a;b" line; " x " is unquoted and " q " quoted, so each option trims only its
            // own kind.
            CsvReader reader = new CsvReader(new StringReader(text), true, ';', '"', '\\', "#", trimming);
            Assert.Equal(4, reader.FieldCount);
            Assert.Equal("a;b", reader[0, 0]);
            Assert.Equal(unquoted, reader[0, 1]);
            Assert.Equal(quoted, reader[0, 2]);
            Assert.Equal("say \"hi\"", reader[0, 3]);
            Assert.Equal("second", reader[1, 1]);
        }

        [Fact]
        public void DoubledQuoteAndTheGeneratorsTrailingDelimiter()
        {
            // Quote and escape are both '"', so "" inside quotes reads as one quote character.
            CsvReader reader = new CsvReader(new StringReader("\"a\"\"b\",c\n"), false, ',', '"', '"', "#", ValueTrimmingOptions.None);
            Assert.Equal("a\"b", reader[0, 0]);

            // CSVExport ends every field with "; ": the line's last field is empty.
            reader = new CsvReader(new StringReader("FF0000; 512, 0, 0; \r\n"), false, ';', '"', '\\', "#", ValueTrimmingOptions.UnquotedOnly);
            Assert.Equal(3, reader.FieldCount);
            Assert.Equal(new[] { "FF0000", "512, 0, 0", "" }, new[] { reader[0, 0], reader[0, 1], reader[0, 2] });
        }
    }
}
