using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	public class StartTests
	{
		static FileManageForm ShowFileManageForm(string company, int year)
		{
			FileManageForm form = new FileManageForm();
			form.Show();
			Find<TextBox>(form, "txtCompanyName").Text = company;
			Find<NumericUpDown>(form, "numYear").Value = year;
			return form;
		}

		[Fact]
		public void FileManageFormCreatesAFileForANewCompanyAndReturnsItsPath()
		{
			TestApp.Start();
			int max = Consts.COMPANY_MAX;
			Consts.COMPANY_MAX = int.MaxValue;
			try
			{
				string name = TestApp.NewCompanyName();
				using (FileManageForm form = ShowFileManageForm(name, 2023))
				{
					Find<Button>(form, "btnCreate").PerformClick();

					Assert.Equal(DialogResult.OK, form.DialogResult);
					Assert.Equal(App.DataDirectory + "/" + name + "_2023.kdb", form.SelectedFilePath);
					KyuyoFile meta = KyuyoFile.LoadMetaData(form.SelectedFilePath);
					Assert.Equal(name, meta.CompanyName);
					Assert.Equal(2023, meta.ProcessYear);
				}

				// A name holding a character that a file name may not hold is refused.
				string bad = TestApp.NewCompanyName() + "?";
				using (FileManageForm form = ShowFileManageForm(bad, 2023))
				{
					Assert.Equal(1, ClosingMessageBoxes(() => Find<Button>(form, "btnCreate").PerformClick()));
					Assert.Null(form.SelectedFilePath);
					Assert.False(File.Exists(App.DataDirectory + "/" + bad + "_2023.kdb"));
				}
			}
			finally
			{
				Consts.COMPANY_MAX = max;
			}
		}

		[Fact]
		public void FileManageFormRefusesACompanyPastTheLimitButNotANewYear()
		{
			TestApp.Start();
			string known = TestApp.NewCompanyName();
			KyuyoFile.Create(known, 2023);
			int max = Consts.COMPANY_MAX;
			// The data folder now holds exactly as many companies as the limit allows (or more,
			// when other runs add theirs meanwhile).
			Consts.COMPANY_MAX = Directory.GetFiles(App.DataDirectory, "*.kdb")
				.Select(p => Path.GetFileName(p)).Select(n => n.Contains("_") ? n.Substring(0, n.IndexOf('_')) : "").Distinct().Count();
			try
			{
				string name = TestApp.NewCompanyName();
				using (FileManageForm form = ShowFileManageForm(name, 2024))
				{
					Assert.Equal(1, ClosingMessageBoxes(() => Find<Button>(form, "btnCreate").PerformClick()));
					Assert.Null(form.SelectedFilePath);
					Assert.False(File.Exists(App.DataDirectory + "/" + name + "_2024.kdb"));
				}
				using (FileManageForm form = ShowFileManageForm(known, 2024))
				{
					Find<Button>(form, "btnCreate").PerformClick();
					Assert.Equal(App.DataDirectory + "/" + known + "_2024.kdb", form.SelectedFilePath);
				}
			}
			finally
			{
				Consts.COMPANY_MAX = max;
			}
		}

		[Fact]
		public void FileManageFormOpensAFileOnlyWithItsPasswordAndARecentDatabaseVersion()
		{
			TestApp.Start();
			KyuyoFile locked = KyuyoFile.Create(TestApp.NewCompanyName(), 2024);
			KyuyoFile old = KyuyoFile.Create(TestApp.NewCompanyName(), 2024);
			DB db = new DB(locked.Path);
			SystemData.Update(db, "password", "abc");
			db.Close();
			db = new DB(old.Path);
			SystemData.Update(db, "db_version", 3);		// MinDBVersion is 4
			db.Close();

			using (FileManageForm form = new FileManageForm())
			{
				form.Show();
				ListView list = Find<ListView>(form, "listView1");
				Func<KyuyoFile, string, int> open = (file, password) => {
					list.Items.Cast<ListViewItem>().Single(i => ((KyuyoFile)i.Tag).Path == file.Path).Selected = true;
					Find<TextBox>(form, "txtPassword").Text = password;
					return ClosingMessageBoxes(() => Find<Button>(form, "btnOpen").PerformClick());
				};

				Assert.Equal(1, open(locked, "abd"));
				Assert.Equal(1, open(old, ""));
				Assert.Null(form.SelectedFilePath);
				Assert.Equal(0, open(locked, "abc"));
				Assert.Equal(locked.Path, form.SelectedFilePath);
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
		}

		[Fact]
		public void RegistrationFormRefusesAnInvalidKeyAndClosingGivesTrialMode()
		{
			TestApp.Start();
			Assert.False(Registration.IsRegistered());
			App.Mode = App.ApplicationMode.Normal;
			int messages = -1;
			bool stayedOpen = false;

			// While CustomerRegistrationCheck shows the dialog, type an invalid key, press 登録, then
			// close the dialog.
			using (Timer driver = new Timer { Interval = 100 })
			{
				driver.Tick += delegate {
					RegistrationForm form = Application.OpenForms.OfType<RegistrationForm>().FirstOrDefault();
					if (form == null) return;
					driver.Stop();
					Find<TextBox>(form, "txtLicenseKey").Text = "AB1234567";
					messages = ClosingMessageBoxes(() => Find<Button>(form, "btnRegister").PerformClick());
					stayedOpen = form.Visible && !form.IsRegistered;
					form.Close();
				};
				driver.Start();
				App.CustomerRegistrationCheck();
			}

			Assert.Equal(1, messages);
			Assert.True(stayedOpen);
			Assert.Equal(App.ApplicationMode.Trial, App.Mode);
			Assert.False(Registration.IsRegistered());
		}

		/// <summary>
		/// Under Mono a dialog shown while another form is active takes that form as its owner, and
		/// a dialog let go undisposed is disposed by its finalizer, which lays out the owner: when
		/// the owner is garbage too, that ends the process. Started as Program.Main does, each
		/// dialog of the start and of the menus is disposed once the program lets go of it.
		/// </summary>
		[Fact]
		public void DialogsAreDisposedOnceTheProgramLetsGoOfThem()
		{
			KyuyoFile file = TestApp.OpenNewFile(2024);
			new EmployeeData { code = EmployeeData.FormatCode("1"), lname = "年調", fname = "太郎", birthdate = new DateTime(1980, 5, 1), enterdate = new DateTime(2010, 4, 1), nenmatsutaishou = true }.Insert();
			List<string> shown = new List<string>(), undisposed = new List<string>();
			// What is done in a dialog before it is closed: the picker opens the file, the first
			// bonus dialog goes on to the bonus screen, and two dialogs open a dialog of their own.
			var inDialog = new Dictionary<Type, Action<Form>> {
				{ typeof(FileManageForm), f => { ((FileManageForm)f).SelectedFilePath = file.Path; f.DialogResult = DialogResult.OK; } },
				{ typeof(ShouyoKaisuuForm), f => f.DialogResult = shown.Count(n => n == "ShouyoKaisuuForm") == 1 ? DialogResult.OK : DialogResult.Cancel },
				{ typeof(KyuyoForm), f => Find<Button>(Find<DateControl>(f, "date4"), "button1").PerformClick() },
				{ typeof(NenmatsuPrintForm), f => Find<Button>(f, "btnSelectEmployee").PerformClick() },
			};
			var busy = new HashSet<Form>();
			using (Timer closer = new Timer { Interval = 50 })
			{
				closer.Tick += delegate {
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !busy.Contains(f)).ToArray())
					{
						string name = f.GetType().Name;
						if (name != "MessageBoxForm")
						{
							shown.Add(name);
							undisposed.Add(name);
							f.Disposed += delegate { undisposed.Remove(name); };
						}
						Action<Form> act;
						if (!inDialog.TryGetValue(f.GetType(), out act)) { f.Close(); continue; }
						busy.Add(f);
						f.BeginInvoke((Action)(() => { act(f); if (f.Visible) f.Close(); busy.Remove(f); }));
					}
				};
				closer.Start();
				App.Start();
				using (MainForm main = new MainForm())
				{
					main.Shown += delegate {
						foreach (string button in new[] { "btnSyouyo", "button1", "btnMenuKyuuryou", "btnKyuyoSikyuubiSettei", "btnNenmatu",
								"btnNenmatsuPrint", "btnHuyou", "btnEmployeeInfo", "btnImportEmployee", "btnNenmatu", "btnInfo" })
							Find<Button>(main, button).PerformClick();
						((ContextMenuStrip)typeof(MainForm).GetField("contextMenuStrip1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
							.GetValue(main)).Items["バージョン情報VToolStripMenuItem"].PerformClick();
						main.Close();
					};
					Application.Run(main);
				}
			}

			Assert.Equal(new[] { "AboutBox", "FileManageForm", "GregorianDateForm", "HuyouForm", "ImportEmployeeForm", "KyuyoForm",
				"NenmatsuPrintForm", "RegistrationForm", "SelectEmployeeForm", "ShouyoKaisuuForm" }, shown.Distinct().OrderBy(n => n));
			// The employee list stays for the next print until the employees change.
			Assert.Equal(new[] { "SelectEmployeeForm" }, undisposed);
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
