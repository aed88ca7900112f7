/*
 * The list of address devices: one UsItemDeviceList per device, stacked top-down in the order of
 * the device list (the rows' shared logic is in ItemList). It filters the rows by zone (by number
 * or by zone mask) or by selection, and switches the selected rows into name editing.
 */
using System;
using System.Collections.Generic;

namespace Sytatia.MyControls.DeviceList
{
    public partial class UsDeviceList : ItemList<UsItemDeviceList>
    {
        public delegate void ClickFonD(object sender);
        public event ClickFonD ClickFon;

        public List<Device> ListDevice { get; set; }

        /// <summary>
        /// Идет изменение выбранных устройств
        /// </summary>
        public bool IsEdit { get; set; }

        public UsDeviceList()
        {
            InitializeComponent();
        }

        protected override bool IsDelete(UsItemDeviceList item)
        {
            return item.CurrentDevice.IsDelete();
        }

        #region DrawForm
        public void DrawForm(List<Device> listDevice)
        {
            ListDevice = listDevice;
            DrawItems(ListDevice, device =>
            {
                UsItemDeviceList item = new UsItemDeviceList(device);
                item.ClickItem += Item_ClickItem;
                return item;
            });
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

        private void UsDeviceList_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke(this);
        }

        #region Выбор
        public void ActivationItemsByNumber(int numberZone)
        {
            ActivationItems(x => x.CurrentDevice.NumberZone == numberZone);
        }

        public void ActivationItemsMask(byte[] mask)
        {
            ActivationItems(x => IsZoneInMask(mask, x.CurrentDevice.NumberZone));
        }

        public void ActivationItemsBySerialNumber(byte[] serialNumber)
        {
            DeSelectAll();
            ActivationItems(x => ArrayOperation.CompareTwoArray(x.CurrentDevice.SerNumber, serialNumber));
        }

        /// <summary>
        /// Показать добавленное устройство, выбрать его и включить редактирование имени
        /// </summary>
        public void ActivateModeEditBySerNumber(byte[] serialNumber)
        {
            ActivateModeEdit(x => ArrayOperation.CompareTwoArray(x.CurrentDevice.SerNumber, serialNumber));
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

        #region Видимость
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
