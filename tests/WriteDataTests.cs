/*
 * Checks the playlist files that ClassWriteData writes from Form1's table: the #EXTINF layout, the
 * extra option lines, the skipping of empty or hidden columns, and the encoding. Every test writes
 * the same temp file.
 */
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace PlaylistEditor.Tests
{
    public class WriteDataTests
    {
        static readonly string file = Path.Combine(Path.GetTempPath(), "playlist-test.m3u8");

        [Fact]
        public void SaveWritesTheTypedEntries()
        {
            var form = new Form1();
            CopyPasteTests.TypeEntry(form, "ch1", null, null, "News", "http://ref/", "clearkey", null, "One", "http://one/");
            CopyPasteTests.TypeEntry(form, null, null, null, null, null, null, null, "Two", "http://two/");
            var dt = form.dt;

            ClassWriteData.Write(dt, ClassDataset.Columns, file, "#EXTM3U", Encoding.UTF8);

            // Each non-empty type 0 attribute is added with a space before it, which gives two
            // spaces after "-1 ". The name follows a comma, the VLC and Kodi lines come in column
            // order, the link comes last, and each line ends in "\n" only.
            Assert.Equal("#EXTM3U\n#EXTINF:-1  tvg-id=\"ch1\" group-title=\"News\",One\n" +
                "#EXTVLCOPT:http-referrer=http://ref/\n#KODIPROP:inputstream.adaptive.license_type=clearkey\n" +
                "http://one/\n#EXTINF:-1 ,Two\nhttp://two/\n", File.ReadAllText(file));
        }

        [Fact]
        public void EmptyOrHiddenColumnsWriteNothing()
        {
            // Copies so that changing Visible doesn't alter the static Columns that the other
            // tests use.
            var columns = ClassDataset.Columns.Select(c => new ClassDataset.ColList(c.ColName, c.LineType)).ToList();
            columns[0].Visible = false;
            columns[4].Visible = false;
            var dt = new Form1().dt;
            // "" and null both write nothing, and the hidden tvg-id and http-referrer are left out
            // even though they hold values.
            dt.Rows.Add("hidden", "", null, "News", "http://ref/", "", null, "One", "http://one/");

            ClassWriteData.Write(dt, columns, file, "#EXTM3U", Encoding.UTF8);

            Assert.Equal("#EXTM3U\n#EXTINF:-1  group-title=\"News\",One\nhttp://one/\n", File.ReadAllText(file));
        }

        [Fact]
        public void M3u8IsWrittenAsUtf8WithByteOrderMark()
        {
            var dt = new Form1().dt;
            dt.Rows.Add(null, null, null, null, null, null, null, "Télé", "http://one/");

            // The file name ends in .m3u8, so the ISO-8859-1 encoding passed in is expected to
            // give way to UTF-8 with a byte order mark, and é takes two bytes.
            ClassWriteData.Write(dt, ClassDataset.Columns, file, "#EXTM3U", Encoding.GetEncoding("iso-8859-1"));

            var expected = new byte[] { 0xEF, 0xBB, 0xBF }.Concat(Encoding.UTF8.GetBytes("#EXTM3U\n#EXTINF:-1 ,Télé\nhttp://one/\n"));
            Assert.Equal(expected, File.ReadAllBytes(file));
        }
    }
}
