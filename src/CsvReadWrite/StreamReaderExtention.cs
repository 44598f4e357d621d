using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace CsvReadWrite
{
    public static class StreamReaderExtention
    {
        /// <summary>
        /// Reads one character at a time until the delimiter or end of stream, then returns the
        /// text without the delimiter. Returns null only when nothing was left to read, so a blank
        /// line gives an empty string.
        /// </summary>
        public static string ReadLine(this StreamReader sr, string delimiter)
        {
            StringBuilder sb = new StringBuilder();
            char[] chars=new char[1];
            StringBuilder sequence= new StringBuilder();
            bool Found=false;
            do {
                if (sr.Read(chars, 0, 1) == 0)
                    break;
                sb.Append(chars);
                sequence.Append(chars);
                // A partial match that stops matching drops its first characters until the rest
                // is a start of the delimiter again, so "aab" still ends in the delimiter "ab".
                while (!delimiter.StartsWith(sequence.ToString()))
                    sequence.Remove(0, 1);
                if(delimiter==sequence.ToString())
                    Found=true;

            }while (!sr.EndOfStream && Found==false);
            if (sb.Length == 0)
            {
                return null;
            }
            else
            {
                if(Found==true)
                {
                    // Only strips the delimiter when it was fully matched; at end of stream the
                    // text is returned as read.
                    sb=sb.Remove(sb.Length-delimiter.Length,delimiter.Length);
                }
                return sb.ToString();
            }
        }
    }
}
