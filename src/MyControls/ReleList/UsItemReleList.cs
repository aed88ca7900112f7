/*
 * Shows one relay channel of an extension block as a painted summary (relay number, function,
 * delay, working time and zones) or, in edit mode, as controls that edit the function, the delay
 * and the working time. The zones being chosen on the zone panel are kept in MaskZoneTemp until
 * the owner stores them; Cancel goes back to the channel's own values. UsItemReleDop is the
 * pattern for the colours and the click handling.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.ReleList
{
    public partial class UsItemReleList : UserControl
    {
        public delegate void ClickItemD(UsItemReleList sender);
        public event ClickItemD ClickItem;

        public delegate void BlockedPanelZoneD(UsItemReleList sender, bool res);
        public event BlockedPanelZoneD BlockedPanelZone;

        private BlockExtension CurrentBlock;
        private bool IgnoreClick;

        public ChannelConnect CurrentRele { get; set; }

        /// <summary>
        /// Маска зон, выбранная во время редактирования
        /// </summary>
        public byte[] MaskZoneTemp { get; set; }

        public bool Select { get; set; }

        public UsItemReleList(BlockExtension block, ChannelConnect rele)
        {
            InitializeComponent();
            CurrentBlock = block;
            CurrentRele = rele;
            MaskZoneTemp = (byte[])rele.MaskZone.Clone();
            panelEdit.Visible = false;
            foreach (ChannelConnect.EnTypeChannelCommunication type in Enum.GetValues(typeof(ChannelConnect.EnTypeChannelCommunication)))
                cbType.Items.Add(new NV<ChannelConnect.EnTypeChannelCommunication>(type.GetDescription(), type));
        }

        /// <summary>
        /// Загрузить значения канала в элементы редактирования
        /// </summary>
        public void DrawForm()
        {
            cbType.SelectedItem = cbType.Items.OfType<NV<ChannelConnect.EnTypeChannelCommunication>>().FirstOrDefault(x => x.Value == CurrentRele.Type);
            nudDelay.Value = Math.Min(Math.Max(CurrentRele.Delay, 0), (int)nudDelay.Maximum);
            nudTimeWork.Value = Math.Min(Math.Max(CurrentRele.TimeWork, 0), (int)nudTimeWork.Maximum);
            Invalidate();
        }

        public void EditControl()
        {
            panelEdit.Visible = true;
            IgnoreClick = true;
        }

        public void NoEditControl()
        {
            panelEdit.Visible = false;
            IgnoreClick = false;
            BlockedPanelZone?.Invoke(this, false);
        }

        public void SetVisible()
        {
            Visible = true;
        }

        public void SetMaskZoneToTemp(byte[] mask)
        {
            Array.Copy(mask, 0, MaskZoneTemp, 0, Math.Min(mask.Length, MaskZoneTemp.Length));
            Invalidate();
        }

        public void ActivateItem()
        {
            Select = true;
            Invalidate();
        }

        public void DeActivateItem()
        {
            Select = false;
            Invalidate();
        }

        /// <summary>
        /// Отменить изменения: вернуть значения канала
        /// </summary>
        public void Cancel()
        {
            MaskZoneTemp = (byte[])CurrentRele.MaskZone.Clone();
            DrawForm();
        }

        public void SaveData()
        {
            if (cbType.SelectedItem is NV<ChannelConnect.EnTypeChannelCommunication> type)
                CurrentRele.Type = type.Value;
            CurrentRele.Delay = (int)nudDelay.Value;
            CurrentRele.TimeWork = (int)nudTimeWork.Value;
            MaskZoneTemp = (byte[])CurrentRele.MaskZone.Clone();
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Неназначенному каналу зоны не нужны: панель зон блокируется
            if (panelEdit.Visible && cbType.SelectedItem is NV<ChannelConnect.EnTypeChannelCommunication> type)
                BlockedPanelZone?.Invoke(this, type.Value == ChannelConnect.EnTypeChannelCommunication.NoneUse);
        }

        private void UsItemReleList_Click(object sender, EventArgs e)
        {
            if (IgnoreClick && sender == this)
                return;
            ClickItem?.Invoke(this);
        }

        private void UsItemReleList_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(Select ? Color.FromArgb(244, 204, 204) : Color.Transparent), new Rectangle(0, 0, Width, Height));
            e.Graphics.DrawRectangle(Select ? new Pen(Color.Black, 2) : new Pen(Color.Gray, 1), new Rectangle(1, 1, Width - 2, Height - 2));
            if (panelEdit.Visible)
                return;
            string text = "Реле №" + CurrentRele.NumberToModule + ": " + CurrentRele.DisplayType() +
                "; задержка " + CurrentRele.DisplayDelay() + " с; работа " + CurrentRele.DisplayTimeWork() +
                " с; зоны: " + CurrentRele.DisplayMaskZone(MaskZoneTemp);
            e.Graphics.DrawString(text, new Font(Font.FontFamily, 8), new SolidBrush(Color.Black), new Point(10, 8));
        }

        private void UsItemReleList_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}
