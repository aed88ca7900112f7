/*
 * Paints one zone tile and holds its selection flag. The owning panel changes Select through
 * ActivationItem, DeActivationItem or ChangeStatus, and the tile repaints itself in CurrentZone's
 * colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sytatia.MyControls.PanelZone
{
    public partial class UsPanelZoneItem : UserControl
    {
        #region Variables
        #endregion

        #region Событие клика
        public delegate void ClickItemD(object sender);
        public event ClickItemD ClickItem;
        #endregion

        #region Свойства
        /// <summary>
        /// Данные по текущей зоне
        /// </summary>
        public Zone CurrentZone { get; set; }
        /// <summary>
        /// Оповещение?
        /// </summary>
        public bool IsNotification { get; set; }

        /// <summary>
        /// Выбран или нет
        /// </summary>
        public bool Select { get; set; }

        /// <summary>
        /// Блокировка клика
        /// </summary>
        public bool BlockedClick { get; set; }
        #endregion

        #region Events
        private void PanelZoneItem_Click(object sender, EventArgs e)
        {
            if (BlockedClick)
            {
                return; //Если блокировка клика, то ничего не работает
            }

            // The event passes the tile itself, so a handler can read CurrentZone from it.
            ClickItem?.Invoke(this);
        }
        #endregion

        #region Constructor
        public UsPanelZoneItem(Zone zone)
        {
            // CurrentZone is assigned before InitializeComponent, so it is already set when the
            // first Paint runs.
            CurrentZone = zone;
            InitializeComponent();
        }
        #endregion

        #region Select Zone
        /// <summary>
        /// Выбор зоны. 
        /// Если выбрана то действия не меняются
        /// </summary>
        public void ActivationItem()
        {
            // The tile is invalidated only when the state actually changes, so repeated calls
            // cause no repaint.
            if (!this.Select)
            {
                this.Select = true;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Выбор зоны. 
        /// Если не выбрана, то действия не меняются
        /// </summary>
        public void DeActivationItem()
        {
            if (this.Select)
            {
                this.Select = false;
                this.Invalidate();
            }
        }

        public void ChangeStatus()
        {
            // Always flips the flag and repaints, unlike the two methods above.
            this.Select = !this.Select;
            this.Invalidate();
        }
        #endregion
        private void PanelZoneItem_Paint(object sender, PaintEventArgs e)
        {
            // The tile shows its zone number, except for the last zone of a 50- or 20-zone
            // configuration, which shows a text label instead.
            String text = CurrentZone.Number.ToString();
            if (StaticData.CountZone == 50)
            {
                text = CurrentZone.Number == 50 ? "Оповещения" : CurrentZone.Number.ToString();
            }
            if (StaticData.CountZone == 20)
            {
                text = CurrentZone.Number == 20 ? "Оповещения" : CurrentZone.Number.ToString();
            }

            using Font font = new Font(this.Font.FontFamily, 15);
            // The text is centred from its measured size at font size 15. For example, on a
            // 50-pixel tile a text 20 pixels wide starts at 25 - 10 = 15.
            int leftMargin = this.Width / 2 - (int)e.Graphics.MeasureString(text, font).Width / 2;
            int topMargin = this.Height / 2 - (int)e.Graphics.MeasureString(text, font).Height / 2;

            // The fill and the 4-pixel border take their colours from the zone according to
            // Select, and the text is drawn in black on top.
            e.Graphics.FillRectangle(new SolidBrush(CurrentZone.GetColorFont(Select)), new Rectangle(0, 0, this.Width, this.Height));
            e.Graphics.DrawRectangle(new Pen(CurrentZone.GetColorBorder(Select), 4), new Rectangle(0, 0, this.Width, this.Height));
            e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), new Point(leftMargin, topMargin));
        }
    }
}
