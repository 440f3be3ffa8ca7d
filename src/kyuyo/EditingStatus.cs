namespace kyuyo {
    /// <summary>
    /// GUIのデータのステータス
    /// </summary>
    public enum EditingStatus {
        /// <summary>
        /// 登録済み
        /// </summary>
        Registered,

        /// <summary>
        /// 未登録
        /// </summary>
        NotRegistered,

        /// <summary>
        /// 変更している
        /// </summary>
        Modified
    }

}
