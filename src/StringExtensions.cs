/*
 * Adds a string extension that prepends the UTF-8 preamble bytes and decodes them along with the
 * text.
 */
using System.Linq;
using System.Text;

namespace PlaylistEditor
{
    public static class StringExtensions
    {
        public static string ToUTF8(this string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            byte[] preamble = Encoding.UTF8.GetPreamble();
            byte[] combinedPreambleAndBytes = preamble.Concat(bytes).ToArray();
            return new UTF8Encoding(true).GetString(combinedPreambleAndBytes);
        }
    }
}
