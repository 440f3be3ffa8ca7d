/*
 * Tests the program's own controls: the era date control, the numeric text box, the employee tree
 * and the dependants window. Protected members are reached either through the small subclass Box
 * or by reflection through Call. The tree and dependants tests open a new file first, so those
 * controls have departments and employees to show.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	public class ControlTests
	{
		/// <summary>
		/// The method is looked up on the given type rather than on the target's runtime type, so
		/// the declaring class can be named. If no method matches, GetMethod returns null and
		/// Invoke fails.
		/// </summary>
		static object Call(object target, Type type, string method, params object[] args)
		{
			return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}

		[Fact]
		public void DateControlKeepsReiwaDatesInAndOut()
		{
			TestApp.Start();
			DateControl dc = new DateControl();

			// A date in Reiwa shows the era name and a two-digit year, while StrDate gives the
			// Western date with slashes.
			dc.SetDateTime(new DateTime(2025, 4, 1));
			Assert.Equal("令和", Find<ComboBox>(dc, "cmbGengou").Text);
			Assert.Equal("07", Find<TextBox>(dc, "txtYear").Text);
			Assert.Equal("2025/04/01", dc.StrDate);
			// The last day of Heisei still shows 平成, so the era is chosen by the full date and not
			// by the year alone.
			dc.SetDateTime(new DateTime(2019, 4, 30));
			Assert.Equal("平成", Find<ComboBox>(dc, "cmbGengou").Text);
			Assert.Equal("2019/04/30", dc.StrDate);

			// Typed into a cleared control, the year is taken in the current era.
			dc.Clear();
			Find<TextBox>(dc, "txtYear").Text = "7";
			Find<TextBox>(dc, "txtMonth").Text = "12";
			Find<TextBox>(dc, "txtDay").Text = "25";
			// OnValidating parses the typed parts; it is called directly because no focus change
			// happens here. Year 7 in the current era gives 2025.
			Call(dc, typeof(Control), "OnValidating", new CancelEventArgs());
			Assert.Equal(new DateTime(2025, 12, 25), dc.GetDateTime());
		}

		/// <summary>
		/// Exposes the protected key handling. Refuses tells whether OnKeyPress marked the
		/// character handled, that is, dropped it. PressEnter tells whether ProcessDialogKey took
		/// Enter.
		/// </summary>
		class Box : KyuyoTextbox
		{
			public bool Refuses(char c)
			{
				KeyPressEventArgs e = new KeyPressEventArgs(c);
				OnKeyPress(e);
				return e.Handled;
			}
			public bool PressEnter() { return ProcessDialogKey(Keys.Return); }
		}

		[Fact]
		public void IntegerTextboxTakesDigitsKeepsTheRangeAndShowsSeparators()
		{
			Box box = new Box { Type = KyuyoTextboxType.Integer, MinValue = -100, MaxValue = 2000000 };
			// Full-width letters are refused just as ASCII ones are. Digits, the minus sign and
			// backspace pass, and a box of type Any accepts letters.
			Assert.True(box.Refuses('a'));
			Assert.True(box.Refuses('ｍ'));
			Assert.False(box.Refuses('7'));
			Assert.False(box.Refuses('-'));
			Assert.False(box.Refuses('\b'));
			Assert.False(new Box { Type = KyuyoTextboxType.Any }.Refuses('a'));

			// Text above MaxValue reads back as MaxValue, and a LongValue below MinValue is
			// written as MinValue, so the range holds both ways.
			box.Text = "3000000";
			Assert.Equal(2000000, box.LongValue);
			box.LongValue = -500;
			Assert.Equal("-100", box.Text);
			// FormatMoney adds thousands separators to Text, and LongValue still parses the number
			// back.
			box.FormatMoney = true;
			box.LongValue = 1234567;
			Assert.Equal("1,234,567", box.Text);
			Assert.Equal(1234567, box.LongValue);
			box.LongValue = 0;
			Assert.Equal("0", box.Text);
			// With ShowZero off, 0 is shown as an empty box.
			box.ShowZero = false;
			box.LongValue = 0;
			Assert.Equal("", box.Text);

			// Enter goes to OnKeyEnterDown, not on to the form, only when it is set.
			Assert.False(box.PressEnter());
			Keys seen = Keys.None;
			box.OnKeyEnterDown = (s, e) => seen = e.KeyCode;
			Assert.True(box.PressEnter());
			Assert.Equal(Keys.Return, seen);
		}

		static EmployeeData NewEmployee(string code, string fname, long deptsno, long zaishokukubun)
		{
			EmployeeData e = new EmployeeData();
			e.code = code;
			e.lname = "山田";
			e.fname = fname;
			e.deptsno = deptsno;
			e.zaishokukubun = zaishokukubun;
			e.sno = e.Insert();
			App.AddEmployee(e);
			return e;
		}

		[Fact]
		public void EmployeeTreeShowsDepartmentsEmployeesAndTheRetired()
		{
			KyuyoFile file = TestApp.OpenNewFile(2025);
			// Insert gives the department its dep_sno, which the employees below then use. deptsno
			// 0 puts an employee directly under the company node.
			DepartmentData dept = new DepartmentData(-1, "営業部", 0);
			dept.Insert();
			App.Company.departments.Add(dept);
			EmployeeData boss = NewEmployee("00000001", "一郎", 0, 0);
			EmployeeData sales = NewEmployee("00000002", "花子", dept.dep_sno, 0);
			// zaishokukubun 1 lists this employee under 退職者 instead of under 営業部.
			EmployeeData gone = NewEmployee("00000003", "次郎", dept.dep_sno, 1);

			EmployeeTree tree = new EmployeeTree();
			tree.BuildByEmployeeList(App.EmpList);

			Assert.Equal(3, tree.TreeView.ImageList.Images.Count);
			TreeNodeCollection roots = tree.TreeView.Nodes;
			Assert.Equal(new[] { file.CompanyName, "退職者" }, roots.Cast<TreeNode>().Select(n => n.Text).ToArray());
			EmployeeTreeNode company = (EmployeeTreeNode)roots[0];
			Assert.Equal(EmployeeNodeType.COMPANY, company.Type);
			// Departments come before employees. An employee's text is the code in brackets, then
			// the family and given names joined by a full-width space.
			Assert.Equal(new[] { "営業部", "[00000001] 山田　一郎" }, company.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
			EmployeeTreeNode deptNode = (EmployeeTreeNode)company.Nodes[0];
			Assert.Equal(EmployeeNodeType.DEPARTMENT, deptNode.Type);
			Assert.Equal(dept.dep_sno, deptNode.Sno);
			EmployeeTreeNode salesNode = (EmployeeTreeNode)deptNode.Nodes.Cast<TreeNode>().Single();
			Assert.Equal(sales.sno, salesNode.Sno);
			Assert.Same(sales, salesNode.EmployeeData);
			Assert.Equal(gone.sno, ((EmployeeTreeNode)roots[1].Nodes.Cast<TreeNode>().Single()).Sno);

			// A dragged department is moved as a copy, which keeps what each node stands for.
			EmployeeTreeNode copy = (EmployeeTreeNode)deptNode.Clone();
			Assert.Equal(EmployeeNodeType.DEPARTMENT, copy.Type);
			Assert.Equal(dept.dep_sno, copy.Sno);
			// Clone copies the child nodes too, and the copy of an employee node points to the
			// same EmployeeData object.
			EmployeeTreeNode copied = (EmployeeTreeNode)copy.Nodes[0];
			Assert.Equal(EmployeeNodeType.EMPLOYEE, copied.Type);
			Assert.Same(sales, copied.EmployeeData);

			// Enter in the search box selects the employee found by name.
			TextBox search = Find<TextBox>(tree, "txtSearch");
			search.Text = "花子";
			// ProcessDialogKey is declared on KyuyoTextbox, so Call names that type; it returns
			// true when Enter is handled.
			Assert.True((bool)Call(search, typeof(KyuyoTextbox), "ProcessDialogKey", Keys.Return));
			Assert.Equal(sales.sno, tree.GetSelectedNode().Sno);
			// Built again, the tree is searched among its new nodes only.
			tree.BuildByEmployeeList(App.EmpList);
			Call(search, typeof(KyuyoTextbox), "ProcessDialogKey", Keys.Return);
			Call(search, typeof(KyuyoTextbox), "ProcessDialogKey", Keys.Return);
			Assert.Same(tree.TreeView, tree.GetSelectedNode().TreeView);
		}

		[Fact]
		public void HuyouFormShowsAndSavesADependantBornInReiwa()
		{
			TestApp.OpenNewFile(2025);
			EmployeeData emp = NewEmployee("00000001", "太郎", 0, 0);
			emp.shougaishakubun = 1;
			emp.Save();
			// The second dependant row, index 1, is filled in with SQL, using a birth date string
			// in the file's slash format.
			App.DB.Execute("update tb_huyoushinzoku set hsz_name=?, hsz_zokugara=?, hsz_birthdate=? where hsz_sno=?",
				"山田　桜", "子", "2020/06/15", HuyouShinzokuData.Load(emp.sno)[1].hsz_sno);

			using (HuyouForm form = new HuyouForm(emp.sno))
			{
				form.Show();
				Assert.Equal("山田　桜", Find<TextBox>(form, "huyouName1").Text);
				Assert.Equal("2020/06/15", Find<DateControl>(form, "huyouBirthDate1").StrDate);
				// 基礎控除 380,000 + 障害者 270,000
				Assert.Equal("650,000", Find<TextBox>(form, "txtHonninKoujyo").Text);

				// btnDecide saves the window's values. The birth date read back must be the same
				// string, so showing and saving leave a Reiwa date unchanged.
				Find<Button>(form, "btnDecide").PerformClick();
			}
			Assert.Equal("2020/06/15", HuyouShinzokuData.Load(emp.sno)[1].hsz_birthdate);
		}
	}
}
