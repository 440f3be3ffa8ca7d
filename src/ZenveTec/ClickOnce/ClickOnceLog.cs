/*
 * Points the ClickOnce deployment log at a temporary file for the lifetime of one instance, used
 * through a using block. The constructor reads the LogFilePath value under the current user's
 * Deployment key. If that value is empty, or is a custom path left behind by an earlier instance,
 * it asks WinINet for a new cache file with a log extension and writes its path to both
 * LogFilePath and ExecutingCustomLogMode. Dispose commits that file as a cache entry under the
 * same URL name and deletes both values, but only when this instance wrote them.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ZenveTec.ClickOnce
{
    /// <summary>
    /// 出力するログファイルのパスを、特定の場所に変更する機能を提供します。
    /// </summary>
    internal sealed class ClickOnceLog : IDisposable
    {
        /// <summary>
        /// レジストリ キー パスを表します。
        /// </summary>
        /// <remarks>
        /// CurrentUser の下にある任意のサブキーを指定できます。
        /// </remarks>
        private const string regKeyPath = @"SOFTWARE\Classes\Software\Microsoft\Windows\CurrentVersion\Deployment";
        /// <summary>
        /// ログファイル パスのレジストリ値の名前を表します。
        /// </summary>
        private const string regValueName = @"LogFilePath";
        /// <summary>
        /// 実行モードのレジストリ値の名前を表します。
        /// </summary>
        private const string regExecutingMode = @"ExecutingCustomLogMode";
        /// <summary>
        /// カスタム ログ ファイルを識別するプレフィックスを表します。
        /// </summary>
        private const string prefixCustomLogUrl = "ZenveTec_ClickOnce_CustomLog_";

        /// <summary>
        /// WinINet キャッシュ エントリを作成するときに使用する URL 名を表します。
        /// </summary>
        private string customLogUrl;
        /// <summary>
        /// 一時的に保存しておくログファイル パスを表します。
        /// </summary>
        private string savedLogFilePath;
        /// <summary>
        /// カスタム ログ ファイル モードで実行されているかどうかを示す値を表します。
        /// </summary>
        private bool isExecutingCustomLogMode;

        #region モードを初期化するメソッド群
        /// <summary>
        /// ClickOnceLog クラスの新しいインスタンスを初期化し、カスタム ログ ファイル モードを開始します。
        /// </summary>
        public ClickOnceLog()
        {
            // Ticks make the cache URL name differ per instance, so each run gets its own cache
            // entry. The same name is reused in Dispose to commit the file.
            this.customLogUrl = prefixCustomLogUrl + DateTime.Now.Ticks.ToString();
            this.savedLogFilePath = null;
            this.isExecutingCustomLogMode = false;

            // レジストリから取得したログファイル パスを設定し、
            // 有効でなければ、カスタム ログ ファイル パスを用意する
            this.LogFilePath = this.GetLogFilePathFromRegistry();
            // Null or empty means the registry held no usable path: no value, an unreadable key,
            // or a leftover custom path rejected by GetLogFilePathFromRegistry. A path set by
            // someone else is kept as it is, ExecutingCustomLogMode stays false, and Dispose then
            // touches nothing.
            if (string.IsNullOrEmpty(this.LogFilePath))
            {
                // ログファイル パスが無効なので、WinINet から取得したログファイル パスをレジストリに登録する
                string customLogFilePath = this.GetLogFilePathFromWinINet(this.customLogUrl);
                // CreateUrlCacheEntry supplies a fresh local file name inside the WinINet cache;
                // null here means that call failed or threw.
                if (!string.IsNullOrEmpty(customLogFilePath))
                {
                    if (this.SetLogFilePathToRegistry(customLogFilePath))
                    {
                        // The mode is switched on only after both registry values were written, so
                        // the cleanup in Dispose is enabled only when there is something of this
                        // instance's to remove.
                        this.ExecutingCustomLogMode = true;
                        this.LogFilePath = customLogFilePath;
                    }
                }
                else
                {
                    // Debug.Assert stops only debug builds. Otherwise the instance carries on with
                    // a null LogFilePath and the mode off, and Dispose does nothing.
                    Debug.Assert(false, "ログ ファイル パスを決定できませんでした。");
                }
            }
        }
        #endregion

        #region ログファイル パスのレジストリと相互作用するメソッド群
        /// <summary>
        /// ログファイル パスと、実行モードのレジストリの値を取得します。
        /// </summary>
        /// <returns>
        /// 有効なログファイル パスを返します。有効でない場合は null を返します。
        /// </returns>
        private string GetLogFilePathFromRegistry()
        {
            // Both start as null, so any exception caught below makes the method return null.
            string logFilePath = null;
            string executingMode = null;

            try
            {
                // OpenSubKey opens the key read-only and returns null when the key does not exist,
                // hence the null check.
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(regKeyPath))
                {
                    if (rk != null)
                    {
                        // The as cast turns a value stored with another registry type into null
                        // instead of throwing.
                        logFilePath = rk.GetValue(regValueName) as string;
                        executingMode = rk.GetValue(regExecutingMode) as string;
                    }
                }
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.IO.IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }

            // Equal values mean the path was written by SetLogFilePathToRegistry and never
            // removed, because Dispose did not run or its delete failed. Such a path is treated as
            // absent, so a fresh cache file replaces it. A LogFilePath with no
            // ExecutingCustomLogMode value is returned unchanged.
            if ((executingMode != null) && (logFilePath == executingMode))
            {
                // 実行モードのレジストリの値として保存されているログファイル パスが、
                // 現在のログファイル パスと同値ならば、
                // レジストリから取得したログファイル パスは有効ではないと判断する
                return null;
            }

            // 実行モードは "カスタム ログ ファイル モード" では無いか、
            // 値が一致しないならば、保存しておいたログファイル パスを返す
            return logFilePath;
        }

        /// <summary>
        /// レジストリにログファイル パス情報を保存します。
        /// </summary>
        /// <param name="customLogFilePath">
        /// カスタム ログ ファイル パスを指定します。
        /// </param>
        /// <returns>
        /// レジストリにログファイル パス情報が保存できた場合は true を、
        /// そうでない場合は false を返します。
        /// </returns>
        private bool SetLogFilePathToRegistry(string customLogFilePath)
        {
            try
            {
                // CreateSubKey opens the key for writing and creates it first if it is missing.
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(regKeyPath))
                {
                    if (rk != null)
                    {
                        rk.SetValue(regValueName, customLogFilePath);
                        // The same path is stored as the mode marker, so that
                        // GetLogFilePathFromRegistry can recognise it later by comparing the two
                        // values.
                        rk.SetValue(regExecutingMode, customLogFilePath);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // Any of these failures returns false, so the constructor leaves custom mode off
                // and LogFilePath stays empty.
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// レジストリからログファイル パス情報を削除します。
        /// </summary>
        /// <returns>
        /// レジストリからログファイル パス情報が削除できた場合は true を、
        /// そうでない場合は false を返します。
        /// </returns>
        private bool DeleteLogFilePathFromRegistry()
        {
            try
            {
                // CreateSubKey gives write access here. If the key is missing, it creates an empty
                // key before the deletes.
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(regKeyPath))
                {
                    if (rk != null)
                    {
                        // Passing false for throwOnMissingValue makes deleting an absent value a
                        // no-op, so a value already removed does not fail the call.
                        rk.DeleteValue(regValueName, false);
                        rk.DeleteValue(regExecutingMode, false);
                    }
                }
            }
            catch (ArgumentNullException)
            {
                // On failure both values may stay in the registry. The next constructor then sees
                // them as equal and treats the path as a leftover.
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region キャッシュと相互作用するメソッド群
        /// <summary>
        /// WinINet を通じて、キャッシュからログファイル パスを取得します。
        /// </summary>
        /// <param name="urlName">
        /// キャッシュ エントリを作成するときに使用する URL 名を表します。
        /// </param>
        /// <returns>
        /// ログファイルのフルパスを返します。
        /// </returns>
        public string GetLogFilePathFromWinINet(string urlName)
        {
            string logFilePath = null;
            try
            {
                // CreateUrlCacheEntry writes the local file name into this buffer, so its capacity
                // must cover a full path.
                StringBuilder sb = new StringBuilder(261);    // 260 + '\0'
                // The "log" extension names the cache file with that extension. A false return
                // gives null, and so does any exception caught below, because logFilePath is still
                // null at that point.
                if (!CreateUrlCacheEntry(urlName, 0, "log", sb, 0))
                {
                    return null;
                }
                logFilePath = sb.ToString();
            }
            catch (ArgumentNullException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.IO.IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return logFilePath;
        }

        /// <summary>
        /// WinINet を通じて、キャッシュに一時的なログファイル パスを保存します。
        /// </summary>
        /// <param name="urlName">
        /// キャッシュ エントリを作成するときに使用する URL 名を表します。
        /// </param>
        /// <param name="logFilePath">
        /// ログファイルのフルパスを表します。
        /// </param>
        public void CommitLogFilePathFromWinINet(string urlName, string logFilePath)
        {
            // Commits the file created by CreateUrlCacheEntry under the same URL name, with
            // CacheEntryType 4 and no header, extension or original URL.
            CommitUrlCacheEntry(urlName, logFilePath, 0, 0, 4, null, 0, null, null);
        }
        #endregion

        #region プロパティの定義
        /// <summary>
        /// レジストリに一時的に登録されたログファイル パスを取得または設定します。
        /// </summary>
        public string LogFilePath
        {
            get
            {
                return this.savedLogFilePath;
            }
            set
            {
                this.savedLogFilePath = value;
            }
        }

        /// <summary>
        /// カスタム ログ ファイル モードで実行されているかどうかを示す値を取得または設定します。
        /// </summary>
        public bool ExecutingCustomLogMode
        {
            get
            {
                return this.isExecutingCustomLogMode;
            }
            set
            {
                this.isExecutingCustomLogMode = value;
            }
        }
        #endregion

        /// <summary>
        /// カスタム ログ ファイル モードを終了し、一時的にレジストリに登録した情報を削除し
        /// ログファイル パスをレジストリに戻します。
        /// </summary>
        void IDisposable.Dispose()
        {
            // Dispose is an explicit interface member, so it runs only through a using block or a
            // cast to IDisposable. The commit comes first, while LogFilePath still names the cache
            // file. Removing both registry values afterwards lets the deployment log return to its
            // default location.
            if (this.ExecutingCustomLogMode)
            {
                // カスタム ログ ファイル モードを終了する
                this.CommitLogFilePathFromWinINet(
                        this.customLogUrl,
                        this.LogFilePath);

                // レジストリの一時的なログファイル パスを削除し、
                // デフォルトのログファイル パスを再設定する
                this.DeleteLogFilePathFromRegistry();
            }
        }

        #region WinINet の P/Invoke
        /// <summary>
        /// WinINet キャッシュ エントリを作成します。
        /// </summary>
        /// <param name="lpszUrlName">
        /// キャッシュ エントリを作成するときに使用する URL 名を表します。
        /// </param>
        /// <param name="dwExpectedFileSize">
        /// 期待されるファイルサイズを表します。
        /// </param>
        /// <param name="lpszFileExtension">
        /// ローカル ファイル名を作成するために使用されるファイル拡張子を表します。
        /// </param>
        /// <param name="lpszFileName">
        /// 受け取るローカルファイル名を格納するバッファへのポインタを表します。
        /// </param>
        /// <param name="dwReserved">
        /// 現在使われていません。 NULLを渡します。
        /// </param>
        /// <returns>
        /// WinINet キャッシュ エントリの作成に成功すれば true を、失敗すれば false を返します。
        /// </returns>
        [DllImport("wininet.dll", EntryPoint = "CreateUrlCacheEntry")]
        private static extern bool CreateUrlCacheEntry
                            (
                                string lpszUrlName, 
                                int dwExpectedFileSize, 
                                string lpszFileExtension, 
                                StringBuilder lpszFileName, 
                                int dwReserved
                            );

        /// <summary>
        /// ファイルを、WinINet キャッシュ エントリにコミットします。
        /// </summary>
        /// <param name="lpszUrlName">
        /// 最終的なキャッシュ エントリを作成するときに使用する URL 名を表します。
        /// </param>
        /// <param name="lpszLocalFileName">
        /// CreateUrlCacheEntry 関数で作成された一時ファイルのファイル名を表します。
        /// </param>
        /// <param name="ExpireTime">
        /// マシン形式の滞留期限が切れる日付と時刻を表します。
        /// </param>
        /// <param name="LastModifiedTime">
        /// マシン形式のレガシー キャリア モデルを使って修正された場合に最後に修正された日付と時間を表します。 
        /// 一般に、0 に設定されています。
        /// </param>
        /// <param name="CacheEntryType">
        /// 挿入されるキャッシュ エントリの型を表します。 
        /// 一般的なキャッシュエントリが挿入されたら、値 0 が含まれます。
        /// </param>
        /// <param name="lpHeaderInfo">
        /// サーバーから返されるのと同じフォーマットを持つヘッダー情報を表します。
        /// 一般に、NULL に設定されています。
        /// </param>
        /// <param name="dwHeaderSize">
        /// ヘッダー情報のサイズを表します。
        /// 一般に、0 に設定されています。
        /// </param>
        /// <param name="lpszFileExtension">
        /// 最終的なコミット済みキャッシュ エントリに使われるファイル拡張子を表します。 
        /// 一般に、NULL に設定されています。
        /// </param>
        /// <param name="lpszOriginalUrl">
        /// 最終的なキャッシュ項目の元の URL を表します。 
        /// 一般に、NULL に設定されています。
        /// </param>
        /// <returns>
        /// ファイルが WinINet キャッシュ エントリの一時的なファイルへコミットされて成功すれば、
        /// 実行が成功したものとみなされ、true が返されます。失敗すれば false が返されます。
        /// </returns>
        [DllImport("wininet.dll", EntryPoint = "CommitUrlCacheEntry")]
        private static extern bool CommitUrlCacheEntry
                            (
                                string lpszUrlName,
                                string lpszLocalFileName,
                                long ExpireTime,
                                long LastModifiedTime,
                                uint CacheEntryType,
                                string lpHeaderInfo,
                                int dwHeaderSize,
                                string lpszFileExtension,
                                string lpszOriginalUrl
                            );
        #endregion
    }
}
