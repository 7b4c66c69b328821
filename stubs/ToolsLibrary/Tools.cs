// Replaces the outside library ToolsLibrary (ToolsLibrary.util.Tools): only the members the
// program calls, written from their callers. Text that does not parse gives the default.
using System;

namespace ToolsLibrary.util
{
    public class Tools
    {
        public static short StrToShort(string text)
        {
            short r;
            return short.TryParse(text, out r) ? r : (short)0;
        }

        public static int StrToInt(string text, int defaultValue)
        {
            int r;
            return int.TryParse(text, out r) ? r : defaultValue;
        }

        public static bool StrToBool(string text)
        {
            return StrToBool(text, false);
        }

        public static bool StrToBool(string text, bool defaultValue)
        {
            bool r;
            return bool.TryParse(text == null ? null : text.Trim(), out r) ? r : defaultValue;
        }

        public static long StrToLong(string text)
        {
            long r;
            return long.TryParse(text, out r) ? r : 0L;
        }

        public static double StrToDouble(string text)
        {
            double r;
            return double.TryParse(text, out r) ? r : 0d;
        }
    }
}
