/*
 * Declares the payment timing, same month or next month, as fixed values 1 and 2, and the months
 * for a year-end refund.
 */
using System.Windows.Forms;

namespace kyuyo {
    internal enum KyuyoTiming {
        /// <summary>
        /// 当月払い
        /// </summary>
        Tougetsu = 1,
        /// <summary>
        /// 翌月払い
        /// </summary>
        Yokugetsu = 2
    }

    /// <summary>
    /// 年末還付
    /// </summary>
    public enum NenmatsuKanpu {
        December,
        January,
        February,
        Other
    }
}
