/*
 * Names four line styles numbered 0 to 3, with None as default.
 */
namespace garvevik.assemblies
{
    public enum LineStyle
    {
        None,
        Vertical,
        Horizontal,
        Box
    }
}
