/*
 * Declares the input kinds a grid column takes: anything, or integers only.
 */
using System.Windows.Forms;

namespace kyuyo {
    public enum KyuyoDataGridViewColumnType {
        /// <summary>
        /// 何でもOK
        /// </summary>
        Any,

        /// <summary>
        /// 0～9数字と[-]
        /// </summary>
        IntegerOnly
    }
}
