/*
 * One static development switch, false unless code sets it.
 */
namespace kyuyo
{
    /// <summary>
    /// 開発時の設定。gDevelopModeがtrueなら帳票コントロールを開発モードで動かす。
    /// </summary>
    static class AppConfig
    {
        public static bool gDevelopMode = false;
    }
}
