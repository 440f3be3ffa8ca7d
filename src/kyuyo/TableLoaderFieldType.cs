/*
 * Names field types numbered 0 to 3; default zero is Double, not Invalid.
 */
namespace kyuyo
{
    public enum TableLoaderFieldType
    {
        Double,
        Long,
        String,
        Invalid
    }
}
