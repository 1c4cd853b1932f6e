using System.Collections.Generic;

namespace PlaylistEditor
{
    class ClassDataset
    {
        public static string vlcpath = "";
        public static string smppath = "";

        /// <summary>
        /// The playlist's columns, shared by the window and the file. Line type 0 is an attribute
        /// on the #EXTINF line, 1 a VLC option line, 2 a Kodi property line. Name and Link stay last.
        /// </summary>
        public static List<ColList> Columns = new List<ColList>
        {
            new ColList("tvg-id", 0),
            new ColList("tvg-name", 0),
            new ColList("tvg-logo", 0),
            new ColList("group-title", 0),
            new ColList("http-referrer", 1),
            new ColList("inputstream.adaptive.license_type", 2),
            new ColList("inputstream.adaptive.license_key", 2),
            new ColList("Name", 0),
            new ColList("Link", 0)
        };

        // The text written before the value of each line type 1 or 2 column, on its own line.
        public Dictionary<string, string> WriteExtraLines = new Dictionary<string, string>();

        public ClassDataset()
        {
            foreach (var col in Columns)
            {
                if (col.LineType == 1)
                {
                    WriteExtraLines[col.ColName] = "#EXTVLCOPT:" + col.ColName + "=";
                }
                if (col.LineType == 2)
                {
                    WriteExtraLines[col.ColName] = "#KODIPROP:" + col.ColName + "=";
                }
            }
        }

        public class ColList
        {
            public string ColName;
            public int LineType;
            public bool Visible = true;

            public ColList(string colName, int lineType)
            {
                ColName = colName;
                LineType = lineType;
            }
        }
    }
}
