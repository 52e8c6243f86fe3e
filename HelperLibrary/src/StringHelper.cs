/*
 * Extension methods that replace only the first or the last occurrence of a substring and return
 * the text unchanged when it is absent; for example, "a-b-c".ReplaceLast("-", "+") gives "a-b+c".
 */
namespace HelperLibrary
{
    public static class StringHelper
    {
        public static string ReplaceFirst(this string text, string search, string replace)
        {
            int pos = text.IndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }

        public static string ReplaceLast(this string text, string search, string replace)
        {
            int pos = text.LastIndexOf(search);
            if (pos < 0)
            {
                return text;
            }
            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }
    }
}
