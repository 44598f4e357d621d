/*
 * Static helpers for files and strings: listing, deleting and creating files and directories,
 * pulling regex group values, building a CSV format string, and testing for all-digit text. A
 * missing file or directory during deletion is logged through the shared LogWriter rather than
 * thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace SCAN.lib
{
    class Utils
    {

        /// <summary>
        /// A single logger is shared by all of the static methods.
        /// </summary>
        static LogWriter logger = LogWriter.getInstance();

        public static List<FileInfo> listFile(string dir, string search)
        {
            List<FileInfo> ret = new List<FileInfo>();
            DirectoryInfo d = new DirectoryInfo(dir);
            // The search pattern applies only to files directly in dir; subdirectories are not
            // searched.
            foreach (FileInfo f in d.GetFiles(search))
            {
                ret.Add(f);
            }

            return ret;
        }

        /// <summary>
        /// Always deletes the files directly inside dir. When remove_dir is true it also deletes
        /// each subdirectory recursively. dir itself is never removed.
        /// </summary>
        public static void removeDirectory(string dir, bool remove_dir)
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(dir);

                FileInfo[] files = d.GetFiles();
                foreach (FileInfo f in files)
                    f.Delete();

                if (remove_dir)
                {
                    DirectoryInfo[] dirs = d.GetDirectories();
                    foreach (DirectoryInfo dr in dirs)
                    {
                        dr.Delete(true);
                    }
                }
            }
            catch (DirectoryNotFoundException e)
            {
                // Only DirectoryNotFoundException is caught; any other IO error propagates to the
                // caller.
                logger.Log(String.Format("Error: {0}[{1}]", e.Message, dir));
            }
        }

        public static void removeFile(string file)
        {
            try
            {
                FileInfo d = new FileInfo(file);
                d.Delete();
            }
            catch (FileNotFoundException e)
            {
                logger.Log(String.Format("Error: {0}[{1}]", e.Message, file));
            }
        }

        public static void mkdir(string dir)
        {
            System.IO.Directory.CreateDirectory(dir);
        }

        public static List<string> regexPattern(string input, string pattern)
        {
            List<string> ret = new List<string>();

            MatchCollection mcs = Regex.Matches(input, pattern, RegexOptions.IgnoreCase);

            // Two slots per match on top of 1024, so every match's groups fit.
            object[] gs = new object[1024 + 2 * mcs.Count];
            int idx = 0;
            // Each match copies its groups starting at idx, and idx advances by two. With one
            // capture group, the even slot gets group 0 and the odd slot gets group 1.
            foreach (Match mc in mcs)
            {
                mc.Groups.CopyTo(gs, idx);
                idx += 2;
            }
            // Reads the odd slots until the first empty one. For example, input "a1b2" with
            // pattern "([0-9])" fills gs with "1","1","2","2" and returns "1","2".
            for(int i = 1;i<=gs.GetUpperBound(0);i+=2)
            {
                if (gs[i] == null) break;
                ret.Add(gs[i].ToString());
            }

            return ret;
        }

        /// <summary>
        /// Produces a String.Format pattern of quoted placeholders. For example, cols 3 gives
        /// "{0}","{1}","{2}" joined by commas, and cols 0 gives an empty string.
        /// </summary>
        public static string getCsvFormatString(int cols)
        {
            string csv_format = "";
            for (int i = 0; i < cols; i++)
            {
                csv_format += (i > 0 ? "," : "") + "\"{" + i + "}\"";
            }
            return csv_format;
        }

        public static bool isDigit(string str)
        {
            // Needs one or more digits across the whole string, so an empty string returns false.
            // In .NET, \d also matches non-ASCII Unicode digits.
            string pattern = "^[\\d]+$";
            Match mc = Regex.Match(str, pattern);
            return mc.Success;
        }
    }
}
