/*
 * Names five values; Hizaiseki is -1, the rest count on from 0 to 3.
 */
namespace kyuyo
{
    public enum ShainKubun
    {
        Hizaiseki = -1,
        JyoujiKoyouRoudousha,
        Yakuin,
        YakuinRoudousha,
        RinjiRoudousha
    }
}
