/*
 * Opens the info menu's windows against the shipped data and checks what they show. The tax table
 * window is compared with fixed rows of the three shipped tables. The news window is pointed at a
 * local HTTP server that ServeNews starts on a free loopback port. The calculator is fed
 * expressions through its text box's Enter handler. Settings.Default is static and shared, so the
 * news test restores the values it changes in finally.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Settings = kyuyo.Properties.Settings;
using static kyuyo.Tests.TestApp;

namespace kyuyo.Tests
{
	/// <summary>
	/// The info menu's windows: the tax tables, the news and the calculator.
	/// </summary>
	public class InfoTests
	{
		static string[] Row(ListView list, int index)
		{
			// SubItems starts with the item itself, so the first column is included.
			return list.Items[index].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		[Fact]
		public void ZeigakuhyouFormListsTheShippedTables()
		{
			TestApp.OpenNewFile(2024);
			using (ZeigakuhyouForm form = new ZeigakuhyouForm())
			{
				form.Show();

				// zeigaku.db.sql: 235 rows of the 月額表
				ListView zeigaku = Find<ListView>(form, "listZeigaku");
				Assert.Equal(235, zeigaku.Items.Count);
				// Row 0 is the bracket under 88,000, with 0 in every column and the 乙欄 given as a
				// rate on the excess.
				Assert.Equal(new[] { "0", "88,000", "0", "0", "0", "0", "0", "0", "0", "0", "0＋超過額の3.063%" }, Row(zeigaku, 0));
				Assert.Equal(new[] { "293,000", "296,000", "8,130", "6,520", "4,900", "3,280", "1,670", "50", "0", "0", "" }, Row(zeigaku, 86));
				Assert.Equal("737,000", Row(zeigaku, 234)[0]);

				// shouyo2020.tsv: 173 rows, 乙欄 last
				ListView shouyo = Find<ListView>(form, "listShouyo");
				Assert.Equal(173, shouyo.Items.Count);
				Assert.Equal(new[] { "甲欄 0人", "2.042%", "68", "79" }, Row(shouyo, 1));
				Assert.Equal(new[] { "乙欄", "45.945%", "1,118", "999,999,999" }, Row(shouyo, 172));

				// hokenryou.tsv: grades 1-50; the pay range from KenkouHokenryouTableRow.ToString
				ListView hokenryou = Find<ListView>(form, "listHokenryou");
				Assert.Equal(50, hokenryou.Items.Count);
				Assert.Equal(new[] { "1", "58,000", "      0 ～  62999", "5,788", "2,894", "6,716", "3,358", "16,104", "8,052" }, Row(hokenryou, 0));
				// Only the first three columns of grade 50 are compared; its pay range has an
				// empty upper end.
				Assert.Equal(new[] { "50", "1,390,000", "1355000 ～       " }, Row(hokenryou, 49).Take(3));
			}
		}

		// Serves the version number at /InfoVersion.txt and the page at any other path on 127.0.0.1,
		// with the news settings pointed there.
		static HttpListener ServeNews(string version, string page)
		{
			// Binding to port 0 lets the system choose a free port. The listener is stopped at
			// once so HttpListener can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			HttpListener http = new HttpListener();
			http.Prefixes.Add(url);
			http.Start();
			// GetContext blocks until a request arrives. When the server is stopped or closed it
			// throws, and the catch ends the thread.
			new Thread(() =>
			{
				try
				{
					for (;;)
					{
						HttpListenerContext c = http.GetContext();
						byte[] body = Encoding.UTF8.GetBytes(c.Request.Url.AbsolutePath == "/InfoVersion.txt" ? version : page);
						c.Response.OutputStream.Write(body, 0, body.Length);
						c.Response.Close();
					}
				}
				catch (Exception)
				{
					// stopped
				}
			}) { IsBackground = true }.Start();
			// Both URLs point at the local server, and the caller restores them.
			Settings.Default["UpdateInfoVersionUrl"] = url + "InfoVersion.txt";
			Settings.Default["UpdateInfoUrl"] = url + "index.html";
			return http;
		}

		[Fact]
		public void NewsFormReportsOnlyNewerNewsAndRecordsTheNumberSeen()
		{
			TestApp.Start();
			Settings s = Settings.Default;
			object versionUrl = s["UpdateInfoVersionUrl"], pageUrl = s["UpdateInfoUrl"];
			int last = s.LastInfoVersion;
			HttpListener http = ServeNews("5\r\n",
				"<html><head><title>題</title></head>\n<body>\n  <h1>お知らせ</h1>\n  <p>令和6年分の<b>税額表</b>に対応しました。</p>\n</body></html>");
			try
			{
				// With 4 seen and 5 served, there is news. The page's title, tags and leading
				// spaces are dropped from the shown lines, and afterwards 5 is recorded.
				s.LastInfoVersion = 4;
				using (NewsForm news = new NewsForm())
				{
					news.CheckForUpdate();
					Assert.True(news.NewsExist);
					news.Show();
					Assert.Equal(new[] { "お知らせ", "令和6年分の税額表に対応しました。" }, Find<TextBox>(news, "txtNews").Lines);
				}
				Assert.Equal(5, s.LastInfoVersion);

				NewsForm seen = new NewsForm();
				seen.CheckForUpdate();
				Assert.False(seen.NewsExist);

				// No server: no news and no error.
				http.Stop();
				// Resetting to 0 leaves the stopped server as the only reason NewsExist is false.
				s.LastInfoVersion = 0;
				NewsForm offline = new NewsForm();
				offline.CheckForUpdate();
				Assert.False(offline.NewsExist);
			}
			finally
			{
				http.Close();
				s["UpdateInfoVersionUrl"] = versionUrl;
				s["UpdateInfoUrl"] = pageUrl;
				s.LastInfoVersion = last;
			}
		}

		[Fact]
		public void CalcFormEvaluatesAndReusesEarlierResults()
		{
			using (CalcForm form = new CalcForm())
			{
				form.Show();
				KyuyoTextbox box = Find<KyuyoTextbox>(form, "txtExpression");
				// a division by zero is refused with the window's message and adds no row
				foreach (string expression in new[] { "5/0", "0/0" })
				{
					box.Text = expression;
					// Calling the box's OnKeyEnterDown does what pressing Enter in it does.
					// Exactly one message box must be closed for each expression.
					Assert.Equal(1, ClosingMessageBoxes(() => box.OnKeyEnterDown(box, new KeyEventArgs(Keys.Return))));
				}
				// Only these four add rows, so they are #1 to #4; the refused expressions took no
				// number.
				foreach (string expression in new[] { "(64000+2000)*8.2", "#1 - 400", "#9+1", "10/4" })
				{
					box.Text = expression;
					box.OnKeyEnterDown(box, new KeyEventArgs(Keys.Return));
				}
				// 66,000 x 8.2 = 541,200; #1 is that result; a number with no result yet counts as 0;
				// whole numbers divide as decimals
				ListView list = Find<ListView>(form, "listView1");
				Assert.Equal(new[] { "541200", "540800", "1", "2.5" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
				// The box is emptied after an accepted expression.
				Assert.Equal("", box.Text);
			}
		}
	}
}
