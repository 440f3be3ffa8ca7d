/*
 * Imports employee records from a Shift_JIS comma-separated file, exports them back in the same
 * 36-column layout, and opens such a file in an external program. Import runs in two steps that
 * share the instance's fields. PrepareImport parses rows into EmployeeData objects, looks up
 * existing serial numbers by code, and fills ImportEmpList and ErrorString. ExecuteImport then
 * writes that list to the database in one transaction. Export writes App.EmpList through the
 * shared writer field, with a '#' header line that the importer skips when the file is read back.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using Microsoft.VisualBasic.FileIO;
using System.Runtime.InteropServices;

namespace kyuyo
{
	class ImportEmployee
	{
		public const int COLUMN_COUNT = 36; // CSVファイルのカラム数

		/// <summary>
		/// When true, ExecuteImport updates employees whose code already exists; when false those
		/// rows are ignored. The constructor sets it to true.
		/// </summary>
		public bool Overwrite;

		public int InsertedEmployeeCount;

		public System.Collections.ArrayList ImportEmpList;

		/// <summary>
		/// Collects one newline-terminated message per rejected row; it is empty after
		/// PrepareImport only when every non-comment row parsed.
		/// </summary>
		public string ErrorString;

		public ImportEmployee()
		{
			this.Overwrite = true;
		}

		/// <summary>
		/// Win32 lookup of the program associated with a file, used by OpenCSVFile; a return value
		/// above 32 means one was found.
		/// </summary>
		[DllImport("shell32.dll")]
		public static extern int FindExecutable(string lpFile, string lpDirectory, System.Text.StringBuilder lpResult); 

		#region 従業員情報インポート

		/// <summary>
		/// Returns true whatever the file holds, so callers learn of bad rows only through
		/// ErrorString, and those rows are absent from ImportEmpList. It resets the count, list and
		/// error text first, so calling it again discards an earlier preparation.
		/// </summary>
		public bool PrepareImport(string filePath)
		{

			// ファイルを開く
			using (TextFieldParser parser = new TextFieldParser(filePath, Encoding.GetEncoding("Shift_JIS")))
			{

				parser.TextFieldType = FieldType.Delimited;
				parser.SetDelimiters(new string[] { "," });

				//インポートした件数
				this.InsertedEmployeeCount = 0;

				//インポートした社員情報リスト
				this.ImportEmpList = new System.Collections.ArrayList();

				int line_no = 0;

				this.ErrorString = "";

				while (!parser.EndOfData)
				{
					string[] row = parser.ReadFields();

					//行番号
					++line_no;

					// Rows with the wrong field count are skipped, but no error is recorded when
					// the first field starts with '#', so short comment lines pass silently.
					if (row.Length != ImportEmployee.COLUMN_COUNT)
					{
						if (!row[0].Trim().StartsWith("#"))
							this.ErrorString += String.Format("{0}行の項目数が{1}ではありません。\n", line_no, ImportEmployee.COLUMN_COUNT);
						continue;
					}

					//#印のついている行は無視する
					if (row[0].Trim().Length > 0 && row[0].Trim()[0] == '#')
					{
						continue;
					}

					EmployeeData ed = new EmployeeData();

					int column_no = 0;

					// The code is right-aligned to exactly eight characters: "123" gains five
					// leading spaces, and "123456789" is cut to "12345678". A code that is blank
					// after trimming throws and is reported as column 1.
					try
					{

						{

							//社員コード
							ed.code = row[0].PadLeft(8, ' ').Substring(0, 8);

							//社員コードがblank
							if (ed.code.Trim() == "")
								throw new Exception();

							//カラム番号
							++column_no;

						}

						{
							ed.lname = row[1];

							++column_no;
						}

						{
							ed.fname = row[2];

							++column_no;
						}

						{
							ed.lkana = row[3];

							++column_no;
						}

						{
							ed.fkana = row[4];

							++column_no;
						}

						{
							ed.classname = row[5];

							++column_no;
						}

						{
							ed.postno = row[6];

							++column_no;
						}

						{
							ed.address1 = row[7];

							++column_no;
						}

						{
							ed.address2 = row[8];

							++column_no;
						}

						{
							ed.telno = row[9];

							++column_no;
						}

						{
							ed.email = row[10];

							++column_no;
						}

						{
							//生年月日
							ed.birthdate = DateTime.Parse(row[11]);

							++column_no;
						}

						{
							//性別
							ed.sex = Enums.StringToSex(row[12]);

							++column_no;
						}

						{
							//在職区分
							ed.zaishokukubun = Enums.StringToZaishokuKubun(row[13]);

							++column_no;
						}

						{
							//入社日
							ed.enterdate = Util.ParseDateTime(row[14]);

							++column_no;
						}

						{
							//退職日
							ed.quitdate = Util.ParseDateTime(row[15]);

							++column_no;
						}

						{
							//月額区分
							ed.getsugakukubun = Enums.StringToGetsugakuhyouKubun(row[16]);

							++column_no;
						}

						{
							//基本給区分
							ed.kihonkyukubun = Enums.StringToKihonkyuuKubun(row[17]);

							++column_no;
						}

						{
							ed.Kihonkyuu = Util.ParseLong(row[18]);

							++column_no;
						}

						{
							ed.kenkouhoken = StringToBool(row[19]);

							++column_no;
						}

						{
							ed.hyoujyunhoushugetsugaku = Util.ParseLong(row[20]);

							++column_no;
						}

						{
							ed.kubun = Enums.StringToShainKubun(row[21]);

							++column_no;
						}

						{
							ed.koyouhihokensha = StringToBool(row[22]);

							++column_no;
						}

						{
							ed.kt_h_h = Util.ParseLong(row[23]);

							++column_no;
						}

						{
							ed.kt_h_s = Util.ParseLong(row[24]);

							++column_no;
						}

						{
							ed.kt_k_h = Util.ParseLong(row[25]);

							++column_no;
						}

						{
							ed.kt_k_s = Util.ParseLong(row[26]);

							++column_no;
						}

						{
							ed.kt_kekkin = Util.ParseLong(row[27]);

							++column_no;
						}

						{
							ed.kt_hushuurou = Util.ParseLong(row[28]);

							++column_no;
						}

						{
							ed.yuukyuu = Util.ParseLong(row[29]);

							++column_no;
						}

						{
							ed.nenmatsutaishou = StringToBool(row[30]);

							++column_no;
						}

						{ 
							// 障害者区分
							ed.shougaishakubun = Enums.StringToShougaishaKubun(row[31]);

							++column_no;
						}

						{
							//寡婦区分
							ed.kahukubun = Enums.StringToKahuKubun(row[32]);

							++column_no;
						}

						{
							//勤労学生区分
							ed.kinrougakuseikubun = StringToBool(row[33]);

							++column_no;
						}

						{
							//災害区分
							ed.saigaishakubun = StringToBool(row[34]);

							++column_no;
						}

						{
							//外国人区分
							ed.gaikokujinkubun = StringToBool(row[35]);

							++column_no;
						}
					
						// A match copies emp_sno into the record, and ExecuteImport uses it to
						// choose between Insert and Save.
						DataRow dr = App.DB.GetRow("select emp_sno from tb_employee where emp_code=?", ed.code);

						if (ed.code != "" && dr != null)
						{
							ed.sno = DB.ToLong(dr["emp_sno"]);
						}


						//インポートリストに追加
						this.ImportEmpList.Add(ed);

						//インポート件数の加算
						this.InsertedEmployeeCount++;


					}
					catch(Exception)
					{
						//形式不正
						this.ErrorString += String.Format("{0}行{1}カラム（{2}）に無効な値があります。\n",
							line_no, column_no + 1, NenmatsuPrintForm.GetExcelColumnName(column_no) + line_no.ToString());
					}
				}
			}

			
			return true;
		}


		/// <summary>
		/// Must follow PrepareImport, since it walks ImportEmpList. Disposing an uncommitted
		/// SQLiteTransaction rolls it back, so if any call throws, nothing from the file is kept.
		/// The employee data is reloaded only after a successful commit.
		/// </summary>
		public void ExecuteImport()
		{

			DB db = App.DB;

			using (SQLiteTransaction trans = db.Begin())
			{
				foreach (EmployeeData ed in this.ImportEmpList)
				{
					if (ed.sno == 0)
						ed.Insert();
					else if (this.Overwrite)
					{

						ed.Save();

						// 給与デフォルトテーブルの基本給も更新する
						int cnt = db.Execute("update tb_kyuyodefault set kdf_s1=? where kdf_empsno=?", ed.Kihonkyuu, ed.sno);

						// Each existing employee is expected to have exactly one default-salary
						// row, and its kdf_s1 receives the imported base salary.
						App.Assert(cnt == 1);
					}
				}

				trans.Commit();
				App.ReloadAllEmployeeData();
			}


		}

		private string BoolToString(bool b)
		{
			if (b)
				return "○";
			else
				return "×";
		}

		/// <summary>
		/// Only the exact string "○" reads as true; "×", blank or any other text gives false, which
		/// matches what BoolToString writes.
		/// </summary>
		private bool StringToBool(string s)
		{
			if (s == "○")
				return true;
			else
				return false;
		}

		/// <summary>
		/// Assigned by Export for the span of its using block and used by Write.
		/// </summary>
		private System.IO.StreamWriter writer;

		/// <summary>
		/// Wraps the field in double quotes, doubles any embedded quote, and writes null as an
		/// empty pair. For example, ab"c becomes "ab""c".
		/// </summary>
		private void Write(string field)
		{
			this.writer.Write("\"" + (field ?? "").Replace("\"", "\"\"") + "\"");
		}

		/// <summary>
		/// Writes one line per employee, with columns in the same order that PrepareImport reads
		/// them, so an exported file can be imported again. Text fields are quoted by Write; dates
		/// use yyyy/MM/dd, flags use ○/×, and numbers and enum conversions are unquoted. On any
		/// exception it shows a message and returns false, possibly leaving a partly written file.
		/// </summary>
		public bool Export(string filePath)
		{

			System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

			//ファイルを開く
			try
			{
				using (this.writer = new System.IO.StreamWriter(filePath, false, enc))
				{

					//ヘッダを記入する
					this.writer.Write("#社員コード,姓,名,姓カナ,名カナ,職位名,郵便番号,住所１,住所２,電話番号,メールアドレス,生年月日,性別,在職区分,入社年月日,退社年月日,月額区分,基本給区分,基本給,社会保険加入,標準報酬月額,社員区分,雇用保険加入,平日普通,平日深夜,休日普通,休日深夜,欠勤,不就労,未使用,年調対象,障害者区分,寡婦区分,勤労学生,災害者,外国人\r\n");

					//社員ごとに記入する
					foreach (EmployeeData ed in App.EmpList)
					{

						this.Write(ed.code);
						this.writer.Write(",");
						this.Write(ed.lname);
						this.writer.Write(",");
						this.Write(ed.fname);
						this.writer.Write(",");
						this.Write(ed.lkana);
						this.writer.Write(",");
						this.Write(ed.fkana);
						this.writer.Write(",");
						this.Write(ed.classname);
						this.writer.Write(",");
						this.Write(ed.postno);
						this.writer.Write(",");
						this.Write(ed.address1);
						this.writer.Write(",");
						this.Write(ed.address2);
						this.writer.Write(",");
						this.Write(ed.telno);
						this.writer.Write(",");
						this.Write(ed.email);
						this.writer.Write("," + ed.birthdate.ToString("yyyy/MM/dd"));
						this.writer.Write("," + Enums.SexToString(ed.sex));
						this.writer.Write("," + Enums.ZaishokuKubunToString(ed.zaishokukubun));
						this.writer.Write("," + ed.enterdate.ToString("yyyy/MM/dd"));
						this.writer.Write("," + ed.quitdate.ToString("yyyy/MM/dd"));
						this.writer.Write("," + Enums.GetsugakuKubunToString(ed.getsugakukubun));
						this.writer.Write("," + Enums.KihonkyuuKubunToString(ed.kihonkyukubun));
						this.writer.Write("," + ed.Kihonkyuu.ToString());
						this.writer.Write("," + this.BoolToString(ed.kenkouhoken));
						this.writer.Write("," + ed.hyoujyunhoushugetsugaku.ToString());
						this.writer.Write("," + Enums.ToString(ed.kubun));
						this.writer.Write("," + this.BoolToString(ed.koyouhihokensha));
						this.writer.Write("," + ed.kt_h_h.ToString());
						this.writer.Write("," + ed.kt_h_s.ToString());
						this.writer.Write("," + ed.kt_k_h.ToString());
						this.writer.Write("," + ed.kt_k_s.ToString());
						this.writer.Write("," + ed.kt_kekkin.ToString());
						this.writer.Write("," + ed.kt_hushuurou.ToString());
						this.writer.Write("," + ed.yuukyuu.ToString());
						this.writer.Write("," + this.BoolToString(ed.nenmatsutaishou));
						this.writer.Write("," + Enums.ShougaishaKubunToString(ed.shougaishakubun));
						this.writer.Write("," + Enums.KahuKubunToString(ed.kahukubun));
						this.writer.Write("," + this.BoolToString(ed.kinrougakuseikubun));
						this.writer.Write("," + this.BoolToString(ed.saigaishakubun));
						this.writer.Write("," + this.BoolToString(ed.gaikokujinkubun));

						//改行
						this.writer.Write("\r\n");

					}
				}
			}
			catch (System.Exception e)
			{
				App.DumpException("指定されたファイルに書き込めません。\n他のアプリケーションで使用中でないか確認してください。", e);

				return false;
			}

			return true;
		}


		/// <summary>
		/// Opens an existing file with its associated program if FindExecutable finds one,
		/// otherwise in Notepad. A missing path only shows a message box.
		/// </summary>
		public static void OpenCSVFile(string filePath)
		{
			
			if (System.IO.File.Exists(filePath))
			{
				//ファイルに関連付けされたアプリケーション（Excel）でファイルを開く
				System.Text.StringBuilder sb = new StringBuilder(255);
				if (FindExecutable(filePath, null, sb) > 32)
				{
					System.Diagnostics.Process.Start(filePath);
				}
				//関連付けされたアプリケーションがない環境の時はメモ帳で開く
				else
				{
					System.Diagnostics.Process.Start("notepad", filePath);
				}
			}
		    else
		    {
				Util.MsgBox("ファイルが見つかりません。\n" + filePath);
		    }
		}

		#endregion

	}
}
