using System;

namespace HelperLibrary
{
    public static class DateTimeHelper
    {
        public static string GetFormattedDateTime1()
        {
            return DateTime.Now.ToString("yyMMdd HHmmss");
        }

        public static string GetFormattedDateTime2()
        {
            return DateTime.Now.ToString("ddd, dd MMM, yyyy  HH:mm:ss  UTC zzz");
        }
    }
}
