namespace kyuyo {
    /// <summary>
    /// どの範囲を含むか
    /// </summary>
    public enum IncludeSide {
        /// <summary>
        /// どちらも含まない
        /// </summary>
        Nothing,

        /// <summary>
        /// Minだけ
        /// </summary>
        MinOnly,

        /// <summary>
        /// Maxだけ
        /// </summary>
        MaxOnly,

        /// <summary>
        /// 両方含む
        /// </summary>
        Both
    }

}
