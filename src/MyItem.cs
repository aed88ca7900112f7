/*
 * List view item that carries an integer beside its displayed text.
 */
using System.Windows.Forms;


namespace Sytatia
{
    public class MyItem : ListViewItem
    {
        public int Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
