/*
 * Formats the current local time as text: a compact stamp for file names and a longer form for
 * display.
 */
using System;

namespace HelperLibrary
{
    public static class DateTimeHelper
    {
        public static string GetFileNameDateTime()
        {
            return DateTime.Now.ToString("yyMMdd HHmmss");
        }

        public static string GetDisplayDateTime()
        {
            return DateTime.Now.ToString("ddd, dd MMM, yyyy  HH:mm:ss  UTC zzz");
        }
    }
}
