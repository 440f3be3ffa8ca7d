namespace kyuyo {
    /// <summary>
    /// 雇用保険の事業区分
    /// </summary>
    public enum KoyouHokenJigyouKubun {
        /// <summary>
        /// 一般の事業
        /// </summary>
        IPPAN,

        /// <summary>
        /// 農林水産の事業
        /// </summary>
        NOURINSUISAN,

        /// <summary>
        /// 建設の事業
        /// </summary>
        KENSETSU
    }

}
