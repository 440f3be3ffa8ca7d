using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Globalization;
using System.Data;
using System.Reflection;


namespace kyuyo
{
	/// <summary>
	/// ユーティリティーライブラリー
	/// </summary>
	class Util
	{
		//Cultureを初期化して和暦をサポートする
		private static CultureInfo s_culture;
		static Util()
		{
			s_culture = new CultureInfo("ja-JP", true);
			s_culture.DateTimeFormat.Calendar = new JapaneseCalendar();
		}

		/// <summary>
		/// メッセージボックスを表示します。
		/// </summary>
		/// <param name="s"></param>
		public static void MsgBox(string s)
		{
			MessageBox.Show(s,Application.ProductName);
		}

		/// <summary>
		/// 文字を全角化
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static String ToZenkaku(string s)
		{
			return Microsoft.VisualBasic.Strings.StrConv(s,Microsoft.VisualBasic.VbStrConv.Wide,0x0411);
		}

		/// <summary>
		/// 値のチェック関数
		/// </summary>
		/// <typeparam name="Type"></typeparam>
		/// <param name="min"></param>
		/// <param name="val"></param>
		/// <param name="max"></param>
		/// <returns></returns>
		public static bool InRange<Type>(Type min,Type val,Type max)
			where Type:IComparable
		{
			if(min.CompareTo(val) <= 0 && val.CompareTo(max) <= 0){
				return true;
			}
			else{
				return false;
			}
		}
		/// <summary>
		/// まっすぐ文字列に変換
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static string ToString(object o)
		{
			if(o == null) return "";
			if(o is DBNull) return "";
			return o.ToString();
		}
		/// <summary>
		/// float型に変換
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static float ToFloat(object o)
		{
			if(o == null) return 0;
			if(o is DBNull) return 0;
			return (float)o;
		}
		/// <summary>
		/// 数字を整数で取り出します。文字列には,を含むことができます
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static long ParseLong(object o)
		{
			if(o == null) return 0;
			if(o is string){
				string s = (string)o;
				if(s == ""){
					return 0;
				}
				long num = 0;
				s = s.Replace(",","");
				long.TryParse(s,out num);
				return num;
			}
			if(o is int || o is long){
				return Convert.ToInt64(o);
			}
			return 0;
		}
		/// <summary>
		/// double型で取り出します
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static double ParseDouble(object o)
		{
			if(o == null || o.ToString() == "") {
				return 0;
			}
			return double.Parse(o.ToString());
		}
		/// <summary>
		/// decimal型で取り出します
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static decimal ParseDecimal(object o)
		{
			if(o == null || o.ToString() == ""){
				return 0.0M;
			}
			else{
				decimal d = 0.0M;
				decimal.TryParse(o.ToString(),out d);
				return d;
			}
		}
		/// <summary>
		/// 数字をDateTime型で取り出します。文字列にはyy-mm-dd形式が入っています。
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static DateTime ParseDateTime(object o)
		{
			if(o == null || o.ToString() == ""){
				return new DateTime();
			}
			return DateTime.Parse(o.ToString());
		}
		/// <summary>
		/// 小数点以下を切り上げ
		/// </summary>
		/// <param name="dValue"></param>
		/// <param name="iDigits"></param>
		/// <returns></returns>
		public static double ToRoundUp(double dValue,int iDigits)
		{
			double dCoef =Math.Pow(10,iDigits);
			return dValue > 0 ? Math.Ceiling(dValue * dCoef) / dCoef : Math.Floor(dValue * dCoef) / dCoef;
		}

		#region 元号
		
		/// <summary>
		/// 和暦元号の数値表現を取得
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static int WarekiGengouInt(int year)
		{
			string gengou = WarekiGengou(year);
			switch (gengou) {
				case "明治": return 0;
				case "大正": return 1;
				case "昭和": return 2;
				case "平成": return 3;
				case "令和": return 4;
			}
			throw new Exception("WarekiGengouInt: 不正なyear");
		}
		/// <summary>
		/// 和暦元号の数値表現を取得
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static int WarekiGengouInt(DateTime dt)
		{
			string gengou = WarekiGengou(dt);
			switch (gengou) {
				case "明治": return 0;
				case "大正": return 1;
				case "昭和": return 2;
				case "平成": return 3;
				case "令和": return 4;
			}
			throw new Exception("WarekiGengouInt: 不正なyear");
		}
		/// <summary>
		/// 和暦元号の文字列表現を取得
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static string WarekiGengou(int year)
		{
			return WarekiGengou(new DateTime(year,1,1));
		}
		/// <summary>
		/// 和暦元号の文字列表現を取得
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static string WarekiGengou(DateTime dt)
		{
			return dt.ToString("gg",s_culture);
		}
		/// <summary>
		/// 和暦年の数値表現を取得
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static long WarekiYear(int year)
		{
			return WarekiYear(new DateTime(year,1,1));
		}
		/// <summary>
		/// 和暦年の数値表現を取得
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static long WarekiYear(DateTime dt)
		{
			var s = dt.ToString("yy",s_culture);
			return long.Parse(s);
		}
		/// <summary>
		/// 和暦元号に続けて和暦年を取得
		/// </summary>
		/// <param name="year"></param>
		/// <returns></returns>
		public static string WarekiGengouYear(int year)
		{
			var dt = new DateTime(year,1,1);
			return dt.ToString("ggyy",s_culture);
		}
		#endregion

		/// <summary>
		/// 年月度が年度に入ってるかチェック
		/// </summary>
		/// <param name="nendo"></param>
		/// <param name="year"></param>
		/// <param name="month"></param>
		/// <returns></returns>
		public static bool IsDouNendo(int nendo,int year,int month)
		{
			if(year == nendo && 4 <= month){
				return true;
			}
			if(year == nendo+1 && month <= 3){
				return true;
			}
			return false;
		}

		/// <summary>
		/// DataSetのデータをフォームの各コントロールに表示します。
		/// </summary>
		/// <param name="form"></param>
		/// <param name="row"></param>
		public static void ShowData(Control form,DataRow row)
		{
			foreach(DataColumn col in row.Table.Columns){
				object o = row[col.ColumnName];
				string s = Util.ToString(row[col.ColumnName]);
				if(o is DBNull) o = "";
				long l = 0;
				if(!long.TryParse(o.ToString(),out l)) l = 0;
				Control[] ctr = form.Controls.Find(col.ColumnName,true);
				foreach(Control i in ctr){
					if(i is CheckBox){
						CheckBox cb = (CheckBox)i;
						if(l == 1) cb.Checked = true;
						else cb.Checked = false;
					}
					else if(i is GroupBox){
						GroupBox gb = (GroupBox)i;
						foreach(Control j in gb.Controls){
							if(j is RadioButton){
								RadioButton rb = (RadioButton)j;
								if((string)rb.Tag == l.ToString()){
									rb.Checked = true;
								}
							}
						}
					}
					else if(i is DateControl){
						DateControl dc = (DateControl)i;
						dc.StrDate = s;
					}
					else if(i is ComboBox){
						ComboBox cb = (ComboBox)i;
						cb.SelectedIndex = (int)l;
					}
					else{
						i.Text = s;
					}
				}
			};
		}
		/// <summary>
		/// フォーム上のデータをすべてクリアします。
		/// </summary>
		/// <param name="form"></param>
		public static void ClearForm(Form form)
		{
			foreach(Control c in form.Controls){
				if(c is TextBox){
					TextBox tb = (TextBox)c;
					tb.Clear();
				}
				else if(c is DateControl){
					DateControl dc = (DateControl)c;
					dc.Clear();
				}
				else if(c is ComboBox){
					ComboBox cb = (ComboBox)c;
					if(cb.Items.Count > 0) cb.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// ComboBoxに値をセットする
		/// </summary>
		/// <param name="combo"></param>
		/// <param name="args"></param>
		public static void SetCandidates(ComboBox combo,params string[] args)
		{
			DataTable tbl = new DataTable("CandidateTable");
			tbl.Columns.Add("Display",typeof(string));
			tbl.Columns.Add("Value",typeof(long));
			for(int i = 0; i < args.Length; i++){
				tbl.Rows.Add(new object[]{args[i],i});
			}
			combo.DataSource = tbl;
			combo.ValueMember = "Value";
			combo.DisplayMember = "Display";
		}
		/// <summary>
		/// DBに保存する値を返す
		/// </summary>
		/// <param name="tb"></param>
		/// <returns></returns>
		public static string DBValue(TextBox tb)
		{
			return tb.Text;
		}
		/// <summary>
		/// DBに保存する値を返す
		/// </summary>
		/// <param name="cb"></param>
		/// <returns></returns>
		public static int DBValue(CheckBox cb)
		{
			return cb.Checked ? 1 : 0;
		}
		/// <summary>
		/// DBに保存する値を返す
		/// </summary>
		/// <param name="cb"></param>
		/// <returns></returns>
		public static int DBValue(ComboBox cb)
		{
			return cb.SelectedIndex;
		}
		/// <summary>
		/// DBに保存する値を返す
		/// </summary>
		/// <param name="rbs"></param>
		/// <returns></returns>
		public static int DBValue(params RadioButton[] rbs)
		{
			for(int i = 0; i < rbs.Length; i++){
				if(rbs[i].Checked) return i;
			}
			return 0;
		}
		/// <summary>
		/// 郵便番号の検索
		/// </summary>
		/// <param name="postno"></param>
		/// <returns></returns>
		public static string FindAddressByPostno(string postno)
		{
			string ret;
			try {
				ret =  Beta.FindAddressByZipcode.Find(App.RuntimePath+"/zip.db",postno);
			}
			catch(Exception err){
				App.DumpException("zip.db 読み込みエラー",err);
				ret = "";
			}
			return ret;
		}
		/// <summary>
		/// ComboBoxの選択肢を選ぶ
		/// </summary>
		/// <param name="cb"></param>
		/// <param name="val"></param>
		public static void SelectItemByLongValue(ComboBox cb,long val)
		{
			int index = 0;
			foreach(object item in cb.Items){
				CustomItem i = (CustomItem)item;
				if((long)i.obj == val){
					cb.SelectedIndex = index;
					break;
				}
				index++;
			}
		}

		/// <summary>
		/// Yes,Noメッセージボックスを表示する
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		public static DialogResult DialogYesNo(string message)
		{
			return MessageBox.Show(message,Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question);
		}

		/// <summary>
		/// 四捨五入
		/// </summary>
		/// <param name="val"></param>
		/// <param name="keta"></param>
		/// <returns></returns>
		public static double Sishagonyuu(double val,int keta)
		{
			return Math.Floor(val / Math.Pow(10,keta)+0.5) * Math.Pow(10,keta);
		}
		/// <summary>
		/// 四捨五入
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static double SishaGonyuu(double val)
		{
			var point = val - Math.Floor(val);
			if(0.5 <= point){
				return Math.Floor(val) + 1;
			}
			return Math.Floor(val);
		}
		/// <summary>
		/// ５捨５超過１繰上げ
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static double GoshaRokunyuu(double val)
		{
			var point = val - Math.Floor(val);
			if(0.5 < point){
				return Math.Floor(val) + 1;
			}
			return Math.Floor(val);
		}
		/// <summary>
		/// 切り捨て
		/// </summary>
		/// <param name="v"></param>
		/// <param name="keta"></param>
		/// <returns></returns>
		public static long Kirisute(long v,long keta)
		{
			return (long)(v / Math.Pow(10,keta)) * (long)Math.Pow(10,keta);
		}
		/// <summary>
		/// 端数モードに応じた規定の丸め処理関数を取得する
		/// </summary>
		/// <returns></returns>
		public static HasuuFunc GetHasuuFunc(HasuuMode mode)
		{
			switch(mode){
				case HasuuMode.KIRIAGE: return new HasuuFunc(Math.Ceiling);
				case HasuuMode.KIRISUTE: return new HasuuFunc(Math.Floor);
				case HasuuMode.SISSHAGONYUU: return new HasuuFunc(Util.SishaGonyuu);
				case HasuuMode.GOSHAROKUNYUU: return new HasuuFunc(Util.GoshaRokunyuu);
			}
			throw new Exception("端数モードが不正な値です。");
		}
		/// <summary>
		/// 数字だけの文字列
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static bool IsNumeric(string str)
		{
			return IsNumeric(str,0,long.MaxValue);
		}
		/// <summary>
		/// min以上max以下の数字だけの文字列
		/// </summary>
		/// <param name="str"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <returns></returns>
		public static bool IsNumeric(string str,long min,long max)
		{
			long v;
			if(long.TryParse(str,out v) && min <= v && v <= max) return true;
			return false;
		}
		/// <summary>
		/// 先月を取り出す
		/// </summary>
		/// <param name="year"></param>
		/// <param name="month"></param>
		/// <param name="outYear"></param>
		/// <param name="outMonth"></param>
		public static void PreviousMonth(long year,long month,out long outYear,out long outMonth)
		{
			if(month == 1){
				outYear = year-1;
				outMonth = 12;
			}
			else{
				outYear = year;
				outMonth = month-1;
			}
		}

		/// <summary>
		/// ３桁区切りのカンマを入れてフォーマット
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string FormatMoney(long value)
		{
			return string.Format("{0:#,##0}",value);
		}
		/// <summary>
		/// ３桁区切りのカンマを入れてフォーマット（マイナス表示は▲）
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string FormatMoney2(long value)
		{
			string minus = "";
			if(value < 0){
				minus = "▲";
				value = 0-value;
			}
			return minus+string.Format("{0:#,##0}",value);
		}
		/// <summary>
		/// ３桁区切りのカンマを入れてフォーマット
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string FormatMoney(string value)
		{
			long l;
			if(long.TryParse(value,out l)){
				return FormatMoney(long.Parse(value));
			}
			else{
				return value;
			}
		}
		/// <summary>
		/// ３桁区切りのカンマを入れてフォーマット（マイナス表示は▲）
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string FormatMoney2(string value)
		{
			long l;
			if(long.TryParse(value,out l)){
				return FormatMoney2(long.Parse(value));
			}
			else{
				return value;
			}
		}
		/// <summary>
		/// 0を空白にする
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string ZeroToBlank(string s)
		{
			if(s == "0") return "";
			return s;
		}
		/// <summary>
		/// 0を空白にする
		/// </summary>
		/// <param name="v"></param>
		/// <returns></returns>
		public static string ZeroToBlank(long v)
		{
			return ZeroToBlank(v.ToString());
		}
		/// <summary>
		/// 指定の範囲に収める
		/// </summary>
		/// <param name="min"></param>
		/// <param name="value"></param>
		/// <param name="max"></param>
		/// <returns></returns>
		public static long Clamp(long min,long value,long max)
		{
			if(value < min) return min;
			else if(value > max) return max;
			else return value;
		}
		/// <summary>
		/// 値が０未満なら０を返す
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static long ToNonNegative(long val)
		{
			if(val < 0) return 0;
			return val;
		}
		/// <summary>
		/// 先頭の０をすべて削除する
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string LTrimZero(string s)
		{
			for(int i = 0; i < s.Length; i++){
				if(s[i] != '0') return s.Substring(i);
			}
			return "";
		}
		/// <summary>
		/// 指定した日付より前ならばTrue
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static bool IsDateOlder(DateTime dt,long year,long month,long day)
		{
			if(dt.Year > year) return false;
			if(dt.Year == year){
				if(dt.Month > month) return false;
				if(dt.Month == month){
					if(dt.Day >= day) return false;
					return true;
				}
				return true;
			}
			return true;
		}
		/// <summary>
		/// 市区町村名のみを取り出す
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string ExtractCityName(string s)
		{
			int start;
			int len;
			char[] ch1 = new char[]{'都','道','府','県'};
			char[] ch2 = new char[]{'市','区','町','村'};
			// 都道府県 ends at the third character or later, so 京都府 is not cut at its 都.
			start = s.IndexOfAny(ch1,Math.Min(2,s.Length))+1;
			len = s.IndexOfAny(ch2,start)-start+1;
			if(len == 1){
				//市区町村名の先頭が「○○郡」の可能性があるとき
				//後ろを再度検索する
				len = s.IndexOfAny(ch2,start+1)-start+1;
			}
			if(0 < len){
				return s.Substring(start,len);
			}
			else{
				return "";
			}
		}
		/// <summary>
		/// エクセルのセル位置を返す
		/// </summary>
		/// <param name="line"></param>
		/// <param name="col"></param>
		/// <returns></returns>
		public static string ExcelCellName(int line,int col)
		{
			string column;
			if(col > 26) {
				column = char.ConvertFromUtf32(char.ConvertToUtf32("A",0)+(col-1)/26-1)+
					char.ConvertFromUtf32(char.ConvertToUtf32("A",0)+(col-1)%26);
			}
			else{
				column = char.ConvertFromUtf32(char.ConvertToUtf32("A",0)+(col-1));
			}
			return column + line.ToString();
			
		}

		/// <summary>
		/// 文字の範囲を外れたら空文字列を返す
		/// </summary>
		/// <param name="s"></param>
		/// <param name="startIndex"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public static string SubString(string s,int startIndex,int length)
		{
			try{
				if(length < 0) return "";
				if(startIndex < 0) startIndex = 0;
				if(s.Length < startIndex) return "";
				if(s.Length < startIndex+length) return s.Substring(startIndex);
				return s.Substring(startIndex,length);
			}
			catch{
				return "";
			}
		}

		/// <summary>
		/// ショートカットを作成する
		/// </summary>
		/// <param name="target"></param>
		/// <param name="filename"></param>
		/// <param name="description"></param>
		/// <param name="icon"></param>
		private static void CreateShortCut(string target,string filename,string description,string icon)
		{
			if(File.Exists(target) && !File.Exists(filename)){
				//ショートカット作成
				IWshRuntimeLibrary.IWshShell shell = new IWshRuntimeLibrary.WshShell();
				IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(filename);
				shortcut.TargetPath = target;
				shortcut.Description = description;
				shortcut.WorkingDirectory = Path.GetDirectoryName(target);
				if(icon != "") shortcut.IconLocation = icon;
				shortcut.Save();
			}
		}
		/// <summary>
		/// ショートカットを作成する
		/// </summary>
		public static void CreateShortCut()
		{
			try{
				string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
				string startup = System.Environment.GetFolderPath(System.Environment.SpecialFolder.StartMenu);
				string shortcutName = System.IO.Path.GetFullPath(desktop+"/"+App.ApplicationTitle+".lnk");
				string exe = Assembly.GetEntryAssembly().Location;
				string dir = Path.GetDirectoryName(exe);
				string ClickOnceDir = startup+"/プログラム/Example Software";
				string ClickOnceFile = ClickOnceDir+"/"+App.ApplicationTitle+".appref-ms";
				string description = App.ApplicationTitle;
				string icon = Assembly.GetEntryAssembly().Location + ",0";

				CreateShortCut(ClickOnceFile, shortcutName,description,icon);
				//マニュアルのショートカットを作成
				CreateShortCut(dir+"/runtime"+kyuyo.Properties.Settings.Default.ManualPath,startup+"/プログラム/Example Software/給与マイスターマニュアル.lnk","給与マイスターマニュアル","");

			}
			catch{
			}
		}
		/// <summary>
		/// フォルダがなかったら作る
		/// </summary>
		/// <param name="directoryPath"></param>
		/// <returns></returns>
		public static bool EnsureDirectory(string directoryPath)
		{
			if(Directory.Exists(directoryPath) == false)
			{
				try {
					Directory.CreateDirectory(directoryPath);
				}
				catch{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// 再帰的にノードを取り出す
		/// </summary>
		/// <param name="top"></param>
		/// <param name="outList"></param>
		public static void GetAllNodesRecursive(TreeNode top,ArrayList outList)
		{
			outList.Add(top);
			foreach(TreeNode node in top.Nodes){
				GetAllNodesRecursive(node,outList);
			}
		}

	}
}
