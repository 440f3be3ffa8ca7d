/*
 * Values run 0 to 4, so TimeTruncation_5 is stored as 1, not 5.
 */
namespace kyuyo
{
    public enum TimeTruncation
    {
        TimeTruncation_1,
        TimeTruncation_5,
        TimeTruncation_10,
        TimeTruncation_15,
        TimeTruncation_30
    }
}
