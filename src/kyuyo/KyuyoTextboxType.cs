namespace kyuyo {
    /// <summary>
    /// テキストボックスの入力の種類
    /// </summary>
    public enum KyuyoTextboxType {
        /// <summary>
        /// 何でもOK
        /// </summary>
        Any,

        /// <summary>
        /// 整数のみ
        /// </summary>
        Integer
    }

}
