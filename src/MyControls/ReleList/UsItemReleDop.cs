/*
 * Shows one extension block either as a painted read-only summary or, in edit mode, as combo boxes
 * that edit its address-line wiring, its TM-line monitoring and its three input flags. DrawForm
 * must run first: it sets which panels are visible and the control height, fills the combo boxes
 * and then selects the block's current values in them. EditControl and NoEditControl switch
 * between the two views, and SaveData writes the combo selections back into the shared
 * BlockExtension. The Select flag, set by ActivateItem and DeActivateItem, controls the background
 * and border colours that the Paint handler uses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibraryVMV.Classes;
using Sytatia.MyControls;

namespace Sytatia.MyControls.ReleList
{
    public partial class UsItemReleDop : UserControl
    {
        /// <summary>
        /// The block being shown; SaveData changes it in place, so the caller's object sees the
        /// edits.
        /// </summary>
        private BlockExtension CurrentBlock;
        private bool IgnoreClick;

        public UsItemReleDop(BlockExtension block)
        {
            InitializeComponent();
            CurrentBlock = block;
            panelEdit.Visible = false;
        }


        public void DrawForm()
        {
            // With the designer sizes (panelSettCB 38, gbControlOut 66), a BlockRele at address 0
            // gets 38 + 66 = 104. A BlockRele at any other address gets 0 and so vanishes from the
            // list. Any other type gets 66.
            if ((CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && CurrentBlock.Address == 0) || CurrentBlock.GetTypeBlock()== BlockExtension.EnTypeBlockExtension.PanelExtension)
            {
                panelSettCB.Visible = true;
                gbControlOut.Visible = true;
                this.Height = panelSettCB.Height + gbControlOut.Height;
            }
            else if(CurrentBlock.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && CurrentBlock.Address != 0)
            {
                panelSettCB.Visible = false;
                gbControlOut.Visible = false;
                this.Height = 0;
            }
            else
            {
                panelSettCB.Visible = false;
                gbControlOut.Visible = true;
                this.Height = gbControlOut.Height;
            }

            // This runs after the if-chain and overrides it. PanelExtension therefore never keeps
            // the line-settings panel that the first branch showed; it ends at 66 + 20 = 86, the
            // same as Pult.
            switch (CurrentBlock.GetTypeBlock())
            {
                case BlockExtension.EnTypeBlockExtension.PanelExtension:
                    panelSettCB.Visible = false;
                    gbControlOut.Visible = true;
                    this.Height = gbControlOut.Height + 20;
                    break;
                case BlockExtension.EnTypeBlockExtension.Pult:
                    panelSettCB.Visible = false;
                    gbControlOut.Visible = true;
                    this.Height = gbControlOut.Height + 20;
                    break;

            }
            // The items must exist before LoadDataControls can select values, so this order is
            // required.
            FillCombobox();
            LoadDataControls();
        }


        private void FillCombobox()
        {
            // Clearing first stops repeated DrawForm calls from adding duplicate items.
            cbControlLineAdress.Items.Clear();
            cbControlLineAdress.Items.Add(new NV<int>("Кольцо", 0));
            cbControlLineAdress.Items.Add(new NV<int>("Лучи", 1));

            cbControlLineTM.Items.Clear();
            // The values are inverted relative to the wording: "Да" is 0, which SaveData stores as
            // false. The Paint handler follows the same rule and shows "Да" when ControlLineTM is
            // false.
            cbControlLineTM.Items.Add(new NV<int>("Да", 0));
            cbControlLineTM.Items.Add(new NV<int>("Нет", 1));

            ForControls.FillComboboxNo0Yes1(cbIn1);
            ForControls.FillComboboxNo0Yes1(cbIn2);
            ForControls.FillComboboxNo0Yes1(cbIn3);


        }

        private void LoadDataControls()
        {
            // The bool properties convert to 0 or 1, matching the item values above. For example,
            // Лучи is 1, which maps to true.
            ForControls.SelectValueComboBox(cbControlLineAdress, Convert.ToInt32(CurrentBlock.ControlLineAdress));
            ForControls.SelectValueComboBox(cbControlLineTM, Convert.ToInt32(CurrentBlock.ControlLineTM));
            ForControls.SelectValueComboBox(cbIn1, Convert.ToInt32(CurrentBlock.OutDKP.Out1));
            ForControls.SelectValueComboBox(cbIn2, Convert.ToInt32(CurrentBlock.OutDKP.Out2));
            ForControls.SelectValueComboBox(cbIn3, Convert.ToInt32(CurrentBlock.OutDKP.Out3));

        }


        private void cb_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Read by GetColorFon and GetColorBorder on every paint, so after changing it the control
        /// must be invalidated.
        /// </summary>
        public bool Select   //Выбор ячейки
        {
            get; set;
           
        }

        public void EditControl()  //Отобразить данные для редактирования
        {
            panelEdit.Visible = true;
            IgnoreClick = true;
        }

        public void NoEditControl() //Скрыть данные для редактирования
        {
            panelEdit.Visible = false;
            IgnoreClick = false;
        }

        public void ActivateItem()  //Отобразить являщаяся выбранной
        {
            Select = true;
            // The Paint handler fills with GetColorFon, which returns this same pink while Select
            // is true.
            Invalidate();
            BackColor = Color.FromArgb(244, 204, 204);
        }


        public void DeActivateItem()  //Снять выбор с данной ячейки
        {
            Select = false;
            Invalidate();
            BackColor = Color.Transparent;
        }


        public void SaveData()
        {
            // Each cast reads the selected item, so every combo must already have a selection from
            // DrawForm. A null SelectedItem would throw here. Item value 0 becomes false and 1
            // becomes true; for example, Кольцо (0) stores false.
            CurrentBlock.ControlLineAdress = Convert.ToBoolean(((NV<int>)cbControlLineAdress.SelectedItem).Value);
            CurrentBlock.ControlLineTM = Convert.ToBoolean(((NV<int>)cbControlLineTM.SelectedItem).Value);
            CurrentBlock.OutDKP.Out1 = Convert.ToBoolean(((NV<int>)cbIn1.SelectedItem).Value);
            CurrentBlock.OutDKP.Out2 = Convert.ToBoolean(((NV<int>)cbIn2.SelectedItem).Value);
            CurrentBlock.OutDKP.Out3 = Convert.ToBoolean(((NV<int>)cbIn3.SelectedItem).Value);
        }

        public delegate void ClickItemD(UsItemReleDop sender);
        public event ClickItemD ClickItem;



        /// <summary>
        /// The designer also wires this handler to the combo boxes and to panelSettCB, so clicking
        /// an editor raises ClickItem for the whole item.
        /// </summary>
        private void UsItemReleDop_Click(object sender, EventArgs e)
        {

            ClickItem?.Invoke(this);
        }

        private void UsItemReleDop_Paint(object sender, PaintEventArgs e)
        {
            // The Select state drives both the fill and the border. The border is inset by 1 pixel
            // so that the 2-pixel selected pen stays inside the bounds.
            e.Graphics.FillRectangle(new SolidBrush(GetColorFon()), new Rectangle(0, 0, this.Width, this.Height));
            e.Graphics.DrawRectangle(GetColorBorder(), new Rectangle(1, 1, this.Width - 2, this.Height - 2));


            // Text is drawn only in summary mode because panelEdit is docked to Fill and would
            // cover it.
            if (panelEdit.Visible == false)
            {
                Font fontNormal = new Font(new FontFamily("Microsoft Sans Serif"), 8);
                switch (CurrentBlock.GetTypeBlock())
                {
                    case BlockExtension.EnTypeBlockExtension.PanelExtension:
                        e.Graphics.DrawString("Вход №1 : " + (CurrentBlock.OutDKP.Out1 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 28));
                        e.Graphics.DrawString("Вход №2 : " + (CurrentBlock.OutDKP.Out2 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 43));
                        e.Graphics.DrawString("Вход (Неисправность РИП) : " + (CurrentBlock.OutDKP.Out3 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 58));
                        break;
                    case BlockExtension.EnTypeBlockExtension.Pult:
                        e.Graphics.DrawString("Вход №1 : " + (CurrentBlock.OutDKP.Out1 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 28));
                        e.Graphics.DrawString("Вход №2 : " + (CurrentBlock.OutDKP.Out2 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 43));
                        e.Graphics.DrawString("Вход (Неисправность РИП) : " + (CurrentBlock.OutDKP.Out3 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 58));
                        break;
                    // Only BlockRele and other types reach this case, and they also show the line
                    // settings at y 3 and 15. The three input rows sit at fixed offsets of 28, 43
                    // and 58 in every case.
                    default:
                        e.Graphics.DrawString("Контролировать линию ТМ : " + (CurrentBlock.ControlLineTM == false ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 3));
                        e.Graphics.DrawString("Конфигурация адресной линии : " + (CurrentBlock.ControlLineAdress == false ? "Кольцо" : "Лучи"), fontNormal, new SolidBrush(Color.Black), new Point(10, 15));
                        e.Graphics.DrawString("Вход №1 : " + (CurrentBlock.OutDKP.Out1 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 28));
                        e.Graphics.DrawString("Вход №2 : " + (CurrentBlock.OutDKP.Out2 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 43));
                        e.Graphics.DrawString("Вход (Неисправность РИП) : " + (CurrentBlock.OutDKP.Out3 == true ? "Да" : "Нет"), fontNormal, new SolidBrush(Color.Black), new Point(10, 58));
                        break;


                }

            }



        }


        private Color GetColorFon()
        {
            if (Select)
                return Color.FromArgb(244, 204, 204);
            else
                return Color.Transparent;
        }

        private Pen GetColorBorder()
        {
            if (Select)
                return new Pen(Color.Black, 2);
            else
            {
                return new Pen(Color.Gray, 1);
            }
        }

        private void panelEdit_Resize(object sender, EventArgs e)
        {
            // Repaints so the border rectangle follows the new size.
            Invalidate();
        }

        private void labControlLineTM_Click(object sender, EventArgs e)
        {

        }
    }
}
