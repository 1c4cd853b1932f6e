/*
 * Writes a DataTable as an extended M3U playlist. Write scans colList to set two static flags and
 * picks the encoding. It then writes the header and, for each row, an #EXTINF line, optional extra
 * lines and the last table column. Values are checked by column name but read by position, so the
 * table's column order must match colList. Its last two columns supply the text after the comma
 * and the closing line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace PlaylistEditor
{
    class ClassWriteData
    {
        /// <summary>
        /// Only Test4SpecialColumns assigns these, and it only ever sets them to true, so once set
        /// they stay set for later Write calls.
        /// </summary>
        static bool IsReferrerCol = false;
        static bool IsKodiPropCol = false;

        public static void Write(DataTable dt, List<ClassDataset.ColList> colList, string filename, 
                                string fileHeader, System.Text.Encoding encoding)
        {
            ClassDataset ds = new ClassDataset();

            Test4SpecialColumns(colList);

            // A null encoding, or a .m3u8 target in anything but UTF-8, becomes UTF-8 with a byte
            // order mark. The extension test is case-sensitive, so "a.M3U8" keeps the given
            // encoding.
            if (encoding is null || Path.GetExtension(filename) == ".m3u8" && encoding.BodyName != "utf-8")
            {
                encoding = new System.Text.UTF8Encoding(true);
            }
            using (StreamWriter wtr = new StreamWriter(filename, false, encoding))
            {
                // Lines end in a bare LF whatever the platform default.
                wtr.NewLine = "\n";
                wtr.WriteLine(fileHeader);
                var tmp = "";
                for (int zeile = 0; zeile < dt.Rows.Count; zeile++)
                {
                    // Each attribute adds its own leading space, so column x = "A" with name "N"
                    // gives #EXTINF:-1  x="A",N with two spaces after -1.
                    tmp = "#EXTINF:-1 ";
                    // The last two colList entries are never written as attributes. Null or empty
                    // values are left out.
                    for (int col = 0; col < (colList.Count - 2); col++)
                    {
                        if (colList[col].LineType == 0 && colList[col].Visible && !String.IsNullOrEmpty(dt.Rows[zeile].Field<string>(colList[col].ColName)))
                        {
                            tmp += " " + colList[col].ColName + "=\"" + dt.Rows[zeile][col].ToString() + "\"";
                        }
                    }
                    tmp += "," + dt.Rows[zeile][dt.Columns.Count - 2].ToString();
                    wtr.WriteLine(tmp);
                    if (IsReferrerCol)
                    {
                        for (int col = 0; col < (colList.Count - 2); col++)
                        {
                            if (colList[col].LineType == 1 && colList[col].Visible && !String.IsNullOrEmpty(dt.Rows[zeile].Field<string>(colList[col].ColName)))
                            {
                                // WriteExtraLines supplies the prefix for this column name. For
                                // each row, type 1 lines come before type 2 lines.
                                wtr.WriteLine(ds.WriteExtraLines[colList[col].ColName] + dt.Rows[zeile][col].ToString());
                            }
                        }
                    }
                    if (IsKodiPropCol)
                    {
                        for (int col = 0; col < (colList.Count - 2); col++)
                        {
                            if (colList[col].LineType == 2 && colList[col].Visible && !String.IsNullOrEmpty(dt.Rows[zeile].Field<string>(colList[col].ColName)))
                            {
                                wtr.WriteLine(ds.WriteExtraLines[colList[col].ColName] + dt.Rows[zeile][col].ToString());
                            }
                        }
                    }
                    wtr.WriteLine(dt.Rows[zeile][dt.Columns.Count - 1]);
                }
            }
        }

        static void Test4SpecialColumns(List<ClassDataset.ColList> colList)
        {
            foreach (var col in colList)
            {
                if (col.Visible && col.LineType == 1)
                {
                    IsReferrerCol = true;
                }
                if (col.Visible && col.LineType == 2)
                {
                    IsKodiPropCol = true;
                }
            }
        }

        /// <summary>
        /// Replaces every cell in place with its ToUTF8 result and returns the same table instance.
        /// </summary>
        static DataTable Convert2UTF8(DataTable dt)
        {
            foreach (DataColumn column in dt.Columns)
            {
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    dt.Rows[row][column] = StringExtensions.ToUTF8(dt.Rows[row].Field<string>(column));
                }
            }
            return dt;

        }
        private string ConvertStringToUtf8Bom(string source)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(source);
            byte[] out_bytes = System.Text.Encoding.UTF8.GetPreamble().Concat(bytes).ToArray();
            return new System.Text.UTF8Encoding(true).GetString(out_bytes);
        }

        static string AddTVHeadendLink(string link)
        {
            return Form1.tvhead1 + link + Form1.tvhead2;
        }
    }
}
