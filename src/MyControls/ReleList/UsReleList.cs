/*
 * Hosts one UsBlockItemRele per relay block, stacked top-down, and turns the blocks' clicks into
 * list-level events. DrawForm must run first: it stores ListBlocks and ListChannel, rebuilds the
 * child controls and gives each block the channels of its own address. UpdateForm,
 * DeleteSelectBlocks and the mask methods only walk the children that already exist. Most
 * operations fan out to every block in Controls order; the mask methods then expand blocks that
 * end up with selected items and collapse the rest. ChangeCountItems reports how many blocks are
 * not marked deleted after each draw or update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.ReleList
{
    public partial class UsReleList : UserControl
    {
        #region Variables
        #endregion

        #region Класс блока реле
        public delegate void ClickItemD(UsItemReleList sender);
        public event ClickItemD ClickItem;

        public delegate void ClickItemDopD(UsItemReleDop sender);
        public event ClickItemDopD ClickItemDop;


        public delegate void ClickBlockD(UsBlockItemRele sender);
        public event ClickBlockD ClickBlock;

        public delegate void ClickListFonD(UsReleList sender);
        public event ClickListFonD ClickListFon;


        public delegate void ChangeCountItemD(int countItems);
        public event ChangeCountItemD ChangeCountItems;

        /// <summary>
        /// DrawForm sets ListBlocks and ListChannel, and UpdateForm and the count events read them
        /// again. They hold the caller's list references, so later changes to those lists show up
        /// in UpdateForm.
        /// </summary>
        public List<BlockExtension> ListBlocks { get; set; }
        public List<ChannelConnect> ListChannel { get; set; }

        public delegate void BlockedPanelZoneD(UsItemReleList sender, bool res);
        public event BlockedPanelZoneD BlockedPanelZone;

        #endregion

        #region Constructor
        public UsReleList()
        {
            InitializeComponent();
        }
        #endregion

        #region DrawForm

        /// <summary>
        /// Отрисовка формы
        /// </summary>
        public void DrawForm(List<BlockExtension> listBlocks, List<ChannelConnect> listChannel)
        {
            ListBlocks = listBlocks;
            ListChannel = listChannel;
            this.Controls.Clear();

            // The loop runs backwards because each new control with DockStyle.Top appears above
            // the ones added before it. This leaves ListBlocks[0] at the top of the list.
            for (int i = ListBlocks.Count - 1; i >= 0; i--)
            {
                // A block only gets channels of its own address that lead to another module. For
                // example, for a block at address 3, a channel with NumberModule 3 and
                // NumberToModule 0 is left out.
                List<ChannelConnect> listChannel2 = ListChannel.Where(xx => xx.NumberModule == listBlocks[i].Address && xx.NumberToModule != 0).ToList();
                UsBlockItemRele ItemBLock = new UsBlockItemRele();
                // Each block gets its own MyBool flag, which is registered in StaticData through
                // AddListLoad before the block is drawn.
                ItemBLock.flagLoad = new MyBool();
                StaticData.AddListLoad(ItemBLock.flagLoad);
                ItemBLock.Dock = DockStyle.Top;
                ItemBLock.ClickItem += ItemBLock_ClickItem;
                ItemBLock.ClickItemDop += ItemBLock_ClickItemDop;
                ItemBLock.ClickBlock += ItemBLock_ClickBlock;

                ItemBLock.BlockedPanelZone += ItemBLock_BlockedPanelZone;

                ItemBLock.DrawForm(ListBlocks[i], listChannel2);
                this.Controls.Add(ItemBLock);
                // ReDrawItem is called only after the block has been added to Controls, so the
                // block already has this list as its parent.
                ItemBLock.ReDrawItem();
            }

            // Blocks marked deleted still get a control above but are left out of the count. For
            // example, 5 blocks with 2 marked deleted report 3.
            ChangeCountItems?.Invoke(ListBlocks.Where(s => !s.IsDelete()).Count());
        }

        /// <summary>
        /// Forwards each block's BlockedPanelZone unchanged, so owners subscribe once on the list
        /// rather than on every block.
        /// </summary>
        private void ItemBLock_BlockedPanelZone(UsItemReleList sender, bool res)
        {
            if (BlockedPanelZone != null)
            {
                BlockedPanelZone(sender, res);
            }
        }

        /// <summary>
        /// Обновление формы
        /// </summary>
        public void UpdateForm()
        {
            // Redraws blocks in place and adds or removes no controls. A block deleted since
            // DrawForm keeps its control, and only its data is redrawn.
            foreach (UsBlockItemRele itemBlock in Controls.OfType<UsBlockItemRele>())
            {
                List<ChannelConnect> listChannel = null;

                // A control without CurrentBlock gets the non-deleted channels of module 0.
                // Otherwise it gets every channel of its address, deleted ones and those with
                // NumberToModule 0 included, which is wider than the filter in DrawForm.
                if (itemBlock.CurrentBlock == null)
                {
                    listChannel = ListChannel.Where(xx => xx.NumberModule == 0 && !xx.IsDelete()).ToList();
                }
                else
                {
                    listChannel = ListChannel.Where(xx => xx.NumberModule == itemBlock.CurrentBlock.Address).ToList();
                }


                itemBlock.DrawForm(itemBlock.CurrentBlock, listChannel);
            }

            ChangeCountItems?.Invoke(ListBlocks.Where(x => !x.IsDelete()).Count());
        }
        #endregion

        #region Events
        private void ItemBLock_ClickBlock(UsBlockItemRele sender)
        {
            // Every block is first deactivated and collapsed, then the sender is activated and
            // expanded. This leaves exactly one block active and expanded, and ClickBlock is
            // raised only after that.
            foreach (UsBlockItemRele ub in this.Controls.OfType<UsBlockItemRele>().ToList())
            {
                ub.DeActivate();
                ub.CollapsedBlock();
            }

            sender.Activate();
            sender.ExpandedBlock();

            ClickBlock?.Invoke(sender);
        }
        private void ItemBLock_ClickItem(UsItemReleList sender)
        {
            // Subscribers are notified before the selection changes, so they still see the old
            // selection.
            ClickItem?.Invoke(sender);

            // The test is an exact match, so only Ctrl on its own keeps the earlier selection.
            // With no modifier, or with Ctrl+Shift, all items in every block are cleared before
            // the sender is selected.
            if (ModifierKeys != Keys.Control)
            {
                foreach (UsBlockItemRele item in this.Controls.OfType<UsBlockItemRele>().ToList())
                {
                    item.DeSelectAll();
                }
            }

            sender.ActivateItem();
        }
        private void ItemBLock_ClickItemDop(UsItemReleDop sender)
        {
            // Same flow as ItemBLock_ClickItem, for the additional items: notify, clear everything
            // unless Ctrl alone is held, then select the sender.
            ClickItemDop?.Invoke(sender);

            if (ModifierKeys != Keys.Control)
            {
                foreach (UsBlockItemRele item in this.Controls.OfType<UsBlockItemRele>().ToList())
                {
                    item.DeSelectAll();
                }
            }

            sender.ActivateItem();
        }
        #endregion

        #region Methods

        public void CollapsedBlocks(bool noAdd = false)
        {
            // Blocks whose CurrentBlock has IsAdd set are expanded and every other block with data
            // is collapsed. Controls without CurrentBlock are left as they are.
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                if (ub.CurrentBlock != null)
                {
                    if (ub.CurrentBlock.IsAdd)
                    {
                        ub.ExpandedBlock();
                    }
                    else
                    {
                        ub.CollapsedBlock();
                    }
                }
            }
        }

        /// <summary>
        /// Удалить выделенные блоки
        /// </summary>
        public void DeleteSelectBlocks()
        {
            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                // Each selected block is handled on its own. The message appears once for each
                // selected block at address 0, and the other selected blocks are still deleted.
                if (item.Select)
                {
                    if (item.CurrentBlock.Address == 0)
                    {
                        MessageBox.Show("Блок АКП удалить нельзя.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                    else
                    {
                        //Удаляем не только блоки, но и все связи с этим блоком
                        foreach (ChannelConnect item2 in StaticData.Pribor.ChannelConnection)
                        {
                            // Links are looked up in StaticData.Pribor.ChannelConnection, not in
                            // ListChannel, by matching their source module to the block address.
                            if (item2.NumberModule == item.CurrentBlock.Address)
                            {
                                item2.Delete();
                            }
                        }


                        item.CurrentBlock.Delete();
                    }
                }
            }

            // A single UpdateForm after the loop redraws all blocks and reports the new count
            // once.
            this.UpdateForm();

        }

        /// <summary>
        /// Активация
        /// </summary>
        public void Activate()
        {
            // Activate and DeActivate only switch the background to the program palette; they
            // leave the selection inside the blocks unchanged.
            this.BackColor = StaticData.ColorsProgramm.ActivationContent;
        }
        /// <summary>
        /// Деактивация
        /// </summary>
        public void DeActivate()
        {
            this.BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }
        #endregion

        #region Events
        private void UsReleList_Paint(object sender, PaintEventArgs e)
        {
        }
        private void UsReleList_Resize(object sender, EventArgs e)
        {
            // Keeps every block as wide as the list after each resize.
            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                item.Width = this.Width;
            }
        }


        private void UsReleList_Click(object sender, EventArgs e)
        {
            ClickListFon?.Invoke(this);
        }

        public List<UsItemReleList> GetItemAllSelectBlock()
        {
            // Returns every item of each selected block, whether or not the item itself is
            // selected, unlike GetSelectItemAll.
            List<UsItemReleList> res = new List<UsItemReleList>();

            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                if (item.Select)
                {
                    List<UsItemReleList> list = item.GetItemAll();
                    foreach (UsItemReleList item2 in list)
                    {
                        res.Add(item2);
                    }
                }
            }

            return res;
        }
        #endregion

        #region Методы активации дискретов
        /// <summary>
        /// Видимость всех элементов
        /// </summary>
        public List<UsItemReleList> GetVisibleItemAll()
        {
            // The result follows Controls order, which after DrawForm starts with the last entry
            // of ListBlocks, and within each block it follows that block's own order.
            List<UsItemReleList> res = new List<UsItemReleList>();

            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                List<UsItemReleList> list = item.GetVisibleItemAll();
                foreach (UsItemReleList item2 in list)
                {
                    res.Add(item2);
                }
            }

            return res;
        }

        /// <summary>
        /// Видимость всех элементов
        /// </summary>
        public List<UsItemReleDop> GetVisibleItemDopAll()
        {
            List<UsItemReleDop> res = new List<UsItemReleDop>();

            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                List<UsItemReleDop> list = item.GetVisibleItemDopAll();
                foreach (UsItemReleDop item2 in list)
                {
                    res.Add(item2);
                }
            }

            return res;
        }

        /// <summary>
        /// Выбранные элементы
        /// </summary>
        public List<UsItemReleList> GetSelectItemAll()
        {
            // Collects the selected items from all blocks, whether or not the block itself is
            // selected.
            List<UsItemReleList> res = new List<UsItemReleList>();

            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                List<UsItemReleList> list = item.GetSelectItemAll();
                foreach (UsItemReleList item2 in list)
                {
                    res.Add(item2);
                }
            }

            return res;
        }

        /// <summary>
        /// Выбранные элементы
        /// </summary>
        public List<UsItemReleDop> GetSelectItemDopAll()
        {
            List<UsItemReleDop> res = new List<UsItemReleDop>();

            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                List<UsItemReleDop> list = item.GetSelectItemDopAll();
                foreach (UsItemReleDop item2 in list)
                {
                    res.Add(item2);
                }
            }

            return res;
        }
        #endregion

        #region Methods
        public void DeSelectAll()
        {
            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                item.DeSelectAll();
            }
        }
        public void SelectAll()
        {
            foreach (UsBlockItemRele item in Controls.OfType<UsBlockItemRele>().ToList())
            {
                item.SelectAll();
            }
        }


        public void VisibliOnlyMaskZone(byte[] mask)
        {

            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                // Each block first applies the mask to its items. Afterwards it is expanded only
                // if it has selected items, so a block with no match collapses.
                ub.VisibliOnlyMaskZone(mask);

                if (ub.GetSelectItemAll().Count != 0)
                {
                    ub.ExpandedBlock();
                }
                else
                {
                    ub.CollapsedBlock();
                }
            }
        }


        public void VisibliAll()
        {
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                ub.VisibliAll();
            }
        }


        public void CancelAll()
        {
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                ub.CancelAll();
            }
        }

        public void ActivationItemsMask(byte[] mask)
        {
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                // Same expand/collapse rule as VisibliOnlyMaskZone, applied after each block takes
                // the mask through ActivationItemsMask.
                ub.ActivationItemsMask(mask);

                if (ub.GetSelectItemAll().Count != 0)
                {
                    ub.ExpandedBlock();
                }
                else
                {
                    ub.CollapsedBlock();
                }
            }
        }

        public void EditToSelect()
        {
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                // Every block receives one of the two calls: selected blocks get EditToSelect and
                // all others get NoEditToSelect.
                if (ub.Select)
                {
                    ub.EditToSelect();
                }
                else
                {
                    ub.NoEditToSelect();
                }
            }
        }

        public void NoEditToSelect()
        {
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                ub.NoEditToSelect();
            }
        }

        /// <summary>
        /// Избавляемся от маски времени срабатывания для выделенных элементов и ставим новую
        /// </summary>
        public void SetMaskZoneTempToSelect(byte[] mask)
        {
            foreach (UsBlockItemRele ub in Controls.OfType<UsBlockItemRele>().ToList())
            {
                // Blocks not marked Select are skipped, so they are not given the new mask.
                if (ub.Select)
                {
                    ub.SetMaskZoneTempToSelect(mask);
                }
            }
        }
        #endregion
    }
}
