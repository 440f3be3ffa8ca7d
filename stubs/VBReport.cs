/*
 * Stand-in for the VBReport Excel-template report control (VBReport.XlsReportCtrl), a commercial
 * renderer and printer that is not available here. It fills no real sheet: it records the pages
 * and cells the program fills, and PreView, DoPrint and PDF write them as plain text, one line per
 * cell ("sheet<TAB>cell<TAB>value"), so that a print can be checked by reading the file.
 * PreView and DoPrint write print/<first sheet>.txt under the working directory; a print by another
 * routine of the program whose first sheet the same control already wrote (the ledger total after
 * the withholding ledgers) writes print/<first sheet> (2).txt, and so on. PDF writes the path it is
 * given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace VBReport.XlsReportCtrl
{
	public enum xlCtrlMode { xlCtrlModeNormal, xlDesign, xlExecute, xlDevelopReal }

	public enum xlPattern { xlPatternNone = 0 }

	public class XlsReportEventArgs : EventArgs { }

	public delegate void XlsReportEventHandler(object sender, XlsReportEventArgs e);

	public class XlsReportCtrl : Control
	{
		readonly List<string> lines = new List<string>();
		string firstSheet;
		string sheet;
		// Each print name this control wrote, with the program's method that printed it.
		readonly Dictionary<string, MethodBase> printers = new Dictionary<string, MethodBase>();

		public XlsReportCtrl()
		{
			Start = new StartObject(this);
			Page = new PageObject(this);
			Out = new OutObject(this);
			Printer = new PrinterObject();
		}

		public xlCtrlMode CtrlMode { get; set; }
		public string FileName { get; set; }
		public string ErrorMessage { get; set; }
		public event XlsReportEventHandler Error;
		public StartObject Start { get; private set; }
		public PageObject Page { get; private set; }
		public OutObject Out { get; private set; }
		public PrinterObject Printer { get; private set; }

		public CellObject Cell(string name)
		{
			return new CellObject(this, name);
		}

		void Write(string path)
		{
			if (sheet == null && lines.Count == 0)
			{
				ErrorMessage = "ページがありません。";
				if (Error != null) Error(this, new XlsReportEventArgs());
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
		}

		public class StartObject
		{
			readonly XlsReportCtrl owner;
			internal StartObject(XlsReportCtrl owner) { this.owner = owner; }

			public void File()
			{
				owner.lines.Clear();
				owner.firstSheet = null;
				owner.sheet = null;
				owner.lines.Add("# template\t" + owner.FileName);
			}
		}

		public class PageObject
		{
			readonly XlsReportCtrl owner;
			internal PageObject(XlsReportCtrl owner) { this.owner = owner; }

			public void Begin(string sheetName, string page)
			{
				owner.sheet = sheetName;
				if (owner.firstSheet == null) owner.firstSheet = sheetName;
				owner.lines.Add("# page\t" + sheetName + "\t" + page);
			}

			public void End()
			{
				owner.sheet = null;
			}
		}

		public class OutObject
		{
			readonly XlsReportCtrl owner;
			internal OutObject(XlsReportCtrl owner) { this.owner = owner; }

			public void PreView(int left, int top, int width, int height)
			{
				DoPrint();
			}

			public void DoPrint()
			{
				string first = owner.firstSheet ?? "report", name = first;
				MethodBase m, caller = new StackTrace().GetFrames().Select(f => f.GetMethod()).First(b => b.DeclaringType != typeof(OutObject));
				for (int n = 2; owner.printers.TryGetValue(name, out m) && m != caller; n++) name = first + " (" + n + ")";
				owner.printers[name] = caller;
				owner.Write(Path.Combine(Path.Combine(Directory.GetCurrentDirectory(), "print"), name + ".txt"));
			}

			public void PDF(string path)
			{
				owner.Write(path);
			}
		}

		public class PrinterObject
		{
			public bool ColorMode { get; set; }
		}

		public class CellObject
		{
			readonly XlsReportCtrl owner;
			readonly string name;
			internal CellObject(XlsReportCtrl owner, string name)
			{
				this.owner = owner;
				this.name = name;
				Attr = new AttrObject();
			}

			public AttrObject Attr { get; private set; }

			public object Value
			{
				set { owner.lines.Add(owner.sheet + "\t" + name + "\t" + Convert.ToString(value)); }
			}
		}

		public class AttrObject
		{
			public xlPattern Pattern { get; set; }
		}
	}
}
