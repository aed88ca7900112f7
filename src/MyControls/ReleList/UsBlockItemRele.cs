/*
 * Shows one extension block as a painted caption strip with a stack of relay channel rows below
 * it. Some blocks also get one extra-items row just under the caption. DrawForm builds the rows
 * from ListChannel and records the expanded height. Collapsing shrinks the control to the caption
 * height, and expanding restores the recorded height. Row clicks clear the other selections unless
 * only Ctrl is held, and are then forwarded. The remaining methods select, filter or show rows,
 * and reach the rows even while the block is collapsed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.ReleList
{
    public partial class UsBlockItemRele : UserControl
    {
        /// <summary>
        /// Set to true after every caption paint; nothing happens while it is null.
        /// </summary>
        public MyBool flagLoad { get; set; } = null;

        public delegate void ClickItemD(UsItemReleList sender);
        public delegate void ClickItemDopD(UsItemReleDop sender);
        public delegate void ClickBlockD(UsBlockItemRele sender);

        public List<ChannelConnect> ListChannel { get; set; }

        public BlockExtension CurrentBlock { get; set; }

        public bool Select { get; set; }

        public event ClickItemD ClickItem;
        public event ClickItemDopD ClickItemDop;
        public event ClickBlockD ClickBlock;
        public delegate void BlockedPanelZoneD(UsItemReleList sender, bool res);
        public event BlockedPanelZoneD BlockedPanelZone;

        /// <summary>
        /// Expanded height computed by DrawForm; ExpandedBlock returns to it.
        /// </summary>
        private int DrawHeight;

        /// <summary>
        /// Caption height in pixels. It sets the top padding, the painted strip, the collapsed
        /// height and the click area. The padding is applied only in the constructor.
        /// </summary>
        public int heightCaption = 30;

        public UsBlockItemRele()
        {
            InitializeComponent();

            // The top padding keeps Top-docked rows below the painted caption.
            Padding = new Padding(0, heightCaption, 0, 0);
            // At Y = -30 the 25-pixel button lies wholly above the client area. Caption clicks
            // reach its handler through UsBlockItemRele_MouseClick.
            btnCollapsed.Location = new System.Drawing.Point(btnCollapsed.Location.X, 0 - heightCaption);
            btnCollapsed.BackgroundImage = Properties.Resources.expande;
        }

        private void btnCollapsed_Click(object sender, EventArgs e)
        {
            // A height equal to the caption means the block is collapsed, so the click expands it;
            // any other height collapses it.
            if (Height == heightCaption)
            {
                ExpandedBlock();
            }
            else
            {
                CollapsedBlock();
            }
            CurrentBlock.IsAdd = false;

            ClickBlock(this);
        }

        public void DrawForm(BlockExtension block, List<ChannelConnect> listChannel)
        {
            // A null list is rejected. An empty list is accepted and gives a block with no channel
            // rows.
            if (listChannel == null)
                throw new Exception("Список реле не должен быть пустым");

            ListChannel = listChannel;

            CurrentBlock = block;
            // Starts at the caption height plus 2, and each row adds its height plus 4. For
            // example, three 30-pixel rows give 32 + 3 × 34 = 134.
            int heigth = heightCaption + 2;

            SetVisibleBlock();

            // Pult blocks never get channel rows, whatever the list holds.
            if (CurrentBlock.GetTypeBlock() != BlockExtension.EnTypeBlockExtension.Pult && ListChannel.Count != 0)
            {
                // Rows are added in reverse because the last Top-docked control sits highest, so
                // ListChannel[0] appears first among the rows.
                for (int i = ListChannel.Count - 1; i >= 0; i--)
                {
                    UsItemReleList item = new UsItemReleList(CurrentBlock,ListChannel[i]);
                    item.DrawForm();
                    item.Dock = DockStyle.Top;
                    item.Width = Width - 4;
                    item.ClickItem += Item_ClickItem;
                    item.BlockedPanelZone += Item_BlockedPanelZone;
                    Controls.Add(item);

                    heigth += item.Height + 4;
                }
            }

            //кнопки дополнительных элементов
            if (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension ||
                (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && CurrentBlock.Address == 0))
            {
                // Added after the channel rows, so it docks above them, right under the caption.
                // Its height is added without the 4-pixel gap.
                UsItemReleDop item = new UsItemReleDop(CurrentBlock);
                item.DrawForm();
                item.Dock = DockStyle.Top;
                item.Width = Width - 4;
                item.ClickItem += Item_ClickItemDop;
                Controls.Add(item);

                heigth += item.Height;
            }

            // The block starts expanded, but Select stays false until it is activated or toggled.
            DrawHeight = heigth;
            Height = DrawHeight;
        }

        private void Item_BlockedPanelZone(UsItemReleList sender, bool res)
        {
            BlockedPanelZone?.Invoke(sender, res);
        }

        public void EditToSelect()
        {
            foreach (UsItemReleList item in this.Controls.OfType<UsItemReleList>())
                item.EditControl();

            foreach (UsItemReleDop item2 in this.Controls.OfType<UsItemReleDop>())
                item2.EditControl();
        }

        public void NoEditToSelect()
        {
            foreach (UsItemReleList item in this.Controls.OfType<UsItemReleList>())
            {
                // SetVisible runs on each channel row before it leaves edit mode; extra-item rows
                // only leave edit mode.
                item.SetVisible();
                item.NoEditControl();
            }

            foreach (UsItemReleDop item2 in this.Controls.OfType<UsItemReleDop>())
                item2.NoEditControl();
        }

        public void UpdateForm()
        {
            // Redraws the existing rows from their own data and does not add or remove rows.
            foreach (UsItemReleList item in this.Controls.OfType<UsItemReleList>())
            {
                item.DrawForm();
            }

            foreach (UsItemReleDop item2 in this.Controls.OfType<UsItemReleDop>())
            {
                item2.DrawForm();
            }
        }

        private void SetVisibleBlock()
        {
            if (CurrentBlock != null)
            {
                 // Visible is never changed here for address 0. Other blocks are hidden once
                 // IsDelete returns true.
                 if(CurrentBlock.Address != 0)
                    Visible = !CurrentBlock.IsDelete();
            }
            else
            {
                Visible = true;
            }
        }

        public void SetMaskZoneTempToSelect(byte[] mask)
        {
            // Only selected channel rows receive the mask; extra-item rows are skipped.
            var list = Controls.OfType<UsItemReleList>().Where(x => x.Select).ToList();

            foreach (var item in list)
                item.SetMaskZoneToTemp(mask);
        }

        /// <summary>
        /// Активация
        /// </summary>
        public void Activate()
        {
            // Invalidate makes the Paint handler redraw the caption colour and border.
            Select = true;
            Invalidate();
        }

        /// <summary>
        /// Деактивация
        /// </summary>
        public void DeActivate()
        {
            Select = false;
            Invalidate();
        }


        private void Item_ClickItem(UsItemReleList sender)
        {
            // The comparison is exact. Ctrl alone keeps the other selections, while Ctrl+Shift or
            // no key clears them first.
            if (ModifierKeys != Keys.Control)
            {
                //deaktivation others item rele
                DeSelectAll();
            }

            sender.ActivateItem();
            ClickItem?.Invoke(sender);
        }

        private void Item_ClickItemDop(UsItemReleDop sender)
        {
            if (ModifierKeys != Keys.Control)
            {
                //если не нажата кнопка
                DeSelectAll();
            }

            sender.ActivateItem();
            ClickItemDop?.Invoke(sender);
        }

        /// <summary>
        /// Сбросить выделение всех элементув
        /// </summary>
        public void DeSelectAll()
        {
            // Only rows inside this block are affected.
            foreach (UsItemReleList item in this.Controls.OfType<UsItemReleList>())
                item.DeActivateItem();

            foreach (UsItemReleDop item2 in this.Controls.OfType<UsItemReleDop>())
                item2.DeActivateItem();
        }


        public void CollapsedBlock()
        {
            // Rows stay in Controls while collapsed, so the Get and Visibli methods still reach
            // them.
            Height = heightCaption;
            btnCollapsed.BackgroundImage = Properties.Resources.expande;

            // Collapsing drops the row selection. Expanding restores the height and Select, but
            // not the row selection.
            DeSelectAll();

            Select = false;
            Invalidate();
        }

        public void ExpandedBlock()
        {
            Height = DrawHeight;
            btnCollapsed.BackgroundImage = Properties.Resources.collapse;

            Select = true;
            Invalidate();
        }

        /// <summary>
        /// выделить все
        /// </summary>
        public void SelectAll()
        {
            foreach (UsItemReleList item in this.Controls.OfType<UsItemReleList>())
                item.ActivateItem();

            foreach (UsItemReleDop item in this.Controls.OfType<UsItemReleDop>())
                item.ActivateItem();
        }


        /// <summary>
        /// FirstOrDefault follows Controls order, where rows sit in reverse of ListChannel. This
        /// gives the selected row with the highest channel index, or null if none is selected.
        /// </summary>
        public UsItemReleList GetSelectItemFirst()
        {
            return this.Controls.OfType<UsItemReleList>().FirstOrDefault(x => x.Select);
        }

        public List<UsItemReleList> GetItemAll()
        {
            return this.Controls.OfType<UsItemReleList>().ToList();
        }

        public List<UsItemReleList> GetVisibleItemAll()
        {
            // A hidden block reports all its rows as not visible, because Visible also reflects
            // the parent.
            return this.Controls.OfType<UsItemReleList>().Where(x=>x.Visible == true).ToList();
        }

        public List<UsItemReleDop> GetVisibleItemDopAll()
        {
            return this.Controls.OfType<UsItemReleDop>().Where(x => x.Visible == true).ToList();
        }

        public List<UsItemReleList> GetSelectItemAll()
        {
            return this.Controls.OfType<UsItemReleList>().Where(x => x.Select).ToList();
        }

        public List<UsItemReleDop> GetSelectItemDopAll()
        {
            return this.Controls.OfType<UsItemReleDop>().Where(x => x.Select).ToList();
        }

        public void ReDrawItem()
        {
            // Paints at once through CreateGraphics, outside the normal paint cycle, and releases
            // that Graphics after. The handler never reads the empty rectangle.
            PaintEventArgs e = new PaintEventArgs(CreateGraphics(), new Rectangle());
            UsBlockItemRele_Paint(this, e);
            e.Graphics.Dispose();
        }

        private void UsBlockItemRele_Paint(object sender, PaintEventArgs e)
        {
            Color color = Select ? StaticData.ColorsProgramm.ActivationCaption :
                                   StaticData.ColorsProgramm.DeActivationCaption;

            e.Graphics.FillRectangle(new SolidBrush(color), new Rectangle(0, 0, Width, heightCaption));

            string str = "";

            if (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele)
            {
                if (CurrentBlock.Address == 0)
                {
                    str = "АКП";
                }
                else
                {
                    // Address 0 has a fixed caption. For example, address 44 shows as №1 followed
                    // by адрес №44.
                    str = "Блок реле №" + (CurrentBlock.Address - 43).ToString() + " (адрес №" + CurrentBlock.Address.ToString() + ")";
                }
            }
            else if (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension)
            {
                // Same scheme with 41 subtracted, so address 42 shows as №1.
                str = "ДКП №" + (CurrentBlock.Address - 41).ToString() + " (адрес №" + CurrentBlock.Address.ToString() + ")";
            }
            else if (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockKey)
            {
                str = "Блок ключей (адрес №" + CurrentBlock.Address.ToString() + ")";
            }
            else if (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.Pult)
            {
                str = "УРС (адрес №" + CurrentBlock.Address.ToString() + ")";
            }
            else if (CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.ModemMK)
            {
                str = "Коммуникатор (адрес №" + CurrentBlock.Address.ToString() + ")";
            }

            // Block types not handled above get an empty caption text.
            e.Graphics.DrawString(str, new Font(Font.FontFamily, 11, FontStyle.Bold),
                                                 new SolidBrush(Color.Black), new PointF(3, 5));

            // The border uses the current Height, so when collapsed it frames only the caption.
            e.Graphics.DrawRectangle(GetColorBorder(), new Rectangle(1, 1, Width - 2, (Height - 2)));

            FlagLoadTrue();
        }

        private void FlagLoadTrue()
        {
            if (flagLoad != null)
                flagLoad.flag = true;
        }

        private void UsBlockItemRele_Resize(object sender, EventArgs e)
        {
            // Keeps every row 4 pixels narrower than the block, as DrawForm sized them. The
            // caption spans the full width, so it is repainted.
            foreach (UsItemReleList item in this.Controls.OfType<UsItemReleList>())
                item.Width = Width - 4;

            foreach (UsItemReleDop item in this.Controls.OfType<UsItemReleDop>())
                item.Width = Width - 4;

            Invalidate();
        }

        private void UsBlockItemRele_Click(object sender, EventArgs e)
        {
            // Click fires before MouseClick, so a click inside the caption raises ClickBlock here
            // and again from the toggle.
            ClickBlock?.Invoke(this);
        }

        private void UsBlockItemRele_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks inside the caption band toggle the block.
            Rectangle rect = new Rectangle(0, 0, Width, heightCaption);

            if (rect.Contains(e.Location))
            {
                btnCollapsed_Click(btnCollapsed, new EventArgs());
            }
        }

        private Pen GetColorBorder()
        {
            if (Select)
            {
                return new Pen(Color.Black, 2);
            }
            else
            {
                return new Pen(Color.Gray, 1);
            }
        }

        public void ActivationItemsByNumber(int number)
        {
            // Every row is cleared first. Then all rows whose NumberToModule equals number are
            // activated, so duplicate numbers are all selected.
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                item.DeActivateItem();
                if (item.CurrentRele.NumberToModule == number)
                {
                    item.ActivateItem();
                }
            }

            // The ActivationItems methods always clear the extra-item rows.
            foreach (UsItemReleDop item in this.Controls.OfType<UsItemReleDop>())
                item.DeActivateItem();
        }

        public void ActivationItemsFirst()
        {
            // Every channel row is activated, not only the first.
            foreach (var item in this.Controls.OfType<UsItemReleList>())
                item.ActivateItem();

            foreach (UsItemReleDop item in this.Controls.OfType<UsItemReleDop>())
                item.DeActivateItem();
        }

        public void ActivationItemsMask(byte[] mask)
        {
            // Non-matching rows keep their current state, so this adds to any existing selection.
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                if (item.CurrentRele.IsZoneToRele(mask))
                {
                    item.ActivateItem();
                    item.Invalidate();
                }
            }

            foreach (UsItemReleDop item in this.Controls.OfType<UsItemReleDop>())
                item.DeActivateItem();
        }

        public void VisibliOnlyMaskZone(byte[] mask)
        {
            // Only channel rows are filtered; extra-item rows and the block's own Visible stay as
            // they are.
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                if (item.CurrentRele.IsZoneToRele(mask))
                {
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
                item.Invalidate();
            }
        }

        public void VisibliOnlyNumberZone(int number)
        {
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                if (item.CurrentRele.IsZoneToRele(number))
                {
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
                item.Invalidate();
            }
        }

        public void VisibliOnlySelect()
        {
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                // Unselected rows are hidden, and the selection itself is left unchanged.
                if (item.Select)
                {
                    item.Visible = true;
                }
                else
                {
                    item.Visible = false;
                }
                item.Invalidate();
            }
        }

        public void VisibliAll()
        {
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                item.Visible = true;
                item.Invalidate();
            }
        }

        public void CancelAll()
        {
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                // Cancel is called on every row, whether selected or not.
                item.Cancel();
                item.Invalidate();
            }
        }

        public void NoVisibliAll()
        {
            foreach (var item in this.Controls.OfType<UsItemReleList>())
            {
                item.Visible = false;
                item.Invalidate();
            }
        }
    }
}
