using System;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.IO;
using System.Diagnostics;
using System.Data;

namespace kyuyo
{
    public class DB : IDisposable 
    {
        /// <summary>
        /// Set once by Connect and used by every command; it stays open until Close or Dispose.
        /// </summary>
        SQLiteConnection conn;

        /// <summary>
        ///  接続中のデータベース接続オブジェクトを返す
        /// </summary>
        public SQLiteConnection Connection 
        {
            get {
                return conn;
            }
        }
        public DB( string filename ) 
        {
            Connect(filename);
        }

        /// <summary>
        ///  SQL文を解析して、DataAdapter インスタンスを返す。
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public SQLiteDataAdapter CreateAdapter( string strSQL )
        {
            return new SQLiteDataAdapter(strSQL, conn);
        }


        /// <summary>
        ///  SELECT SQLを実行し、結果の行を返す。
        /// </summary>
        /// <param name="strSQL"> 発行するSQL </param>
        /// <returns>  </returns>
        public DataRowCollection GetAll(string strSQL )
        {
            // Uses Tables[0], so the SQL must return a result set; a statement without one leaves
            // the DataSet without tables.
            DataSet ds = GetAllAsDataSet(strSQL);

            return ds.Tables[0].Rows;
        }


        /// <summary>
        ///  SELECT SQLを実行し、結果の行を返す。
        /// </summary>
        /// <param name="strSQL"> 発行するSQL </param>
        /// <param name="args"> パラメータリストを、Object型で指定する。 </param>
        /// <returns>  </returns>
        public DataRowCollection GetAll( string strSQL, params object[] args )
        {
            DataSet ds = GetAllAsDataSet( strSQL, args );

            return ds.Tables[0].Rows;
        }

        public DataSet GetAllAsDataSet( string strSQL, params object [] args )
        {
            SQLiteCommand cmd = new SQLiteCommand( strSQL, conn );
            foreach( var o in args ) {
                // A null name makes the parameter positional, so the n-th argument binds to the
                // n-th '?'. Values go in as text, for example 5 becomes "5".
                cmd.Parameters.AddWithValue(null, o == null ? (object)DBNull.Value : o.ToString() );
            }
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
            DataSet ds = new DataSet();
            // Fill opens and runs the command on the shared connection and copies all rows into
            // memory.
            da.Fill(ds);

            return ds;
        }

        public int Execute( string strSQL )
        {
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            // Returns the number of rows changed by the statement.
            return cmd.ExecuteNonQuery();
        }


        public int Execute(string strSQL , params Object[] parameters )
        {
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);

            foreach (var o in parameters)
            {
                if( o == null )
                    cmd.Parameters.AddWithValue(null, DBNull.Value);
                else
                    cmd.Parameters.AddWithValue(null, o.ToString());
            }
            return cmd.ExecuteNonQuery();
        }

        public int Execute(ISQLBuilder us)
        {
            string sql = us.GetSQL();

            // When the SaveLog setting is on, the SQL and its values are written tab-separated to
            // debug output, with null written as an empty field.
            if (Properties.Settings.Default.SaveLog)
            {
                // Debug 用
                StringBuilder sb = new StringBuilder(10240);
                sb.Append(sql);
                sb.Append(" ;     ");
                foreach (var o in us.GetValues())
                {
                    if (o == null)
                    {
                        sb.Append("");
                    }
                    else
                    {
                        sb.Append(o.ToString());
                    }
                    sb.Append("\t");
                }
                Debug.Print(sb.ToString());
            }

            // Runs the builder's SQL with the builder's values through the parameterized Execute.
            return Execute(sql, us.GetValues());
        }
        
        /// <summary>
        ///  直前のInsert文に使ったAutoNumberの番号を返す。
        /// </summary>
        /// <returns></returns>
        public long LastInsertID()
        {
            SQLiteCommand cmd = new SQLiteCommand("select last_insert_rowid()", conn );
            // last_insert_rowid() refers to this connection, so it must run on the same DB
            // instance right after the insert. SQLite returns it as a 64-bit integer, which the
            // cast expects.
            return (long) cmd.ExecuteScalar();
        }

        /// <summary>
        ///  1x1のSELECT SQLを実行する。
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public Object GetOne(string strSQL)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSQL, conn);
            return cmd.ExecuteScalar();
        }
        public Object GetOne(string strSQL , params Object[] args )
        {
            DataSet ds = GetAllAsDataSet( strSQL, args );
            // Returns null when there are no rows, which callers can tell apart from a DBNull cell
            // value.
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0][0];
            else 
                return null;
        }
        /// <summary>
        ///  SELECT SQLの１段目の列をDataRow型で返す。
        ///  パラメータがあると、その評価も行う。
        /// </summary>
        /// <param name="strSQL"></param>
        /// <returns></returns>
        public DataRow GetRow(string strSQL, params Object[] args)
        {
            DataSet ds = GetAllAsDataSet(strSQL, args);
            if (ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0];
            else
                return null;
        }

        ///  <summary>
        ///  使用中のデータベースを閉じます。
        /// </summary> 
        public void Close()
        {
            // Later calls on this instance use a closed connection.
            conn.Close();
        }
        void IDisposable.Dispose()
        {
            // Explicit implementation: a using block or a cast to IDisposable closes the
            // connection.
            Close();
        }

        /// <summary>
        ///  count(*) を使って指定テーブルのレコード数を連絡します。
        /// </summary>
        /// <returns></returns>
        public long Count(string tableName)
        {
            // Doubles any embedded quotes and wraps the name in double quotes, so ab"c becomes
            // "ab""c". count(*) comes back as a boxed long.
            return (long)GetOne("select count(*) from \"" + tableName.Replace("\"", "\"\"") + "\"");
        }

        public SQLiteTransaction Begin()
        {
            return conn.BeginTransaction();
        }

        private void Connect( string filename )
        {
            // Checks for the file before opening the connection.
            if (!File.Exists(filename))
            {
                throw new Exception("File not found");
            }
            conn = new SQLiteConnection("Data Source=" + filename);
            conn.Open();
        }

        public static bool ToBool( object o )
        {
            // Non-null values must be boxed longs, as SQLite integers are read; 1 maps to true and
            // any other number to false.
            if (o == DBNull.Value)
                return false;
            else
                return (long)o == 1;
        }

        public static DateTime ToDateTime(object o)
        {
            // DBNull gives default(DateTime). Other values are parsed from their text form, and
            // unparsable text makes DateTime.Parse throw FormatException.
            if (o == DBNull.Value)
                return default(DateTime);
            else
                return DateTime.Parse(o.ToString());
        }

        public static long FromBool(bool b)
        {
            if (b)
                return 1;
            else
                return 0;
        }

        public static long ToLong(object o)
        {
            if (o == DBNull.Value)
                return 0;

            // Accepts int as well as long boxes; any other boxed type makes the long unbox throw
            // InvalidCastException.
            if (o is int )
                return (int)o;
            return (long)o;
        }

        public static int ToInt(object o)
        {
            if (o == DBNull.Value)
                return 0;
            
            // The value must be a boxed long; checked makes values outside the int range throw
            // OverflowException.
            return checked((int)(long)o);
        }

        public static string ToString(object o)
        {
            // DBNull and null both become "", the empty value IsUsed-style checks look for.
            if (o == DBNull.Value || o == null)
                return "";
            
            return o.ToString();
        }

        public static float ToFloat(object o)
        {
            if (o == DBNull.Value)
                return 0;

            // Integer boxes are unboxed directly; other types, such as a SQLite real read as
            // double, go through Convert.ToSingle.
            if (o is int)
                return (int)o;

            if (o is long)
                return (long)o;

            return Convert.ToSingle(o);
        }
    }
}
