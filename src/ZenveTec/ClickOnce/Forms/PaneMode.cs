/*
 * Declares the four pane kinds that the download dialog switches between through its Pane
 * property.
 */
namespace ZenveTec.ClickOnce.Forms
{
    /// <summary>
    /// 表示コントロールの種類を表します。
    /// </summary>
    public enum PaneMode
    {
        Connecting, // 接続中用のConnectingPane
        Check,      // 確認用のCheckPane
        Updating,   // 更新中用のUpdatingPane
        Error       // エラー用のErrorPane
    }

}
