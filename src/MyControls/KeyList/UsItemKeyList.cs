/*
 * Draws one key row in the key list: its number, identifier and zones on the first text line and
 * its description on the second, as UsItemDeviceList does for a device. EditControl shows the box
 * for the description, SaveData copies it into the key, and every paint sets flagLoad.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sytatia.MyControls.KeyList
{
    public partial class UsItemKeyList : UserControl, IItemList
    {
        public delegate void ClickItemD(UsItemKeyList sender);
        public event ClickItemD ClickItem;

        private int shiftZone = 10;
        private int shiftDescription = 30;
        bool IgnoreClick;

        //обертка для флага загрузки
        public MyBool flagLoad { get; set; }
        //текущий ключ
        public Key CurrentKey { get; set; }
        //выбран ли сейчас элемент?
        public bool Select { get; set; }
        //скрыт элемент?
        public bool VisibleHide { get; set; }

        public UsItemKeyList(Key key)
        {
            InitializeComponent();
            CurrentKey = key;
            tbDescription.Text = CurrentKey.Description;
            panelEditDescription.Visible = false;
        }

        //активация элемента
        public void ActivateItem()
        {
            Select = true;
            tbDescription.Text = CurrentKey.Description;
            Invalidate();
        }

        //деактивация элемента
        public void DeActivateItem()
        {
            Select = false;
            Invalidate();
        }

        private void UsItemKeyList_Click(object sender, EventArgs e)
        {
            if (IgnoreClick)
                return;
            ClickItem?.Invoke(this);
        }

        private Color GetColorFon()
        {
            return Select ? Color.FromArgb(0xF4, 0xCC, 0xCC) : Color.Transparent;
        }

        private Pen GetColorBorder()
        {
            return Select ? new Pen(Color.Black, 2) : new Pen(Color.Gray, 1);
        }

        //переключение в режим редактирования
        public void EditControl()
        {
            panelEditDescription.Visible = true;
            tbDescription.Text = CurrentKey.Description;
            IgnoreClick = true;
        }

        //отключение от режима редактирования
        public void NoEditControl()
        {
            panelEditDescription.Visible = false;
            IgnoreClick = false;
        }

        public void ReDrawItem()
        {
            UsItemKeyList_Paint(this, new PaintEventArgs(CreateGraphics(), new Rectangle()));
        }

        private void UsItemKeyList_Paint(object sender, PaintEventArgs e)
        {
            if (VisibleHide || CurrentKey.IsDelete())
            {
                FlagLoadTrue();
                Hide();
                return;
            }
            Show();

            string text1 = CurrentKey.Number.ToString() + ".  Ключ " + CurrentKey.GetIdentificatorZoneToDisplay() + "   Зоны: " + CurrentKey.GetMaskZoneToDisplay();
            var font = new Font(Font.FontFamily, 10);

            e.Graphics.FillRectangle(new SolidBrush(GetColorFon()), new Rectangle(0, 0, Width, Height));
            panelEditDescription.BackColor = GetColorFon();
            e.Graphics.DrawRectangle(GetColorBorder(), new Rectangle(1, 1, Width - 2, Height - 2));
            e.Graphics.DrawString(text1, font, new SolidBrush(Color.Black), new Point(10, shiftZone));
            if (!panelEditDescription.Visible)
                e.Graphics.DrawString("Описание: " + CurrentKey.Description, font, new SolidBrush(Color.Black), new Point(10, shiftDescription));

            FlagLoadTrue();
        }

        private void FlagLoadTrue()
        {
            if (flagLoad != null)
                flagLoad.flag = true;
        }

        //сохранение данных в ключе
        public void SaveData()
        {
            CurrentKey.Description = tbDescription.Text;
        }

        private void UsItemKeyList_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
