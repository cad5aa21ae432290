using System.Text;

namespace ValdeTra.Mpp
{
    public static class MPPUtility
    {
        /// <summary>
        /// The time unit of an MS Project duration format code; estimated formats (code + 32)
        /// count as their plain unit, unknown codes as days.
        /// </summary>
        public static TimeUnitsEnum getDurationUnits(int format)
        {
            if (format > 32)
                format -= 32;
            return format >= 3 && format <= 12 ? (TimeUnitsEnum)format : TimeUnitsEnum.Days;
        }

        /// <summary>
        /// A menu text without its access-key marks: "&amp;OK" gives "OK", "&amp;&amp;" gives "&amp;".
        /// </summary>
        public static string RemoveAmp(string text)
        {
            return text == null ? null : text.Replace("&&", "\0").Replace("&", string.Empty).Replace("\0", "&");
        }

        /// <summary>
        /// Text stored as bytes in the server's database, up to the first zero.
        /// </summary>
        public static string getString(byte[] data)
        {
            string text = Encoding.UTF8.GetString(data ?? new byte[0]);
            int end = text.IndexOf('\0');
            return end < 0 ? text : text.Substring(0, end);
        }
    }

    /// <summary>
    /// MPPUtility's text helpers, called on the text.
    /// </summary>
    public static class MPPUtilityExtensions
    {
        public static string RemoveAmp(this string text)
        {
            return MPPUtility.RemoveAmp(text);
        }
    }
}
