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
        /// text without the delimiter. Returns null when at most one character was read, so a
        /// one-character last line is lost.
        /// </summary>
        public static string ReadLine(this StreamReader sr, string delimiter)
        {
            StringBuilder sb = new StringBuilder();
            char[] chars=new char[1];
            StringBuilder squence= new StringBuilder();
            bool Found=false;
            do {
                sr.Read(chars, 0, 1);
                sb.Append(chars);
                squence.Append(chars);
                // A partial match is reset, not rechecked. With delimiter "ab" and input "aab",
                // the second 'a' is dropped from the match and the delimiter is missed.
                if (!delimiter.StartsWith(squence.ToString()))
                    squence=new StringBuilder();
                else if(delimiter==squence.ToString())
                    Found=true;

            }while (!sr.EndOfStream && Found==false);
            if (sb.Length <=1)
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
