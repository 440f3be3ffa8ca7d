/*
 * Allows a ClickOnce self-update only after a web service confirms a support contract, then checks
 * for a new deployment, installs it and offers a restart. Update first calls IsSupportJoin with
 * the license key, which fills the static support fields shared by all instances. Only a positive
 * answer lets Update reach the deployment steps. The showMessage flag is stored on each call and
 * decides whether status texts appear, but the restart prompt is always shown.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;

using System.Deployment.Application;
using ZenveTec.ClickOnce;

namespace kyuyo
{
    class MyUpdate
    {
        /// <summary>
        /// This is only ever set to true here, so once a check succeeds it stays true for the rest
        /// of the process.
        /// </summary>
        public static bool isSupportJoin = false;
        /// <summary>
        /// Holds the whole days left until dtSupportEnd, truncated. For example, an end date 10
        /// days 5 hours away gives 10, and a past end gives a negative count. It stays 0 if the
        /// date line does not parse.
        /// </summary>
        public static int supportRest = 0;
        public static DateTime dtSupportEnd;
        private bool showMessage;

        public bool IsSupportJoin(string lkey)
        {
            try
            {
                HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(@"http://www.updates.example/kyuyo/system/update_check/?lkey=" + lkey + "&ver=2");

                // A null Proxy sends the request directly, bypassing the system proxy.
                myRequest.Proxy = null;

                HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();

                Encoding enc = Encoding.GetEncoding("UTF-8");

                //文字コードを指定して受け取るためにStreamReaderオブジェクトを作成する
                Stream resStream = myResponse.GetResponseStream();
                StreamReader sr = new StreamReader(resStream, enc);

                //残りを読み込む
                string result = sr.ReadLine();
                string dt = sr.ReadLine();

                //閉じる
                sr.Close();

                long l = 0;
                // The reply is read as two lines, a status number and then the end date. A missing
                // or non-numeric first line leaves l at 0, which counts as not joined.
                long.TryParse(result, out l);
                if (l == 1)
                {
                    isSupportJoin = true;
                    if (DateTime.TryParse(dt, out dtSupportEnd))
                    {
                        supportRest = (dtSupportEnd - DateTime.Now).Days;
                    }
                }
                return l == 1;
            }
            catch (WebException)
            {
                // Only network failures land here and return false; other exceptions propagate to
                // the catch-all in Update.
                Debug.Print("インターネットに接続できませんでした。");
                return false;
            }
        }

        /// <summary>
        ///     Simple update example
        /// </summary>
        public void Update(string lkey, bool _showMessage)
        {
            Trace.WriteLine("MyUpdate:Update");
            showMessage = _showMessage;

            try
            {
                if (!IsSupportJoin(lkey))
                {
                    if(_showMessage) Util.MsgBox("この機能はサポート契約にご加入いただいているお客様のみご利用になれます。\nライセンスキーが登録されていないか、このライセンスキーはサポート契約に加入していません。");
                    return;
                }
            }
            catch
            {
                // Any other failure of the support check aborts silently with only a trace line,
                // even when messages were requested.
                Trace.WriteLine("MyUpdate 例外発生");
                return;
            }

            if (ClickOnceAppDeployment.IsNetworkDeployed)
            {
                ClickOnceAppDeployment activationInfo = ClickOnceAppDeployment.CurrentDeployment;

                // A false result also covers a check that errored or was canceled, so the else
                // branch reads ProcessingMode to tell those apart from an up-to-date result.
                if (activationInfo.CheckForUpdate())
                {
                    bool successful = false;
                    successful = activationInfo.Update(activationInfo.IsUpdateRequired);
                    if (successful)
                    {
                        // This uses MessageBox directly, so the prompt appears even when
                        // showMessage is false.
                        DialogResult result = MessageBox.Show("アプリケーションは更新されました。\nアプリケーションを新しいバージョンに切り替えるには現在実行中のアプリケーションを再起動する必要があります。\n\nアプリケーションを再起動しますか？\n（※OSは再起動しません。）", "今すぐ再起動しますか？", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The mutex is closed before Application.Restart, which exits this
                            // process and starts a new instance.
                            Program.CloseMutex();
                            Application.Restart();
                        }
                    }
                    else
                    {
                        switch (activationInfo.ProcessingMode)
                        {
                            case ProcessingMode.Error:
                                // Errors show nothing here. In debug builds, Debug.Assert in the
                                // default case flags any mode not expected after a failed update.
                                break;
                            case ProcessingMode.Canceled:
                                ShowMessage("処理をキャンセルしました。");
                                break;
                            case ProcessingMode.Skipped:
                                ShowMessage("処理をスキップしました。");
                                break;
                            default:
                                Debug.Assert(false);
                                break;
                        }
                    }
                }
                else
                {
                    switch (activationInfo.ProcessingMode)
                    {
                        case ProcessingMode.Canceled:
                            ShowMessage("処理をキャンセルしました。");
                            break;
                        case ProcessingMode.Error:
                            break;
                        case ProcessingMode.Completed:
                            ShowMessage("お使いのアプリケーションは最新の状態です。");
                            break;
                        default:
                            Debug.Assert(false);
                            break;
                    }
                }
            }
            else
            {
                ShowMessage("ClickOnceで配置されたアプリケーションではありません。");
            }
        }

        private void ShowMessage(string s)
        {
            // Every status text passes through this gate, using the flag captured at the start of
            // Update.
            if (showMessage)
                MessageBox.Show(s);
        }

    }
}
