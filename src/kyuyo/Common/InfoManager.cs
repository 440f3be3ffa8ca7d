/*
 * Keeps 1000 numbered info messages and records which were read in a hidden UTF-8 log under
 * App.DataDirectory. Load runs first and marks each entry listed in the log as read. NotifyAll
 * then shows each unread entry in its range and calls SetRead, which flags it and appends it to
 * the same log, so a later Load marks it read again.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace kyuyo.Common
{
    /// <summary>
    /// 情報クラス
    /// </summary>
    class Info
    {
        public bool Read;
        public string InfoString;
    }

    /// <summary>
    /// 情報管理クラス
    /// </summary>
    class InfoManager
    {
        private const int infoNumberMin = 0;
        private const int infoNumberMax = 0;
        /// <summary>
        /// Indexed by info number, so slot i holds the flag and text for number i.
        /// </summary>
        private Info[] infoList = new Info[1000];
        private string logFilePath;

        public InfoManager()
        {
            this.logFilePath = App.DataDirectory + "/InfoManager.log";
            // Every slot gets an object up front, so Read and InfoString can be set without null
            // checks.
            for (int i = 0; i < infoList.Length; i++) infoList[i] = new Info();
        }

        public bool Load()
        {
            try
            {
                if (!File.Exists(logFilePath))
                {
                    // ファイルがなければ作成
                    StreamWriter sw = new StreamWriter(logFilePath, false, Encoding.UTF8);
                    sw.Close();
                    File.SetAttributes(logFilePath, FileAttributes.Hidden);
                }
                StreamReader sr = new StreamReader(logFilePath, Encoding.UTF8);
                using (sr)
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    string[] items = line.Split('|');

                    // Each line is "number|text"; text after a second '|' is dropped, e.g.
                    // "000012|a|b" stores "a".
                    if (items.Length < 2)
                    {
                        continue;
                    }
                    int infoNumber = 0;
                    if (!int.TryParse(items[0], out infoNumber))
                    {
                        continue;
                    }
                    // Both bounds are exclusive, so only numbers 1 to 999 are loaded.
                    if ((infoNumberMin < infoNumber) && (infoNumber < infoList.Length))
                    {
                        infoList[infoNumber].Read = true;
                        infoList[infoNumber].InfoString = items[1];
                    }
                }
                sr.Close();
                return (true);
            }
            catch
            {
                // Any I/O or parse failure is reported as false rather than thrown.
                return (false);
            }
        }

        /// <summary>
        /// 情報を「読じ済」にする。
        /// </summary>
        /// <param name="infoNumber">情報番号</param>
        public void SetRead(int infoNumber)
        {
            infoList[infoNumber].Read = true;
            StreamWriter sw = new StreamWriter(logFilePath, true, Encoding.UTF8);
            // Pads to six digits, e.g. 7 becomes "000007|text", which Load parses back to 7.
            sw.WriteLine(infoNumber.ToString("000000") + "|" + infoList[infoNumber].InfoString);
            sw.Close();
        }

        /// <summary>
        /// 未読の情報を通知する。
        /// </summary>
        public void NotifyAll()
        {
            for (int i = infoNumberMin; i < infoNumberMax; i++)
            {
                if (!this.infoList[i].Read)
                {
                    MessageBox.Show(this.infoList[i].InfoString, System.Windows.Forms.Application.ProductName);
                    infoList[i].Read = true;
                    SetRead(i);
                }
            }
        }
    }
}
