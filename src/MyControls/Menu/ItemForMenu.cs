/*
 * One item of the main menu: its text, the command it stands for, its image and whether it can
 * be chosen now.
 */
using System.Drawing;

namespace Sytatia.MyControls.Menu
{
    public class ItemForMenu
    {
        public string NameItem { get; set; }
        public EnTypeItemsMenu ValueItem { get; set; }
        public Image ImageItem { get; set; }
        public bool Enabled { get; set; } = true;
    }
}
