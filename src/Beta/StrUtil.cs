/*
 * Returns length characters from start, but when that range runs past the end it returns whatever
 * remains from start, or an empty string.
 */
namespace Beta
{
    class StrUtil
    {

        // VB.NET style Substring
        public static string Substring(string s, int start, int length)
        {
            if ((start + length) <= s.Length) return (s.Substring(start, length));   //通常状態で代入する。
            else return s.Substring(System.Math.Min(start, s.Length));
        }


        
    }
}
