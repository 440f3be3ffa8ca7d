/*
 * Pairs a display string with a value for list and combo box items; ToString returns the text
 * those controls display.
 */
namespace kyuyo
{
    /// <summary>
    /// リストやコンボボックスに、表示する文字列と値の組を入れるための項目。
    /// </summary>
    public class CustomItem
    {
        public string Text;
        public object obj;

        public CustomItem(string text, object o)
        {
            this.Text = text;
            this.obj = o;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
