/*
 * Drives the company settings window and the main window as a user would, then checks what was
 * saved and what the rest of the program reads afterwards. Controls are found by name through
 * TestApp.Find, and buttons are pressed with PerformClick. Modal dialogs block the caller, so
 * WhenShown hooks the dialog's actions to Application.Idle before the click that opens it. Saved
 * values are checked in the objects the app keeps and again after switching to another new file
 * and back, so they must come from the file itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	public class CompanyTests
	{
		static void Click(Form form, string name)
		{
			Find<Button>(form, name).PerformClick();
		}

		/// <summary>
		/// Runs act on the dialog of type T once it is shown (ShowDialog blocks the caller).
		/// </summary>
		static void WhenShown<T>(Action<T> act) where T : Form
		{
			// The variable is declared null first so that the lambda can refer to itself when it
			// unsubscribes.
			EventHandler idle = null;
			idle = (s, e) =>
			{
				// Idle fires repeatedly while the dialog's message loop runs. Until a visible
				// dialog of type T exists, the handler just waits for the next Idle.
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (dialog == null) return;
				// Unsubscribing before act runs keeps act from running a second time when it
				// clicks OK or opens another dialog.
				Application.Idle -= idle;
				act(dialog);
			};
			// Registration has to come before the click that shows the dialog, because that click
			// returns only after the dialog closes.
			Application.Idle += idle;
		}

		/// <summary>
		/// Show keeps the window modeless, so the test goes on and can set its controls directly.
		/// </summary>
		static CompanyForm OpenCompanyForm()
		{
			CompanyForm form = new CompanyForm();
			form.Show();
			return form;
		}

		[Fact]
		public void SavedSettingsAreThereAfterSwitchingToAnotherFileAndBack()
		{
			KyuyoFile file = TestApp.OpenNewFile(2024);
			// The month is set to 7 so a later check can show that saving and reloading keep the
			// month in use.
			App.LastUsedMonth = 7;
			CompanyForm form = OpenCompanyForm();
			Find<TextBox>(form, "txtName").Text = "株式会社さくら商事";
			Find<TextBox>(form, "txtKanaName").Text = "サクラショウジ";
			Find<TextBox>(form, "txtPostno").Text = "100-0005";
			// The postal code lookup fills the address box. The house number is then appended, so
			// the saved address joins both parts.
			Click(form, "btnFindAddress");
			Assert.Equal("東京都千代田区丸の内", Find<TextBox>(form, "txtAddress").Text);
			Find<TextBox>(form, "txtAddress").Text += "1-1-1";
			Find<TextBox>(form, "txtTelno").Text = "03-1234-5678";
			Find<TextBox>(form, "txtDelegateName").Text = "桜 太郎";
			// The five parts are saved joined with hyphens, and part 3 can be read back by index.
			string[] roudouHoken = { "13", "1", "01", "123456", "000" };
			for (int i = 0; i < 5; i++)
				Find<TextBox>(form, "txtRoudouHoken" + i).Text = roudouHoken[i];
			Find<ComboBox>(form, "cmbNenmatsuKanpu").SelectedIndex = 1;
			Find<ComboBox>(form, "cmbNenmatsuTyoushuu").SelectedIndex = 1;
			Find<ComboBox>(form, "cmbKenkouHokenRound").SelectedIndex = 1;
			Find<ComboBox>(form, "cmbKouseiNenkinRound").SelectedIndex = 0;
			Find<ComboBox>(form, "cmbJikyuuRound").SelectedIndex = 2;
			// txtKtHH and txtKtKekkin appear among the saved overtime factors, while txtOver60 is
			// stored separately in tb_value under jikangai_over60.
			Find<TextBox>(form, "txtKtHH").Text = "1.3";
			Find<TextBox>(form, "txtKtKekkin").Text = "7.5";
			Find<TextBox>(form, "txtOver60").Text = "1.6";
			Find<TextBox>(form, "txtKenpo1").Text = "10.01";
			Find<TextBox>(form, "txtKenpo2").Text = "11.61";
			Find<TextBox>(form, "txtKousei").Text = "18.3";
			Find<CheckBox>(form, "chkShahoAuto").Checked = true;
			// Tokyo in the shipped table: 9.98%, with care insurance 9.98 + 1.60.
			Assert.Equal("自動：9.98％", Find<Label>(form, "lblKenpo1Auto").Text);
			Assert.Equal("自動：11.58％", Find<Label>(form, "lblKenpo2Auto").Text);
			// With the automatic employment rate on, Calc.雇用保険料率 follows the shipped table at
			// once. It is 6 before the change and 7 after index 2 is saved, which is stored as
			// koyou_jigyou 3.
			Find<CheckBox>(form, "chkKoyouAuto").Checked = true;
			Assert.Equal(6, Calc.雇用保険料率);
			Find<ComboBox>(form, "cmbKoyouJigyou").SelectedIndex = 2;
			// The typed 9 is saved as koyou_ritsu even though Calc uses the automatic 7 while
			// koyouritsu_auto is on.
			Find<TextBox>(form, "txtKoyou").Text = "9";
			Find<ComboBox>(form, "cmbKyuyoTiming").SelectedIndex = 0;
			Find<TextBox>(form, "txtGensenSeiribangou").Text = "12345678";
			Find<ComboBox>(form, "cmbGensenNouhu").SelectedIndex = 1;
			Find<TextBox>(form, "txtPassword").Text = "himitsu";
			Find<TextBox>(form, "txtPassword2").Text = "himitsu";
			Click(form, "btnSave");
			form.Dispose();

			// What the other screens read is loaded again, and the month in use is kept.
			Assert.Equal("株式会社さくら商事", App.Company.cmp_name);
			Assert.Equal(3, App.systemData.koyou_jigyou);
			Assert.Equal(7, Calc.雇用保険料率);	// 建設の事業: 7/1000 in the shipped table
			Assert.Equal(7, App.LastUsedMonth);

			// Opening another new file replaces App.Company and App.systemData, so the values read
			// after switching back come from the saved file.
			TestApp.OpenNewFile(2024);
			App.SwitchKyuyoFile(file.Path);
			CompanyData c = App.Company;
			Assert.Equal("株式会社さくら商事", c.cmp_name);
			Assert.Equal("サクラショウジ", c.cmp_kananame);
			Assert.Equal("100-0005", c.cmp_postno);
			Assert.Equal("東京都千代田区丸の内1-1-1", c.cmp_address);
			Assert.Equal("03-1234-5678", c.cmp_telno);
			Assert.Equal("桜 太郎", c.cmp_delegatename);
			Assert.Equal("13-1-01-123456-000", c.cmp_roudouhokenbangou);
			Assert.Equal("123456", c.GetRoudouHokenBangouPart(3));
			Assert.Equal(NenmatsuKanpu.January, c.cmp_nenmatsukanpu);
			Assert.True(c.IsDoNenmatsuTyoushuu(1));
			Assert.Equal(new long[] { 1, 0, 2 }, new[] { c.cmp_kenkouhokenround, c.cmp_kouseinenkinround, c.cmp_jikyuuround });
			Assert.Equal(new[] { 1.3f, 1.5f, 1.35f, 1.6f, 7.5f, 1.0f },
				new[] { c.cmp_kt_h_h, c.cmp_kt_h_s, c.cmp_kt_k_h, c.cmp_kt_k_s, c.cmp_kt_kekkin, c.cmp_kt_hushuurou });
			SystemData sd = App.systemData;
			Assert.Equal(10.01, sd.kenpo_ritsu1);
			Assert.Equal(11.61, sd.kenpo_ritsu2);
			Assert.Equal(18.3, sd.kousei_ritsu);
			Assert.True(sd.koyouritsu_auto);
			Assert.Equal(3, sd.koyou_jigyou);
			Assert.Equal(9, sd.koyou_ritsu);
			Assert.Equal(KyuyoTiming.Tougetsu, sd.kyuyo_timing);
			Assert.Equal("12345678", sd.gensen_senribangou);
			Assert.False(sd.IsNouhushoMaitsuki);
			Assert.Equal("himitsu", sd.password);
			// The password is also kept in the file's metadata, which LoadMetaData reads from the
			// path.
			Assert.Equal("himitsu", KyuyoFile.LoadMetaData(file.Path).Password);
			// jikangai_over45 was not edited and keeps 1.25.
			Assert.Equal("1.25", App.DB.GetOne("select val_value from tb_value where val_name='jikangai_over45'"));
			Assert.Equal("1.6", App.DB.GetOne("select val_value from tb_value where val_name='jikangai_over60'"));
		}

		[Fact]
		public void DepartmentsAreAddedRenamedAndMovedThroughTheDepartmentDialog()
		{
			KyuyoFile file = TestApp.OpenNewFile(2024);
			CompanyForm form = OpenCompanyForm();
			// The third tab holds the department tree, whose first root node is the company.
			Find<TabControl>(form, "tabControl1").SelectedIndex = 2;
			TreeView tree = Find<TreeView>(form, "treeDepartment");

			WhenShown<AddDepartmentForm>(d => { Find<TextBox>(d, "txtDepartmentName").Text = "営業部"; Click(d, "btnOK"); });
			Click(form, "btnAddDepartment");
			// Selecting 営業部 before the second add makes the new department its child.
			tree.SelectedNode = tree.Nodes[0].Nodes[0];
			WhenShown<AddDepartmentForm>(d => { Find<TextBox>(d, "txtDepartmentName").Text = "東京支店"; Click(d, "btnOK"); });
			Click(form, "btnAddDepartment");
			Assert.Equal("東京支店", tree.Nodes[0].Nodes[0].Nodes[0].Text);

			// Rename the branch and move it from under 営業部 to the company itself.
			tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
			WhenShown<AddDepartmentForm>(d =>
			{
				Find<TextBox>(d, "txtDepartmentName").Text = "大阪支店";
				// Tag 0 selects the company's own entry as parent; it is saved with dep_sno 0 and
				// parent -1.
				Find<KyuyoComboBox>(d, "cmbParent").SelectByTag(0L);
				Click(d, "btnOK");
			});
			Click(form, "btnEditDepartment");
			form.Dispose();

			// departments is the list in memory. LoadBySno(1) reads company 1 from the file again,
			// to show that the rename and the new parent 0 were written.
			Assert.Equal(new[] { "", "営業部", "大阪支店" },
				App.Company.departments.Cast<DepartmentData>().Select(d => d.dep_name).ToArray());
			CompanyData saved = new CompanyData();
			saved.LoadBySno(1);
			Assert.Equal(new[] { "0::-1", "1:営業部:0", "2:大阪支店:0" },
				saved.departments.Cast<DepartmentData>().Select(d => d.dep_sno + ":" + d.dep_name + ":" + d.dep_parentsno).ToArray());
		}

		[Fact]
		public void RenamedItemsAreInTheLoadedItemLists()
		{
			TestApp.OpenNewFile(2024);
			CompanyForm form = OpenCompanyForm();
			// Grid row 15 becomes item 1 of the non-taxable list, so that list starts at grid row
			// 14 (15 - 14 = 1).
			Find<DataGridView>(form, "gridShikyuu").Rows[1].Cells[1].Value = "住宅手当";
			Find<DataGridView>(form, "gridShikyuu").Rows[15].Cells[1].Value = "出張日当";
			Find<DataGridView>(form, "gridKoujyo").Rows[4].Cells[1].Value = "住民税";
			Find<DataGridView>(form, "gridKintai").Rows[0].Cells[1].Value = "出勤";
			Click(form, "btnSave");
			form.Dispose();

			// Each item list the other screens use is reloaded after saving, and the untouched row
			// 0 keeps 基本給.
			Assert.Equal("住宅手当", App.KyuyoKazeiKoumokuList[1].name);
			Assert.Equal("基本給", App.KyuyoKazeiKoumokuList[0].name);
			Assert.Equal("出張日当", App.KyuyoHikazeiKoumokuList[1].name);
			Assert.Equal("住民税", App.KyuyoKoujyoKoumokuList[4].name);
			Assert.Equal("出勤", App.KyuyoKintaiKoumokuList[0].name);
			// LoadAll reads the deduction items from the file, so the rename was saved and not
			// only held in memory.
			Assert.Equal("住民税", KyuyoKoujyoKoumoku.LoadAll()[4].name);
		}

		[Fact]
		public void PayDateSetInTheDialogIsTheMonthsPayDate()
		{
			TestApp.OpenNewFile(2024);
			App.LastUsedMonth = 3;
			// DontCheckNews is set while MainForm is shown and restored in finally, so the setting
			// ends as it was before the test.
			bool dontCheckNews = App.Registration.DontCheckNews;
			App.Registration.DontCheckNews = true;
			try
			{
				using (MainForm main = new MainForm())
				{
					main.Show();
					Click(main, "btnMenuKyuuryou");
					bool startsAtMarch = false;
					// The dialog opens on LastUsedMonth, 3. The handler records that, sets the
					// fourth month's pay date, selects that month and confirms.
					WhenShown<KyuyoForm>(form =>
					{
						startsAtMarch = form.SelectedMonth == 3 && Find<RadioButton>(form, "rbMonth3").Checked;
						Find<DateControl>(form, "date4").SetDateTime(new DateTime(2024, 4, 25));
						Find<RadioButton>(form, "rbMonth4").Checked = true;
						Click(form, "btnOK");
					});
					Click(main, "btnKyuyoSikyuubiSettei");
					Assert.True(startsAtMarch);

					// The salary screen moves to the chosen month, as its month button does.
					Assert.Equal(4, App.LastUsedMonth);
					Assert.Equal("4月の給与　支給日 令和06年4月25日", Find<Label>(main, "lblMonth").Text);
				}
			}
			finally
			{
				App.Registration.DontCheckNews = dontCheckNews;
			}
			// LoadAll is indexed from 0, so month 4 is saved[3]. Month 5 keeps the date the new
			// file gave it.
			Assert.Equal(new DateTime(2024, 4, 25), App.GetKyuyoData(4).kml_sikyuubi);
			KyuyoData[] saved = KyuyoData.LoadAll();
			Assert.Equal(new DateTime(2024, 4, 25), saved[3].kml_sikyuubi);
			Assert.Equal(new DateTime(2024, 5, 31), saved[4].kml_sikyuubi);
		}
	}
}
