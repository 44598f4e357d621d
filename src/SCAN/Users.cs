/*
 * Keeps one process-wide dictionary of User records. The first GetInstance call creates it empty,
 * and every later call returns that same dictionary, so all code that fills it or reads it shares
 * one set of entries.
 */
using System.Collections.Generic;

namespace SCAN
{
    /// <summary>
    /// The users read from UserInfo.csv, keyed by Uid.
    /// </summary>
    public class Users
    {
        private static Dictionary<string, User> instance = null;

        public static Dictionary<string, User> GetInstance()
        {
            if (instance == null)
            {
                instance = new Dictionary<string, User>();
            }
            return instance;
        }

        public class User
        {
            public string No { get; set; }
            public string Uid { get; set; }
            public string Password { get; set; }
            public string Fullname { get; set; }
            public string Role { get; set; }
        }
    }
}
