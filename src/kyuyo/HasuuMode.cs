/*
 * Declares HasuuFunc, a delegate that takes a double and returns a double, and HasuuMode, which
 * chooses how fractions of a yen are rounded.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using VBReport;

namespace kyuyo {
    internal delegate double HasuuFunc(double a);

    /// <summary>
    /// 端数処理モード
    /// </summary>
    public enum HasuuMode {
        /// <summary>
        /// 10銭以下切上げ
        /// </summary>
        KIRIAGE,

        /// <summary>
        /// 10銭以下切捨て
        /// </summary>
        KIRISUTE,

        /// <summary>
        /// 30銭以上切上げ
        /// </summary>
        SISSHAGONYUU,

        /// <summary>
        /// 51銭以上切上げ
        /// </summary>
        GOSHAROKUNYUU
    }

}
