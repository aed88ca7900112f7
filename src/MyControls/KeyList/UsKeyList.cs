/*
 * The list of keys: one UsItemKeyList per key, as UsDeviceList is for devices (the rows' shared
 * logic is in ItemList). A key opens a set of zones (its MaskZone), so the zone filters show and
 * select the keys that share a zone with the selected zones.
 */
using System;
using System.Collections.Generic;

namespace Sytatia.MyControls.KeyList
{
    public partial class UsKeyList : ItemList<UsItemKeyList>
    {
        public delegate void ClickFonD(UsKeyList sender);
        public event ClickFonD ClickFon;

        public List<Key> ListKey { get; set; }

        public UsKeyList()
        {
            InitializeComponent();
        }

        protected override bool IsDelete(UsItemKeyList item)
        {
            return item.CurrentKey.IsDelete();
        }

        #region DrawForm
        public void DrawForm(List<Key> listKey)
        {
            ListKey = listKey;
            DrawItems(ListKey, key =>
            {
                UsItemKeyList item = new UsItemKeyList(key);
                item.ClickItem += Item_ClickItem;
                return item;
            });
        }

        public void UpdateAllItems()
        {
            SuspendLayout();
            foreach (UsItemKeyList item in GetItems())
            {
                SetVisibleItem(item, !item.VisibleHide);
                item.Invalidate();
            }
            ResumeLayout();
        }
        #endregion

        private void UsKeyList_Click(object sender, EventArgs e)
        {
            ClickFon?.Invoke(this);
        }

        #region Выбор
        public void ActivationItemsMask(byte[] mask)
        {
            ActivationItems(x => IsKeyInMask(mask, x.CurrentKey));
        }

        public void ActivationItemsByIdentificator(byte[] identificator)
        {
            DeSelectAll();
            ActivationItems(x => ArrayOperation.CompareTwoArray(x.CurrentKey.Identificator, identificator));
        }

        /// <summary>
        /// Показать добавленный ключ, выбрать его и включить редактирование имени
        /// </summary>
        public void ActivateModeEditBySerNumber(byte[] identificator)
        {
            ActivateModeEdit(x => ArrayOperation.CompareTwoArray(x.CurrentKey.Identificator, identificator));
        }
        #endregion

        #region Видимость
        public void VisibliOnlyMaskZone(byte[] mask)
        {
            SetVisibleItems(x => IsKeyInMask(mask, x.CurrentKey));
        }

        /// <summary>
        /// У ключа есть хотя бы одна зона из маски
        /// </summary>
        private static bool IsKeyInMask(byte[] mask, Key key)
        {
            for (int i = 0; i < mask.Length && i < key.MaskZone.Length; i++)
            {
                if ((mask[i] & key.MaskZone[i]) != 0)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
