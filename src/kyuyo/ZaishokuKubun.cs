/*
 * Three values, Zaishoku, Taishoku and SibouTaishoku, numbered 0 to 2.
 */
namespace kyuyo
{
    public enum ZaishokuKubun
    {
        Zaishoku,
        Taishoku,
        SibouTaishoku
    }
}
