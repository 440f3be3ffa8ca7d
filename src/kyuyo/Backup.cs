/*
 * Copies a data file into an AutoBackup folder under App.DataDirectory and adds a timestamp to
 * each copy's name. AutoBackup creates the folder when needed. It then deletes older copies of the
 * same file that were last written more than 20 whole days ago, and copies with overwrite. Errors
 * go to App.DumpException rather than to the caller. SaveWithTimeStamp copies the unsuffixed name
 * in that folder to a name stamped to the second.
 */
using System;

namespace kyuyo
{
    // バックアップを作る
    public class Backup
    {
        /// <summary>
        /// バックアップ先のディレクトリのパス
        /// </summary>
        public static string BackupDirectoryPath { get { return App.DataDirectory + "/AutoBackup"; } }

        /// <summary>
        /// バックアップファイルのパスを返します。
        /// </summary>
        public static string GetBackupFilePath(string filePath)
        {
            // Only the file name survives, so a\b\k.db and c\k.db map to the same backup path.
            return BackupDirectoryPath + "/" + System.IO.Path.GetFileName(filePath);
        }

        /// <summary>
        /// ファイルをバックアップします。ファイル名にだいたい日付が入ります。
        /// 20日以上たったバックアップファイルは消します。
        /// バックアップ先はApp.DataDirectory+"\\AutoBackup\\"
        /// </summary>
        public static void AutoBackup(string filePath)
        {
            try
            {
                // フォルダが存在しなければ作る
                if (!System.IO.Directory.Exists(BackupDirectoryPath))
                {
                    System.IO.Directory.CreateDirectory(BackupDirectoryPath);
                }

                // 指定ファイルの名前
                string fileName = System.IO.Path.GetFileName(filePath);

                // バックアップファイルを検索
                string[] backupFiles = System.IO.Directory.GetFiles(BackupDirectoryPath, fileName + ".*.*");

                // 20日以上たったバックアップファイルを消す
                foreach (string backupFile in backupFiles)
                {
                    // Each deletion has its own try, so a locked or vanished copy neither stops
                    // the loop nor blocks the new copy.
                    try
                    {
                        TimeSpan timeAgo = DateTime.Now - System.IO.File.GetLastWriteTime(backupFile);
                        // Days counts whole days only. A copy 20 days and 23 hours old gives 20
                        // and is kept, so removal starts at 21 full days.
                        if (timeAgo.Days > 20)
                        {
                            System.IO.File.Delete(backupFile);
                        }
                    }
                    catch { }
                }

                // ファイル名の後にだいたい日付を追加してコピー
                System.IO.File.Copy(filePath, GetBackupFilePath(filePath) + "." + DateTime.Now.ToString("yyyyMMddHHmm"), true);
            }
            catch (Exception ex)
            {
                App.DumpException("バックアップを作成できませんでした。", ex);
            }
        }

        /// <summary>
        /// Reads from BackupDirectoryPath plus the original file name, not from the original path.
        /// It copies without overwrite, so a second call within the same second throws, and nothing
        /// here catches it.
        /// </summary>
        public static void SaveWithTimeStamp(string originalFilePath)
        {
            if (string.IsNullOrEmpty(originalFilePath)) return;

            // 元になるバックアップファイルのパス
            string copyTarget = GetBackupFilePath(originalFilePath);

            // 保存先のパス
            string savePath = BackupDirectoryPath + "/" + System.IO.Path.GetFileName(originalFilePath) + "." + DateTime.Now.ToString("yyyyMMddHHmmss");

            // コピー
            System.IO.File.Copy(copyTarget, savePath);
        }

    }
}
