using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace kyuyo.Tests
{
	/// <summary>
	/// Starts the program's core as Program.Main does, without its dialogs, and opens payroll files
	/// made for the tests. Company names carry a unique part, so runs never meet each other's files;
	/// when the run ends, the files of the companies it named are removed with their backups.
	/// </summary>
	static class TestApp
	{
		static bool started;
		static readonly List<string> companies = new List<string>();
		static readonly List<string> madeFolders = new List<string>();

		public static void Start()
		{
			if (started) return;
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			App.InitRegistration();
			App.Init();
			foreach (string folder in new[] { App.DataDirectory, Backup.BackupDirectoryPath })
				if (!Directory.Exists(folder)) madeFolders.Insert(0, folder);
			// Program.Main makes the data folder before it opens a file.
			Directory.CreateDirectory(App.DataDirectory);
			AppDomain.CurrentDomain.DomainUnload += (s, e) => RemoveFiles();
			AppDomain.CurrentDomain.ProcessExit += (s, e) => RemoveFiles();
			started = true;
		}

		public static string NewCompanyName(string prefix = "テスト")
		{
			string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
			lock (companies) companies.Add(name);
			return name;
		}

		/// <summary>
		/// Removes every file of the companies this run named, in the data and backup folders, and
		/// the folders the run made when they are left empty.
		/// </summary>
		static void RemoveFiles()
		{
			lock (companies)
			{
				foreach (string folder in new[] { App.DataDirectory, Backup.BackupDirectoryPath })
					foreach (string name in companies)
						if (Directory.Exists(folder))
							foreach (string path in Directory.GetFiles(folder, name + "_*"))
								File.Delete(path);
				companies.Clear();
				foreach (string folder in madeFolders)
					if (Directory.Exists(folder) && Directory.GetFileSystemEntries(folder).Length == 0)
						Directory.Delete(folder);
			}
		}

		/// <summary>
		/// Creates a payroll file for a new company and year and opens it.
		/// </summary>
		public static KyuyoFile OpenNewFile(long year = 2024, string company = null)
		{
			Start();
			KyuyoFile file = KyuyoFile.Create(company ?? NewCompanyName(), year);
			App.SwitchKyuyoFile(file.Path);
			Calc.Init();
			return file;
		}

		/// <summary>
		/// Opens a new 2024 file whose health and employment insurance rates come from the shipped
		/// tables (健保 9.98%, 介護込 11.58%, 雇用保険 6/1000), with the pension rate 18.3%.
		/// </summary>
		public static KyuyoFile OpenWithTableRates()
		{
			KyuyoFile file = OpenNewFile(2024);
			SystemData.Update(App.DB, "shahoritsu_auto", 1);
			SystemData.Update(App.DB, "koyouritsu_auto", 1);
			SystemData.Update(App.DB, "kousei_ritsu", 18.3);
			App.SwitchKyuyoFile(file.Path);
			return file;
		}

		/// <summary>
		/// Runs action while a timer closes every message box it opens; returns how many there were.
		/// </summary>
		public static int ClosingMessageBoxes(Action action)
		{
			int count = 0;
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate {
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
					{
						count++;
						f.Close();
					}
				};
				timer.Start();
				action();
			}
			return count;
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// The file a preview or print writes through the report stand-in.
		/// </summary>
		public static string PrintPath(string sheet)
		{
			return Path.Combine(Directory.GetCurrentDirectory(), "print", sheet + ".txt");
		}
	}
}
