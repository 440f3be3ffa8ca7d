/*
 * Declares a delegate type with no arguments and no return value.
 */
using System.Windows.Forms;

namespace ZenveTec.ClickOnce {
    public delegate void CheckLibraryClassDelegate();
}
