/*
 * Runs count queries against ProductMatching through SqliteDb.query and returns each count as a
 * string. Every method builds its SQL, logs it, and then reads the first column of the last row
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SCAN.lib;

namespace SCAN.Data.DataAccess
{
    public class GetAccess
    {
        /// <summary>
        /// Instantiates a new object
        /// </summary>		
        public static GetAccess Instant
        {
            get { return new GetAccess(); }
        }

        /// <summary>
        /// Casting to object means a null string goes through Convert.ToString(object) and becomes
        /// an empty string, which is then embedded as ''.
        /// </summary>
        private static string Quote(string value)
        {
            return Convert.ToString(value as object).Replace("'", "''");
        }

        /// <summary>
        /// Counts the rows that match both model and serial. Returns an empty string, not "0", when
        /// the query yields no rows.
        /// </summary>
        public string getduplicatemodel(string _model , string _serialproduct)
        {
            string ret = string.Empty;

            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append(" select count(model) from ProductMatching ");
            PreBuildString.Append(" where model = '" + Quote(_model) + "' and serialatproduct = '" + Quote(_serialproduct) + "'  ");

            LogWriter logger = LogWriter.getInstance();
            logger.Log(PreBuildString.ToString());

            List<string[]> result = new List<string[]>();
            SqliteDb.query(PreBuildString.ToString(), ref result);


            if (result.Count > 0)
            {
                // Only the last row's first column is kept; a count query yields a single row.
                foreach (string[] log in result)
                {
                    ret = log[0].ToString();
                }
            }

            return ret;
        }

        public string getreport()
        {
            string ret = string.Empty;

            StringBuilder PreBuildString = new StringBuilder();
            PreBuildString.Append(" select count(PartsNo) from ProductMatching ");


            LogWriter logger = LogWriter.getInstance();
            logger.Log(PreBuildString.ToString());

            List<string[]> result = new List<string[]>();
            SqliteDb.query(PreBuildString.ToString(), ref result);


            if (result.Count > 0)
            {
                foreach (string[] log in result)
                {
                    ret = log[0].ToString();
                }
            }
            else
            {
                // Unlike getduplicatemodel, this method falls back to "0" when no rows come back.
                ret = "0";
            }

            return ret;
        }
    }
}
