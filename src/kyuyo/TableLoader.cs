/*
 * Reads a tab-separated text file into rows of strings and returns single cells on request as
 * double, long or string. Load must run before the getters return data; until then they return 0
 * or an empty string.
 */
using System;
using System.Collections;
using System.IO;

namespace kyuyo
{
	//=====================================================================
	//
	// 共通ユーティリティ
	//
	//=====================================================================

	public class TableLoaderRow
	{
		
		/// <summary>
		/// One cell per tab-separated field; rows may differ in length.
		/// </summary>
		public string[] values;

		public TableLoaderRow( int columnCount )
		{
			values = new string[columnCount];
		}

	}

	public class TableLoader
	{

		public ArrayList  rows;
		TableLoaderFieldType[] fieldTypes;

		//---------------------------------------------------------------------
		public TableLoader( params TableLoaderFieldType[] types )
		{
			fieldTypes = types;
		}

		//---------------------------------------------------------------------
		// ファイルからロード
		//---------------------------------------------------------------------
		public void Load( string filePath )
		{
			if ( !File.Exists( filePath ) )
			{
				throw new Exception( filePath + "が見つかりません。" );
			}

			using ( var  file = new StreamReader( filePath ) )
			{
				// Each Load replaces the rows read before.
				rows = new ArrayList();

				string	line = null;
				while ( (line=file.ReadLine()) != null )
				{
	                // A line is skipped when its first character is '#' or when it holds only
	                // whitespace.
	                if (line.Length > 0 && line[0] == '#')
	                    // #で始まったら、その行はコメント
	                    continue;
	                else if (line.Trim() == "" )
	                    // 空行はスルー
	                    continue;
	                // For example, a line "1<TAB>2<TAB>" gives three cells: "1", "2" and "".
	                string[] values = line.Split( '\t' );
					TableLoaderRow  row = new TableLoaderRow( values.Length );
					for ( int col = 0; col < values.Length; ++col )
					{
						row.values[col] = values[col];
					}
					rows.Add( row );
				}
			}
		}

		//---------------------------------------------------------------------
		// 各種取得
		//---------------------------------------------------------------------
		public double DoubleValue( int rowIndex, int colIndex )
		{
			if ( rows == null ) return 0;
			// The row and column indexes must exist, and the cell must hold text that double.Parse
			// accepts; otherwise the call throws.
			return double.Parse( ((TableLoaderRow)rows[rowIndex]).values[colIndex] );
		}
		public long LongValue( int rowIndex, int colIndex )
		{
			if ( rows == null ) return 0;
			return long.Parse( ((TableLoaderRow)rows[rowIndex]).values[colIndex] );
		}
		public string StringValue( int rowIndex, int colIndex )
		{
			if ( rows == null ) return "";
			return ((TableLoaderRow)rows[rowIndex]).values[colIndex];
		}

	}

}
