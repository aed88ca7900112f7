/*
 * Draws one device row in a device list: its number, type name and zone on the first text line,
 * and its description on the second, with a coloured background and a thicker border while
 * selected. The owner selects rows with ActivateItem and DeActivateItem and reacts to ClickItem.
 * To edit a description it calls EditControl, then SaveData to copy the text box into the device,
 * then NoEditControl. A paint hides the row instead of drawing it when VisibleHide is set or the
 * device reports itself deleted, and every paint sets the shared flagLoad flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sytatia;

namespace Sytatia.MyControls.DeviceList
{
    public partial class UsItemDeviceList : UserControl, IItemList
    {
        /// <summary>
        /// ClickItem passes the row itself, so one handler can serve every row in the list.
        /// </summary>
        public delegate void ClickItemD(UsItemDeviceList sender);
        public event ClickItemD ClickItem;

        /// <summary>
        /// Vertical pixel offsets of the first and second text lines; shiftDescription matches the
        /// top of the edit panel, which sits at y 30.
        /// </summary>
        private int shiftZone = 10;
        private int shiftDescription = 30;
        private int HeightLoad = 30;

        //флаг загрузки элемента на 100процентов
        bool isLoad = true;
        //для корректной обработки клика
        bool IgnoreClick;

        //обертка для флага загрузки
        public MyBool flagLoad { get; set; }
        //текущее устройство
        public Device CurrentDevice { get; set; }
        //выбран ли сейчас элемент?
        public bool Select { get; set; }
        //скрыт элемент?
        public bool VisibleHide { get; set; }


        public UsItemDeviceList(Device device)
        {
            // isLoad is true only while the constructor runs.
            isLoad = true;
            InitializeComponent();
            HeightLoad = this.Height;
            CurrentDevice = device;
            // The text box is loaded from the device here and again in ActivateItem and
            // EditControl, so text not yet passed to SaveData is replaced by the stored
            // description on those calls.
            tbDescription.Text = CurrentDevice.Description;
            panelEditDescription.Visible = false;
            isLoad = false;
        }

        //активация элемента
        public void ActivateItem()
        {
            Select = true;
            tbDescription.Text = CurrentDevice.Description;
            this.Invalidate();
        }

        //деактивация элемента
        public void DeActivateItem()
        {
            Select = false;
            this.Invalidate();
        }

        //реакция на клик
        private void UsItemDeviceList_Click(object sender, EventArgs e)
        {
            // Clicks on the row, the edit panel and its label all arrive here; while edit mode is
            // on they raise nothing, so clicking inside the editor does not reselect the row.
            if (IgnoreClick)
                return;

            if (ClickItem != null)
                ClickItem(this);
        }

        //получить цвет фона в зависимости от того выбран ли элемент
        private Color GetColorFon()
        {
            if (Select)
                return Color.FromArgb(0xF4, 0xCC, 0xCC);
            return Color.Transparent;
        }

        //цвет границы элемента в зависимости от того выбран ли элемент
        private Pen GetColorBorder()
        {
            if (Select)
                return new Pen(Color.Black, 2);
            return new Pen(Color.Gray, 1);
        }

        //переключение в режим редактирования
        public void EditControl()
        {
            panelEditDescription.Visible = true;
            tbDescription.Text = CurrentDevice.Description;
            IgnoreClick = true;
        }

        //отключение от режима редактирования
        public void NoEditControl()
        {
            panelEditDescription.Visible = false;
            IgnoreClick = false;
        }

        //перерисовка элемента
        public void ReDrawItem()
        {
            // Paints at once on a new Graphics from CreateGraphics, rather than queueing a repaint
            // as Invalidate does; that Graphics is released after the paint.
            PaintEventArgs p = new PaintEventArgs(this.CreateGraphics(), new Rectangle());
            UsItemDeviceList_Paint(this, p);
            p.Graphics.Dispose();
        }

        //отрисовка элемента
        private void UsItemDeviceList_Paint(object sender, PaintEventArgs e)
        {
            // Hidden or deleted rows still set the load flag before hiding, so the flag is set for
            // every row, drawn or not.
            if (VisibleHide)
            {
                FlagLoadTrue();
                this.Hide();
                return;
            }
            if (CurrentDevice.IsDelete())
            {
                FlagLoadTrue();
                this.Hide();
                return;
            }
            else
            {
                this.Show();
            }

            string text1 = CurrentDevice.NumberDevice.ToString() + ".  " + Device.StaticDevice.ConvertTypeToName(CurrentDevice.Type);
            // Zone 50 is shown as the word "Оповещения", and any other zone as its number; e.g.
            // device 3 in zone 7 reads "3.  <type name>   Зона: 7".
            text1 += "   Зона: " + (CurrentDevice.NumberZone == 50 ? "Оповещения" : CurrentDevice.NumberZone.ToString());

            using var font = new Font(this.Font.FontFamily, 10);

            //отрисовали прямоугольник
            e.Graphics.FillRectangle(
                new SolidBrush(GetColorFon()),
                new Rectangle(0, 0, this.Width, this.Height));
            // The edit panel takes the same background so it matches the row in both states.
            panelEditDescription.BackColor = GetColorFon();

            e.Graphics.DrawRectangle(GetColorBorder(), new Rectangle(1, 1, this.Width - 2, this.Height - 2));

            //отобразили первый текст
            e.Graphics.DrawString(
                text1,
                font,
                new SolidBrush(Color.Black),
                new Point(10, shiftZone));

            // The description line is skipped in edit mode because the edit panel covers the same
            // area.
            if(!panelEditDescription.Visible)
            // отобразили второй текст
            e.Graphics.DrawString(
                "Описание: " + CurrentDevice.Description,
                font,
                new SolidBrush(Color.Black),
                new Point(10, shiftDescription));

            FlagLoadTrue();
        }

        //взведение флага загрузки
        private void FlagLoadTrue()
        {
            if (flagLoad != null)
                flagLoad.flag = true;
        }

        //сохранение данных на устройстве
        public void SaveData()
        {
            // Copies the edited text into the device object; the row is not repainted here.
            CurrentDevice.Description = tbDescription.Text;
        }

        //смена текста в описании
        private void TbDescription_TextChanged(object sender, EventArgs e)
        {
        }

        //перерисовка при манипуляциях с размерами
        private void UsItemDeviceList_Resize(object sender, EventArgs e)
        {
            // Background and border are drawn from the current Width and Height, so a resize needs
            // a full repaint.
            this.Invalidate();
        }
    }
}
