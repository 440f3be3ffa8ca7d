/*
 * Names two gradient directions, numbered 1 and 2, so default zero matches neither.
 */
namespace garvevik.assemblies
{
    public enum GradientDirection
    {
        Horizontal = 1,
        Vertical = 2
    }
}
