using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace CsvReadWrite
{
    /// <summary>
    /// Writes rows as comma-separated lines, quoting a field only when it holds the line
    /// terminator, a line break, a comma or a double quote.
    /// </summary>
    public class CsvWriter : IDisposable
    {
        public CsvWriter(string path)
            : this(path, Encoding.Default)
        {
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so earlier content is always lost.
        /// </summary>
        public CsvWriter(string path, Encoding encoding)
        {
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
            stream = new StreamWriter(fs,encoding);
        }

        public Encoding Encoding
        {
            get
            {
                return stream.Encoding;
            }
        }

        public string NewLine
        {
            get
            {
                return stream.NewLine;
            }
            set
            {
                stream.NewLine = value;
            }
        }

        private StreamWriter stream = null;

        public void Close()
        {
            if (stream == null)
                return;

            stream.Close();
        }

        /// <summary>
        /// Nulls the writer so a second Dispose returns early; any other member used after Dispose
        /// throws.
        /// </summary>
        public void Dispose()
        {
            if (stream == null)
                return;

            stream.Close();
            stream.Dispose();
            stream = null;
        }

        public void Flush()
        {
            stream.Flush();
        }

        public void Write<T>(List<List<T>> data)
        {
            foreach (List<T> row in data)
            {
                WriteRow(row);
            }
        }

        /// <summary>
        /// An embedded quote is doubled inside the quotes, so a"b becomes "a""b". A null element
        /// throws on ToString.
        /// </summary>
        public void WriteRow<T>(List<T> row)
        {
            StringBuilder builder = new StringBuilder();
            foreach (T col in row)
            {
                string s = col.ToString();
                // The check uses the current NewLine value as well as a lone carriage return or
                // line feed, either of which would break the row.
                if (s.Contains(NewLine) || s.IndexOfAny("\r\n".ToCharArray()) >= 0 || s.Contains(",") || s.Contains("\""))
                {
                    s = s.Replace("\"", "\"\"");
                    builder.Append("\"");
                    builder.Append(s);
                    builder.Append("\"");
                }
                else
                {
                    builder.Append(s);
                }

                builder.Append(",");
            }

            // Drops the trailing comma; an empty row is written as an empty line.
            if (builder.Length > 0)
                builder.Remove(builder.Length - 1, 1);
            stream.WriteLine(builder.ToString());
        }
    }
}
