/*
 * Loads and caches the System.Deployment assembly and reports its path, runtime version and full
 * name. It also builds the Japanese strings a download or update progress display shows for each
 * DeploymentMode, checks support URLs, and turns streams into bitmaps. Every assembly accessor
 * goes through GetSystemDeploymentAssembly, so the first call loads the assembly and later calls
 * reuse it. The formatting and bitmap helpers share no state.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;

namespace ZenveTec.ClickOnce
{
    /// <summary>
    /// ClickOnceデプロイメントに必要となるいくつかの共通の機能ルーチン
    /// </summary>
    static class DeploymentUtil
    {
        /// <summary>
        /// Filled on the first successful call to GetSystemDeploymentAssembly and never cleared, so
        /// every later accessor gets the same Assembly object.
        /// </summary>
        private static Assembly savedAssembly = null;

        /// <summary>
        ///  System.Deployment.Application のアセンブリ参照バージョンをロードします。
        /// </summary>
        public static Assembly GetSystemDeploymentAssembly()
        {
            // アセンブリをすでに読み込んだ場合は、この処理はスキップされる
            if (savedAssembly == null)
            {

                // The type reference binds to the System.Deployment this program was compiled
                // against, and its FullName gives the exact identity to load, so the loaded
                // assembly matches that reference rather than a fixed version.
                Type t = typeof(System.Deployment.Application.ApplicationDeployment);  // System.Deployment.Application.ApplicationDeployment

                // バージョンを取得します。
                string ver = t.Assembly.FullName; // System.Deployment, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a

                // 「バージョン取得」に成功
                if (ver.Length > 0)
                {
                    // Assembly.Load throws if the named assembly cannot be resolved, in which case
                    // savedAssembly stays null and the next call tries again.
                    savedAssembly = Assembly.Load(ver);
                }
                else // 「バージョン取得」に失敗
                {
                    // 何らかの理由で、assemblyが読めなかったが .netFramework2.0/3.0/3.5 用のアセンブリの強制設定する。
                    savedAssembly = Assembly.Load(
                            "System.Deployment, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a");
                }
            }

            return savedAssembly;

        }


        /// <summary>
        /// SystemDeploymentのアセンブリ本体のファイルパスを文字列で返す。
        /// System.Deployment.Application のファイル・パスを返します。
        /// </summary>
        public static string GetSystemDeploymentLocation()
        {
            Assembly asmSystemDeployment = GetSystemDeploymentAssembly();
            return asmSystemDeployment.Location;
        }

        public static string GetSystemDeploymentVersion()
        {
            Assembly asm = GetSystemDeploymentAssembly();
            // ImageRuntimeVersion is the runtime version string recorded in the assembly file, not
            // the Version= part of FullName.
            return asm.ImageRuntimeVersion;
        }

        public static string GetSystemDeploymentFullName()
        {
            Assembly asm = GetSystemDeploymentAssembly();
            return asm.FullName;
        }


        #region  書式生成
        /// <summary>
        /// Powers of 1024 and their tenfold multiples; 10 GB and up exceed the int range, which is
        /// why these are long.
        /// </summary>
        private const long JUST_1KB = 1024;
        private const long JUST_10KB = 10240;
        private const long JUST_100KB = 102400;
        private const long JUST_1MB = 1048576;
        private const long JUST_10MB = 10485760;
        private const long JUST_100MB = 104857600;
        private const long JUST_1GB = 1073741824;
        private const long JUST_10GB = 10737418240;
        private const long JUST_100GB = 107374182400;



        /// <summary>
        /// バイト数を文字列変数で生成して返します。
        /// </summary>
        public static string FormatProgressBytesText(long bytes)
        {
            // Each band picks a larger unit and fewer decimals as the value grows, so the number
            // shown keeps about three significant digits.
            string format = "";
            float size = 0;

            if (bytes < JUST_1KB)
            {
                format = "{0} バイト";
                size = bytes;
            }
            else if (JUST_1KB <= bytes && bytes < JUST_10KB)
            {
                format = "{0:f2} KB";
                // Example: 1536 bytes gives 1536 / 1024 = 1.5, shown as "1.50 KB"; 15360 bytes
                // falls into the next band and shows "15.0 KB".
                size = bytes / 1024f;
            }
            else if (JUST_10KB <= bytes && bytes < JUST_100KB)
            {
                format = "{0:f1} KB";
                size = bytes / 1024f;
            }
            else if (JUST_100KB <= bytes && bytes < JUST_1MB)
            {
                format = "{0:f0} KB";
                size = bytes / 1024f;
            }
            else if (JUST_1MB <= bytes && bytes < JUST_10MB)
            {
                format = "{0:f2} MB";
                size = bytes / 1048576f;
            }
            else if (JUST_10MB <= bytes && bytes < JUST_100MB)
            {
                format = "{0:f1} MB";
                size = bytes / 1048576f;
            }
            else if (JUST_100MB <= bytes && bytes < JUST_1GB)
            {
                format = "{0:f0} MB";
                size = bytes / 1048576f;
            }
            else if (JUST_1GB <= bytes && bytes < JUST_10GB)
            {
                format = "{0:f2} GB";
                size = bytes / 1073741824f;
            }
            else if (JUST_10GB <= bytes && bytes < JUST_100GB)
            {
                format = "{0:f1} GB";
                size = bytes / 1073741824f;
            }
            else if (JUST_100GB <= bytes)
            {
                // This band has no upper bound, so the chain covers every long value and format is
                // never left empty.
                format = "{0:f0} GB";
                size = bytes / 1073741824f;
            }

            return String.Format(format, size);
        }

        public static string FormatProgressMessageText(long bytesCompleted, long bytesTotal)
        {
            // Each count is formatted on its own, so the two sides can show different units, e.g.
            // 524288 of 1572864 bytes reads "512 KB / 1.50 MB".
            return String.Format("ダウンロード中: {0} / {1}",
                    DeploymentUtil.FormatProgressBytesText(bytesCompleted),
                    DeploymentUtil.FormatProgressBytesText(bytesTotal));
        }

        public static string FormatProgressTitleText(DeploymentMode mode, long progressPercentage, string appProductName)
        {
            // NormalUpdate and SilentUpdate share the same wording, and any mode not named here
            // falls through to the install text.
            if (mode == DeploymentMode.NormalUpdate || mode == DeploymentMode.SilentUpdate)
            {
                return String.Format("({0}%) {1} を更新しています。", progressPercentage, appProductName);
            }
            else if (mode == DeploymentMode.RequiredUpdate)
            {
                return String.Format("({0}%)  {1} 用の必要な更新", progressPercentage, appProductName);
            }
            else if (mode == DeploymentMode.Download)
            {
                return String.Format("({0}%) {1} をダウンロードしています。", progressPercentage, appProductName);
            }
            else // new Install
            {
                return String.Format("({0}%) {1} をインストールしています。", progressPercentage, appProductName);
            }
        }


        public static string FormatHeaderTitleText(DeploymentMode mode, string appProductName)
        {
            if (mode == DeploymentMode.NormalUpdate || mode == DeploymentMode.SilentUpdate)
            {
                return String.Format("{0} を更新しています。", appProductName);
            }
            else if (mode == DeploymentMode.RequiredUpdate)
            {
                return String.Format(" {0} 用の必要な更新", appProductName);
            }
            else if (mode == DeploymentMode.Download)
            {
                return String.Format("{0} をダウンロードしています。", appProductName);
            }
            else // new Install
            {
                return String.Format("{0} をインストールしています。", appProductName);
            }
        }

        public static string FormatHeaderMessageText(DeploymentMode mode)
        {
            // The placeholder takes the action noun; RequiredUpdate uses the same noun as the
            // other update modes, so only three different messages can result.
            const string FMT = "これには数分かかることがあります。コンポーネントの{0}中はコンピュータを使って他のタスクを実行することができます。";
            if (mode == DeploymentMode.NormalUpdate || mode == DeploymentMode.SilentUpdate)
            {
                return String.Format(FMT, "更新");
            }
            else if (mode == DeploymentMode.RequiredUpdate)
            {
                return String.Format(FMT, "更新");
            }
            else if (mode == DeploymentMode.Download)
            {
                return String.Format(FMT, "ダウンロード");
            }
            else // new Install
            {
                return String.Format(FMT, "インストール");
            }
        }

        #endregion

        #region 処理系機能
        public static bool IsValidSupportUrl(string url)
        {
            if (url == null) return false;
            if (url.Length <= 0) return false;

            if (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://")) return false;

            return true;
            
        }


        /// <summary>
        /// ストリームから、アイコンを生成して返す
        /// </summary>
        public static Bitmap GetAppIcon32x32Bitmap(Stream streamAppIco)
        {
            // Asks for the 32x32 image from the icon stream; the Icon is disposed at the end of
            // the block, but the Bitmap from ToBitmap is a separate object that the caller owns.
            using (Icon appIcon = new Icon(streamAppIco, 32, 32))
            {
                Bitmap bitmap = appIcon.ToBitmap();
                bitmap.MakeTransparent();
                return bitmap;
            }
        }

        /// <summary>
        /// ストリームから、ビットマップを生成して返す
        /// </summary>
        public static Bitmap GetTransparentBitmap(Stream streamBitmap)
        {
            // GDI+ needs the source stream to stay open as long as a Bitmap built from it is in
            // use; the returned bitmap is the caller's to dispose.
            Bitmap bitmap = new Bitmap(streamBitmap);
            bitmap.MakeTransparent();
            return bitmap;

        }


        #endregion
    }
}
