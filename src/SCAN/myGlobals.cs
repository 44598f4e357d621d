/*
 * Holds two shared dates that both start as the day the class is first used.
 */
using System;

namespace SCAN
{
    static class myGlobals
    {
        public static DateTime matchingDate = DateTime.Today;
        public static DateTime historyDate = DateTime.Today;
    }
}
