namespace kyuyo {
    /// <summary>
    /// 社員ツリーのノードの種類
    /// </summary>
    public enum EmployeeNodeType {
        /// <summary>
        /// 会社
        /// </summary>
        COMPANY = 1,

        /// <summary>
        /// 部門
        /// </summary>
        DEPARTMENT = 2,

        /// <summary>
        /// 社員
        /// </summary>
        EMPLOYEE = 3,

        /// <summary>
        /// 退職者
        /// </summary>
        QUIT = 4
    }

}
