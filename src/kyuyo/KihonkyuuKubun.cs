/*
 * KihonkyuuKubun's three members take their values in order: Getsugaku 0, Nikkyuu 1, Jikyuu 2.
 */
namespace kyuyo
{
    public enum KihonkyuuKubun
    {
        Getsugaku,
        Nikkyuu,
        Jikyuu
    }
}
