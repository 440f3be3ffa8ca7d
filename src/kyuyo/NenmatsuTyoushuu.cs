/*
 * Names two choices, December and January, numbered 0 and 1; December is default.
 */
namespace kyuyo
{
    public enum NenmatsuTyoushuu
    {
        December,
        January
    }
}
