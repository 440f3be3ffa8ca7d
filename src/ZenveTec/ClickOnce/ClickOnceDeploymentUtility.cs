namespace ZenveTec.ClickOnce
{
    /// <summary>
    /// 更新モードの定義です。
    /// </summary>
    internal enum DeploymentMode
    {
        /// <summary>
        /// 起動直後または未定義
        /// </summary>
        None = 0,

        /// <summary>
        /// 初回起動時
        /// </summary>
        Install = 1,

        /// <summary>
        /// ダウンロード         
        /// </summary>
        Download = 2,

        /// <summary>
        /// 通常更新         
        /// </summary>
        NormalUpdate = 3,

        /// <summary>
        /// 必須更新             
        /// </summary>
        RequiredUpdate = 4,

        /// <summary>
        /// 静音更新         
        /// </summary>
        SilentUpdate = 5,
    }

    /// <summary>
    /// アプリケーション処理の状態を示した列挙子です。
    /// </summary>
    public enum ProcessingMode
    {
        /// <summary>
        /// エラー
        /// </summary>
        Error = -1,

        /// <summary>
        /// 処理なし
        /// </summary>
        NoAction = 0,

        /// <summary>
        /// 処理中
        /// </summary>
        Processing = 1,

        /// <summary>
        /// 完了
        /// </summary>
        Completed = 2,

        /// <summary>
        /// キャンセル
        /// </summary>
        Canceled = 3,

        /// <summary>
        /// スキップ
        /// </summary>
        Skipped = 4

    }
}
