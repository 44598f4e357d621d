/*
 * Reads comma-separated text line by line from a file, a caller's stream or a StringBuilder, each
 * wrapped in one StreamReader that ReadRow consumes. ReadRow splits a line at every comma and
 * trims quote characters from each field's ends. ReadToEnd repeats ReadRow until the reader
 * returns no more lines. Dispose sets the reader to null, so it must come after the last read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;


namespace CsvReadWrite
{
    public class CsvReader : IDisposable
    {
        public CsvReader(string path) : this(path, Encoding.Default)
        {
        }

        public CsvReader(string path, Encoding encoding)
        {
            // FileMode.Open throws when the file does not exist; closing the StreamReader also
            // closes this FileStream.
            FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
            stream = new StreamReader(fs, encoding);
        }

        /// <summary>
        /// Closing or disposing this reader also closes the stream the caller passed in.
        /// </summary>
        public CsvReader(Stream stream)
        {
            this.stream = new StreamReader(stream);
        }

        /// <summary>
        /// The text is encoded as UTF-16, which GetBytes writes without a byte-order mark, so the
        /// StreamReader is told the same encoding.
        /// </summary>
        public CsvReader(StringBuilder data)
        {
            byte[] array = System.Text.Encoding.Unicode.GetBytes(data.ToString());
            MemoryStream ms = new MemoryStream(array);
            stream = new StreamReader(ms, System.Text.Encoding.Unicode);
        }

        private bool isQuotedField = false;
        private StreamReader stream = null;

        /// <summary>
        /// Closes the reader but keeps the reference, unlike Dispose, which also sets it to null.
        /// </summary>
        public void Close()
        {
            if (stream == null)
                return;

            stream.Close();
        }

        public void Dispose()
        {
            if (stream == null)
                return;

            stream.Close();
            stream.Dispose();
            stream = null;
        }

        public List<string> ReadRow()
        {
            StreamReader reader = stream;

            string line = string.Empty;

            // ReadLine returns null at end of stream; a line may end in \r, \n or \r\n.
            if ((line = reader.ReadLine()) != null)
            {
                List<string> list = new List<string>();
                // Example: the line "a",'b',c gives a, b and c, and an empty line gives a one-item
                // list holding an empty string.
                foreach (string part in line.Split(",".ToCharArray()))
                {
                    string col = part.Trim("\"'".ToCharArray());
                    list.Add(col);
                }

                return list;
            }

            return null;
        }

        public List<List<string>> ReadToEnd()
        {
            List<List<string>> list = new List<List<string>>();
            List<string> row = new List<string>();
            // An empty source ends at once and gives an empty list.
            while ((row = ReadRow()) != null)
            {
                list.Add(row);
            }

            return list;
        }
    }
}
