/*
 * The main menu: a button that opens a panel with one row per ItemForMenu. The panel is rebuilt
 * each time it opens, so it shows each item's current image and enabled state; a click on an
 * enabled row raises ClickItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sytatia.MyControls.Menu
{
    public partial class usMenu : UserControl
    {
        public delegate void ClickItemD(ItemForMenu item);
        public event ClickItemD ClickItem;

        /// <summary>
        /// Высота строки меню и ширина открытого меню
        /// </summary>
        int heightItem = 40;
        int widthMenu = 260;
        Size sizeButton;
        List<ItemForMenu> listItems = new List<ItemForMenu>();

        public usMenu()
        {
            InitializeComponent();
            sizeButton = Size;
            panelItems.Visible = false;
        }

        public void DrawForm(List<ItemForMenu> items)
        {
            listItems = items;
        }

        /// <summary>
        /// Открыть или закрыть меню
        /// </summary>
        public void ClickButtonMenu()
        {
            if (panelItems.Visible)
                HideMenuPanel();
            else
                ShowMenuPanel();
        }

        public void HideMenuPanel()
        {
            panelItems.Visible = false;
            Size = sizeButton;
        }

        private void ShowMenuPanel()
        {
            panelItems.Controls.Clear();
            for (int i = listItems.Count - 1; i >= 0; i--)
            {
                ItemForMenu item = listItems[i];
                Button bt = new Button
                {
                    Text = item.NameItem,
                    Image = item.ImageItem,
                    ImageAlign = ContentAlignment.MiddleLeft,
                    TextAlign = ContentAlignment.MiddleLeft,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    FlatStyle = FlatStyle.Flat,
                    Enabled = item.Enabled,
                    Dock = DockStyle.Top,
                    Height = heightItem,
                    Tag = item
                };
                bt.Click += Item_Click;
                panelItems.Controls.Add(bt);
            }
            Size = new Size(widthMenu, sizeButton.Height + heightItem * listItems.Count);
            panelItems.Visible = true;
            BringToFront();
        }

        private void Item_Click(object sender, EventArgs e)
        {
            ClickItem?.Invoke((ItemForMenu)((Button)sender).Tag);
        }

        private void btMenu_Click(object sender, EventArgs e)
        {
            ClickButtonMenu();
        }
    }
}
