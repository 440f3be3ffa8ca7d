/*
 * Names two time formats; Minutes is 0 and so the default.
 */
namespace kyuyo
{
    public enum SumTimeTimeFormat
    {
        Minutes,
        Float
    }
}
