/*
 * The list of address devices: one UsItemDeviceList per device, stacked top-down in the order of
 * the device list. It keeps the selection (a click selects one row, Ctrl adds to the selection),
 * filters the rows by zone (by number or by zone mask) or by selection, and switches the selected
 * rows into name editing. A row is shown when it is not filtered out and its device exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.DeviceList
{
    public partial class UsDeviceList : UserControl
    {
        public delegate void ChangeSelectItemD();
        public event ChangeSelectItemD ChangeSelectItem;

        public delegate void ClickFonD(object sender);
        public event ClickFonD ClickFon;

        public delegate void ClickItemD(UsItemDeviceList sender);
        public event ClickItemD ClickItem;

        public List<Device> ListDevice { get; set; }

        /// <summary>
        /// Идет изменение выбранных устройств
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// Выбор нескольких устройств без Ctrl
        /// </summary>
        public bool MultiSelect { get; set; }

        public UsDeviceList()
        {
            InitializeComponent();
        }

        #region DrawForm
        public void DrawForm(List<Device> listDevice)
        {
            ListDevice = listDevice;
            SuspendLayout();
            Controls.Clear();
            // Элементы с DockStyle.Top добавляются с конца, чтобы первое устройство было сверху
            for (int i = ListDevice.Count - 1; i >= 0; i--)
            {
                UsItemDeviceList item = new UsItemDeviceList(ListDevice[i]);
                item.flagLoad = new MyBool();
                StaticData.AddListLoad(item.flagLoad);
                item.Dock = DockStyle.Top;
                item.ClickItem += Item_ClickItem;
                Controls.Add(item);
            }
            ResumeLayout();
        }

        /// <summary>
        /// Перерисовать все элементы (isNow - сразу, иначе в очереди сообщений)
        /// </summary>
        public void UpdateAllItems(bool isNow)
        {
            SuspendLayout();
            foreach (UsItemDeviceList item in GetItems())
            {
                SetVisibleItem(item, !item.VisibleHide);
                if (isNow && item.IsHandleCreated)
                    item.ReDrawItem();
                else
                    item.Invalidate();
            }
            ResumeLayout();
        }
        #endregion

        #region Events
        private void Item_ClickItem(UsItemDeviceList sender)
        {
            if (!MultiSelect && ModifierKeys != Keys.Control)
                DeSelectAll();
            sender.ActivateItem();
            ClickItem?.Invoke(sender);
            ChangeSelectItem?.Invoke();
        }

        private void UsDeviceList_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke(this);
        }
        #endregion

        #region Выбор
        public void Activate()
        {
            BackColor = StaticData.ColorsProgramm.ActivationContent;
        }

        public void DeActivate()
        {
            BackColor = StaticData.ColorsProgramm.DeActivationContent;
        }

        public void DeSelectAll()
        {
            foreach (UsItemDeviceList item in GetItems())
                item.DeActivateItem();
            ChangeSelectItem?.Invoke();
        }

        private void ActivationItems(Func<Device, bool> condition)
        {
            foreach (UsItemDeviceList item in GetItems())
            {
                if (IsVisibleItem(item) && condition(item.CurrentDevice))
                    item.ActivateItem();
            }
            ChangeSelectItem?.Invoke();
        }

        public void ActivationItemsByNumber(int numberZone)
        {
            ActivationItems(x => x.NumberZone == numberZone);
        }

        public void ActivationItemsMask(byte[] mask)
        {
            ActivationItems(x => IsZoneInMask(mask, x.NumberZone));
        }

        public void ActivationItemsBySerialNumber(byte[] serialNumber)
        {
            DeSelectAll();
            ActivationItems(x => ArrayOperation.CompareTwoArray(x.SerNumber, serialNumber));
        }

        public void ActivationItemsFirst()
        {
            UsItemDeviceList item = GetVisibleItems().FirstOrDefault();
            if (item != null)
            {
                item.ActivateItem();
                ChangeSelectItem?.Invoke();
            }
        }

        /// <summary>
        /// Показать добавленное устройство, выбрать его и включить редактирование имени
        /// </summary>
        public void ActivateModeEditBySerNumber(byte[] serialNumber)
        {
            UsItemDeviceList item = GetItems().FirstOrDefault(x => ArrayOperation.CompareTwoArray(x.CurrentDevice.SerNumber, serialNumber));
            if (item == null)
                return;
            SetVisibleItem(item, true);
            item.ActivateItem();
            item.EditControl();
            item.Invalidate();
            ChangeSelectItem?.Invoke();
        }

        public void EditToSelect()
        {
            foreach (UsItemDeviceList item in GetSelectItemAll())
                item.EditControl();
        }

        public void NoEditToSelect()
        {
            foreach (UsItemDeviceList item in GetItems())
            {
                item.NoEditControl();
                item.Invalidate();
            }
        }

        public void SetSelectItemIsChange()
        {
            foreach (UsItemDeviceList item in GetSelectItemAll())
                item.CurrentDevice.isChange = true;
        }

        public void UpdateFlagNewAllItems(bool isNew)
        {
            foreach (UsItemDeviceList item in GetItems())
                item.CurrentDevice.isNew = isNew;
        }
        #endregion

        #region Списки элементов
        private List<UsItemDeviceList> GetItems()
        {
            return Controls.OfType<UsItemDeviceList>().Reverse().ToList();
        }

        private static bool IsVisibleItem(UsItemDeviceList item)
        {
            return !item.VisibleHide && !item.CurrentDevice.IsDelete();
        }

        public List<UsItemDeviceList> GetVisibleItems()
        {
            return GetItems().Where(IsVisibleItem).ToList();
        }

        public List<UsItemDeviceList> GetSelectItemAll()
        {
            return GetItems().Where(x => x.Select).ToList();
        }

        public List<UsItemDeviceList> GetSelectAndVisibleItemAll()
        {
            return GetItems().Where(x => x.Select && IsVisibleItem(x)).ToList();
        }

        public UsItemDeviceList GetSelectItemFirst()
        {
            return GetItems().FirstOrDefault(x => x.Select);
        }
        #endregion

        #region Видимость
        private static void SetVisibleItem(UsItemDeviceList item, bool visible)
        {
            item.VisibleHide = !visible;
            item.Visible = IsVisibleItem(item);
            // Скрытый элемент не рисуется, но считается загруженным
            if (!item.Visible && item.flagLoad != null)
                item.flagLoad.flag = true;
        }

        private void SetVisibleItems(Func<UsItemDeviceList, bool> condition)
        {
            SuspendLayout();
            foreach (UsItemDeviceList item in GetItems())
                SetVisibleItem(item, condition(item));
            ResumeLayout();
            ChangeSelectItem?.Invoke();
        }

        public void VisibliAll()
        {
            SetVisibleItems(x => true);
        }

        public void HideAll()
        {
            SetVisibleItems(x => false);
        }

        public void VisibliOnlySelect()
        {
            SetVisibleItems(x => x.Select);
        }

        public void VisibliOnlyNumberZone(int numberZone)
        {
            SetVisibleItems(x => x.CurrentDevice.NumberZone == numberZone);
        }

        public void VisibliOnlyMaskZone(byte[] mask)
        {
            SetVisibleItems(x => IsZoneInMask(mask, x.CurrentDevice.NumberZone));
        }

        /// <summary>
        /// Бит зоны (номер с 1) в маске зон
        /// </summary>
        private static bool IsZoneInMask(byte[] mask, int numberZone)
        {
            int index = numberZone - 1;
            return index >= 0 && index / 8 < mask.Length && BitOperation.GetValueFromByte(mask[index / 8], index % 8, 1) == 1;
        }
        #endregion
    }
}
