/*
 * Lays out one UsPanelZoneItem per zone in a centred grid: 10 by 5 when StaticData.CountZone is
 * 50, 6 by 4 otherwise, with the last zone drawn as a wide notification tile. Selection lives in
 * each item's Select flag. The panel sets it by zone number, by mask or for all items, and reads
 * it back as a list or as a byte mask with one bit per zone number. Item mouse clicks and drops
 * become ClickItem and DragDropOk, and ChangeCountItems follows most selection changes. DrawForm
 * replaces all items with unselected ones, which is why ResizePanel saves the mask first and
 * reapplies it afterwards.
 */
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.PanelZone
{
    public partial class UsPanelZone : UserControl
    {
        #region Событие кликов
        public delegate void ClickFonD();
        public event ClickFonD ClickFon;

        public delegate void ClickItemD(UsPanelZoneItem item);
        public event ClickItemD ClickItem;


        public delegate void ChangeCountItemD();
        public event ChangeCountItemD ChangeCountItems;
        #endregion

        #region Variables
        /// <summary>
        /// Tile side and gap in pixels. widthItem matches the 50 by 50 size of UsPanelZoneItem, and
        /// both values feed every size and position in DrawForm.
        /// </summary>
        int widthItem = 50;
        int shiftBlock = 2;

        public List<Zone> ListZone { get; set; }

        private UsPanelZoneItem currentItemMouseClick;

        /// <summary>
        /// Множественное выделение
        /// </summary>
        public bool MultySelect { get; set; }

        public bool blockedClick = false;
        /// <summary>
        /// The setter copies the value to the items that exist now. Items built by a later DrawForm
        /// start unblocked, but Item_MouseClick still checks this panel flag.
        /// </summary>
        public bool BlockedClick
        {
            get
            {
                return blockedClick;
            }
            set
            {
                blockedClick = value;
                foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>().ToList())
                {
                    item.BlockedClick = value;
                }
            }
        }
        #endregion

        #region Constructor
        public UsPanelZone()
        {
            InitializeComponent();
        }
        #endregion

        #region События
        private void PanelZone_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke();
        }
        private void PanelZone_Resize(object sender, EventArgs e)
        {

        }

        public void ResizePanel()
        {
            // DrawForm rebuilds every item unselected, so the mask is taken before the rebuild and
            // reapplied after it to keep the selection.
            byte[] mask = GetSelectMaskZone();

            this.DrawForm(ListZone);

            this.ActivationItemMask(mask);
        }
        private void Item_ClickItem(object sender)
        {

        }
        #endregion

        #region DrawForm
        /// <summary>
        /// Отрисовка списка зон
        /// </summary>
        /// <param name="listZone"></param>
        public void DrawForm(List<Zone> listZone)
        {
            // The background is set before the null check, so a null list still colours the panel.
            this.ActivationControl();
            ListZone = listZone;

            if (ListZone == null)
            {
                return;
            }

            int columns = (StaticData.CountZone == 50 ? 10 : 6);
            int rows = (StaticData.CountZone == 50 ? 5 : 4);

            // Height is the grid height plus 2: for 5 rows 5*50 + 4*2 + 2 = 260, for 4 rows 208. A
            // taller parent makes the panel fill it, which requires Parent to be set.
            this.Height = widthItem * rows + shiftBlock * (rows - 1) + 2;
            if (this.Parent.Height > this.Height)
            {
                this.Height = this.Parent.Height;
            }

            // The margins centre the grid and go negative when the panel is smaller than it. With
            // 10 columns the grid is 518 wide, so a width of 600 gives leftMargin 41. A height of
            // 400 with 5 rows gives topMargin (400 - 36 - 258) / 2 = 53.
            int leftMargin = (this.Width - (widthItem * columns + shiftBlock * (columns - 1))) / 2;
            int topMargin = (this.Height - 36 - (widthItem * rows + shiftBlock * (rows - 1))) / 2;

            int y = topMargin;
            int x = leftMargin;
            // Old items are removed here together with their selection.
            Controls.Clear();
            for (int i = 0; i < ListZone.Count; i++)
            {
                // With 50 zones, the third- and second-to-last entries get no item, so they are
                // not shown and their mask bits stay 0.
                if (!(StaticData.CountZone == 50 && (i == this.ListZone.Count - 3 || i == this.ListZone.Count - 2)))
                {
                    // Row breaks follow the list index i, not the number of items placed, while x
                    // only moves for placed items. For example, with 50 entries index 46 sits in
                    // column 6, 47 and 48 are skipped, and 49 lands in column 7.
                    if (i % columns == 0 && i != 0)
                    {
                        x = leftMargin;
                        y += widthItem + shiftBlock;
                    }
                    else if (i == 0)
                    {
                        x = leftMargin;
                        y = topMargin;
                    }
                    else
                    {
                        x += widthItem + shiftBlock;
                    }

                    UsPanelZoneItem item = new UsPanelZoneItem(ListZone[i]);
                    item.AllowDrop = true;
                    item.Location = new Point(x, y);
                    item.MouseClick += Item_MouseClick;
                    item.DragDrop += Item_DragDrop;
                    item.DragEnter += Item_DragEnter;

                    // The last entry becomes the notification tile. With 50 zones it is 3*50 + 2*2
                    // = 154 wide and fills columns 7 to 9. With 20 zones, index 18 starts the
                    // fourth row, and index 19 is 5*50 + 4*2 = 258 wide and fills columns 1 to 5.
                    if (i == ListZone.Count - 1)
                    {
                        if (StaticData.CountZone == 50)
                        {
                            item.Location = new Point(x, y);
                            item.IsNotification = true;
                            item.Width = widthItem * 3 + shiftBlock * 2;
                        }
                        if (StaticData.CountZone == 20)
                        {
                            item.Location = new Point(x, y);
                            item.IsNotification = true;
                            item.Width = (columns - 1) * widthItem + shiftBlock * (columns - 2);
                        }
                    }

                    item.ClickItem += Item_ClickItem;
                    Controls.Add(item);
                }
            }
        }


        #endregion

        #region Events
        private void Item_MouseClick(object sender, MouseEventArgs e)
        {
            // While blocked, clicks are ignored completely, including the deselection below.
            if (BlockedClick)
            {
                return;
            }

            // Without MultySelect every item is deselected, the clicked one included. The clicked
            // item is not selected here; that is left to ClickItem handlers.
            if (!MultySelect)
            {
                DeActivationAll();
            }

            currentItemMouseClick = (UsPanelZoneItem)sender;
            ClickItem?.Invoke(sender as UsPanelZoneItem);
        }

        private void Item_DragEnter(object sender, DragEventArgs e)
        {
            // Any dragged data is accepted as a move, so every item is a valid drop target.
            e.Effect = DragDropEffects.Move;
        }
        private void Item_DragDrop(object sender, DragEventArgs e)
        {
            // A drop makes the target zone the only selected one and sends the resulting mask.
            // Drops do not check BlockedClick.
            DeActivationAll();

            UsPanelZoneItem item = (UsPanelZoneItem)sender;
            ActivationItemNumber(item.CurrentZone.Number);

            DragDropOk?.Invoke(this.GetSelectMaskZone());
        }
        #endregion

        #region Selects

        public delegate void DragDropOkD(byte[] mask);
        public event DragDropOkD DragDropOk;

        /// <summary>
        /// Установить выбранность для конкретного элемента
        /// </summary>
        public void SetSelectZone(int numberZone)
        {
            // Selection becomes exclusive: the matching zone is selected and every other item is
            // cleared. An unknown number clears all items.
            foreach (UsPanelZoneItem ub in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                if (ub.CurrentZone.Number == numberZone)
                {
                    ub.ActivationItem();
                }
                else
                {
                    ub.DeActivationItem();
                }
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Выбор зоны
        /// </summary>
        /// <returns></returns>
        public UsPanelZoneItem GetSelectZone()
        {
            // Returns the first selected item in Controls order, which is grid order, or null if
            // none is selected.
            foreach (UsPanelZoneItem ub in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                if (ub.Select)
                {
                    return ub;
                }
            }

            return null;
        }


        /// <summary>
        /// Маска выбранных зон
        /// </summary>
        public byte[] GetSelectMaskZone()
        {
            List<UsPanelZoneItem> res = Controls.OfType<UsPanelZoneItem>().ToList();
            // The array holds one byte per item. Zone n goes to byte (n-1)/8 at position (n-1)%8,
            // so zone 10 goes to byte 1, position 1. Zone numbers must be between 1 and 8 times
            // the item count, or the byte index is out of range.
            byte[] mask = new byte[res.Count];


            foreach (UsPanelZoneItem item in res)
            {
                // Every item writes its own bit, 0 when unselected, so the mask reflects the whole
                // current selection.
                int bitValue = item.Select ? 1 : 0;

                int currentset = (item.CurrentZone.Number - 1) / 8;
                int currentnumber = item.CurrentZone.Number - 1 - currentset * 8;

                mask[currentset] = BitOperation.SetValueToByte(mask[currentset], bitValue, currentnumber);
            }

            return mask;
        }

        public void ActivationControl()
        {
            this.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        public void DeActivationControl()
        {
            this.BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }

        public List<Zone> GetSelectListZone()
        {
            return Controls.OfType<UsPanelZoneItem>().Where(x => x.Select).Select(x => x.CurrentZone).ToList();
        }

        /// <summary>
        /// Выбор всех
        /// </summary>
        public void ActivationAll()
        {
            foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                item.ActivationItem();
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Сброс всех
        /// </summary>
        public void DeActivationAll()
        {
            foreach (UsPanelZoneItem item in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                item.DeActivationItem();
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Выбор конкретного номера зоны
        /// </summary>
        /// <param name="numberZone"></param>
        public void ActivationItemNumber(int numberZone)
        {
            // Unlike the other selection methods, this one raises no ChangeCountItems and does
            // nothing when the number is unknown.
            UsPanelZoneItem usz = Controls.OfType<UsPanelZoneItem>().FirstOrDefault(x => x.CurrentZone.Number == numberZone);

            if (usz != null)
            {
                usz.ActivationItem();
            }
        }

        /// <summary>
        /// Сброс конкретного номера зоны
        /// </summary>
        /// <param name="numberZone"></param>
        public void DeActivationItemNumber(int numberZone)
        {
            Controls.OfType<UsPanelZoneItem>().FirstOrDefault(x => x.CurrentZone.Number == numberZone)?.DeActivationItem();

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Выбор по маске
        /// </summary>
        /// <param name="mask"></param>
        public void ActivationItemMask(byte[] mask)
        {
            foreach (UsPanelZoneItem ub in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                int currentset = (ub.CurrentZone.Number - 1) / 8;
                int currentnumber = ub.CurrentZone.Number - 1 - currentset * 8;


                // This method only adds to the selection: items whose bit is 0 keep their state.
                // Zones whose byte lies past the end of the mask are skipped, so a short mask is
                // accepted.
                if (mask.Length > currentset)
                {
                    if (BitOperation.GetValueFromByte(mask[currentset], currentnumber, 1) == 1)
                    {
                        ub.ActivationItem();
                    }
                }
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Сброс по маске
        /// </summary>
        /// <param name="mask"></param>
        public void DeActivationItemMask(byte[] mask)
        {
            foreach (UsPanelZoneItem ub in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                int currentset = (ub.CurrentZone.Number - 1) / 8;
                int currentnumber = ub.CurrentZone.Number - 1 - currentset * 8;


                // Works the same way as ActivationItemMask in reverse: set bits clear their zone
                // and all other items keep their state.
                if (mask.Length > currentset)
                {
                    if (BitOperation.GetValueFromByte(mask[currentset], currentnumber, 1) == 1)
                    {
                        ub.DeActivationItem();
                    }
                }
            }

            ChangeCountItems?.Invoke();
        }

        /// <summary>
        /// Активировать только первый выбранный элемент
        /// </summary>
        public void ActivationFirstSelect()
        {
            // firstNumber holds the number of the first selected zone in grid order and stays -1
            // until one is found. Every item after it is deselected, and items before it are
            // already unselected. With no selection nothing changes.
            int firstNumber = -1;
            foreach (UsPanelZoneItem ub in Controls.OfType<UsPanelZoneItem>().ToList())
            {
                if (firstNumber == -1)
                {
                    if (ub.Select)
                    {
                        firstNumber = ub.CurrentZone.Number;
                    }
                }
                else
                {
                    ub.DeActivationItem();
                }
            }

            ChangeCountItems?.Invoke();
        }

        #endregion
    }
}
