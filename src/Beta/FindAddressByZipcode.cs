/*
 * Looks up a postcode in the zip table of the given SQLite file. It returns the first matching
 * row's col7, col8 and col9 joined with no separator, or an empty string when nothing matches. A
 * new connection is opened on every call, stored in the static field, and closed before returning,
 * also when the query or a column read throws.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Beta
{
    public class FindAddressByZipcode
    {
        static System.Data.SQLite.SQLiteConnection cnn;

        public static string Find(string dbFilePath, string postno)
        {
            // Hyphens are removed before matching, so "123-4567" is looked up as "1234567".
            postno = postno.Replace("-", "");

            cnn = new System.Data.SQLite.SQLiteConnection("Data Source=" + dbFilePath);
            if (cnn != null)
            using (cnn)
            {
                //接続する。
                cnn.Open();

                using (System.Data.SQLite.SQLiteCommand sc = cnn.CreateCommand())
                {
                    sc.CommandText = "select col7,col8,col9 from zip where col3=@postno";
                    sc.Parameters.AddWithValue("@postno", postno);
                    using (System.Data.SQLite.SQLiteDataReader sr = sc.ExecuteReader())
                    {
                        if (sr.Read())
                        {
                            // Only the first matching row is used, even if several rows share the
                            // postcode.
                            string ret = (string)sr[0] + sr[1] + sr[2];

                            cnn.Close();
                            return ret;
                        }
                        else {
                            cnn.Close();
                            return "";
                        }
                    }
                }
            }
            else return "";

        }
    }
}
