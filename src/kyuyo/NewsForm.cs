/*
 * The news window. CheckForUpdate reads the number published at UpdateInfoVersionUrl and, when it
 * is newer than the last one seen (Settings.LastInfoVersion), reads the news page at UpdateInfoUrl;
 * it runs on the main window's background worker, so it touches no control. Shown, the window
 * reads them itself if that has not happened, shows the page as text and records its number as
 * seen; the settings are saved when the program ends.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace kyuyo
{
    /// <summary>
    /// お知らせ画面
    /// </summary>
    public class NewsForm : Form
    {
        /// <summary>
        /// 未読のお知らせがあるか
        /// </summary>
        public bool NewsExist = false;

        // 公開されているお知らせの番号
        int infoVersion = 0;

        // お知らせの本文（未取得ならnull）
        string newsText = null;

        public NewsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 新着のお知らせがあるか確認する（バックグラウンドで呼ばれる）
        /// </summary>
        public void CheckForUpdate()
        {
            // NewsExist is false both when nothing newer is published and when the check fails, so
            // the caller cannot tell the two apart. ReadNews also leaves infoVersion and newsText
            // on this instance for the Load handler to reuse.
            NewsExist = ReadNews(false);
        }

        // お知らせの番号を読み、前に見たものより新しければ（allならいつでも）本文も読む。読めなければfalse。
        bool ReadNews(bool all)
        {
            try
            {
                // Trim drops surrounding whitespace and line breaks, so "12\n" parses as 12. Text
                // that is not a number makes int.Parse throw, which the catch below turns into
                // false.
                infoVersion = int.Parse(Download(Properties.Settings.Default.UpdateInfoVersionUrl).Trim());
                // With LastInfoVersion 12, a published 12 returns false without downloading the
                // page, while 13 goes on to read it. infoVersion keeps the published number even
                // when this returns false.
                if (!all && infoVersion <= Properties.Settings.Default.LastInfoVersion)
                {
                    return false;
                }
                // If this download throws, infoVersion has already been updated but newsText keeps
                // its previous value, null on the first try.
                newsText = ToText(Download(Properties.Settings.Default.UpdateInfoUrl));
                return true;
            }
            catch (Exception)
            {
                // Every exception, network or parse, ends here. Debug.Print writes only in builds
                // with DEBUG defined, so a release build fails silently.
                Debug.Print("お知らせを確認できませんでした。");
                return false;
            }
        }

        static string Download(string url)
        {
            using (WebClient client = new WebClient())
            {
                // A null Proxy makes WebClient connect without any proxy.
                client.Proxy = null;
                // DownloadString decodes the response text with this encoding.
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        // HTMLを文字だけにする（この画面はページを文字で表示する）
        static string ToText(string html)
        {
            // \1 makes the closing tag match the opening name, the lazy .*? stops at the first
            // such closing tag, and Singleline lets it span lines, so each head, script or style
            // element is removed with its content.
            string s = Regex.Replace(html, @"<(head|script|style)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // This runs before line breaks are inserted, otherwise they would be collapsed too;
            // the page's own line breaks become single spaces.
            s = Regex.Replace(s, @"\s+", " ");
            // "<p>a</p><p>b</p>" becomes "<p>a\r\n<p>b\r\n", and after the next step "a\r\nb".
            s = Regex.Replace(s, @"<(br|/p|/div|/h\d|/li|/tr)\b[^>]*>", "\r\n", RegexOptions.IgnoreCase);
            // Tags are stripped before decoding so that a decoded "&lt;" is not taken for a tag.
            s = WebUtility.HtmlDecode(Regex.Replace(s, @"<[^>]*>", ""));
            // Removes spaces around each break, so "a \r\n b" becomes "a\r\nb".
            return Regex.Replace(s, @" *\r\n *", "\r\n").Trim();
        }

        private void NewsForm_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged when the value changes, which writes the same
            // value back.
            chkDontCheckNews.Checked = App.Registration.DontCheckNews;

            // メニューから開いたときはここで読む
            if (newsText == null && !ReadNews(true))
            {
                txtNews.Text = "お知らせを取得できませんでした。\r\nインターネットに接続できることを確認してください。";
                // Returning here skips recording the news number as seen.
                return;
            }
            txtNews.Text = newsText;
            // Puts the caret at the start with nothing selected, so the text is not shown
            // highlighted.
            txtNews.Select(0, 0);

            // 見たお知らせの番号を記録する
            if (infoVersion > Properties.Settings.Default.LastInfoVersion)
            {
                // Only ever raised. The new value stays in memory until the settings are saved.
                Properties.Settings.Default.LastInfoVersion = infoVersion;
            }
        }

        private void chkDontCheckNews_CheckedChanged(object sender, EventArgs e)
        {
            // Takes effect in App.Registration as soon as the box is toggled, not on close.
            App.Registration.DontCheckNews = chkDontCheckNews.Checked;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windowsフォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TextBox txtNews;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkDontCheckNews;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNews = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkDontCheckNews = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNews
            // 
            this.txtNews.BackColor = System.Drawing.SystemColors.Window;
            this.txtNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNews.Location = new System.Drawing.Point(0, 0);
            this.txtNews.Multiline = true;
            this.txtNews.Name = "txtNews";
            this.txtNews.ReadOnly = true;
            this.txtNews.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNews.Size = new System.Drawing.Size(584, 381);
            this.txtNews.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkDontCheckNews);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 381);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 40);
            this.panel1.TabIndex = 0;
            // 
            // chkDontCheckNews
            // 
            this.chkDontCheckNews.AutoSize = true;
            this.chkDontCheckNews.Location = new System.Drawing.Point(12, 12);
            this.chkDontCheckNews.Name = "chkDontCheckNews";
            this.chkDontCheckNews.TabIndex = 1;
            this.chkDontCheckNews.Text = "起動時にお知らせを確認しない";
            this.chkDontCheckNews.UseVisualStyleBackColor = true;
            this.chkDontCheckNews.CheckedChanged += new System.EventHandler(this.chkDontCheckNews_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(497, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // NewsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 421);
            this.Controls.Add(this.txtNews);
            this.Controls.Add(this.panel1);
            this.Name = "NewsForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "お知らせ";
            this.Load += new System.EventHandler(this.NewsForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
