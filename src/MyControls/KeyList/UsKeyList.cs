/*
 * The list of keys: one UsItemKeyList per key, as UsDeviceList is for devices. A key opens a set
 * of zones (its MaskZone), so the zone filters show and select the keys that share a zone with
 * the selected zones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.KeyList
{
    public partial class UsKeyList : UserControl
    {
        public delegate void ChangeSelectItemD();
        public event ChangeSelectItemD ChangeSelectItem;

        public delegate void ClickFonD(UsKeyList sender);
        public event ClickFonD ClickFon;

        public delegate void ClickItemD(UsItemKeyList sender);
        public event ClickItemD ClickItem;

        public List<Key> ListKey { get; set; }

        public UsKeyList()
        {
            InitializeComponent();
        }

        #region DrawForm
        public void DrawForm(List<Key> listKey)
        {
            ListKey = listKey;
            SuspendLayout();
            Controls.Clear();
            // Элементы с DockStyle.Top добавляются с конца, чтобы первый ключ был сверху
            for (int i = ListKey.Count - 1; i >= 0; i--)
            {
                UsItemKeyList item = new UsItemKeyList(ListKey[i]);
                item.flagLoad = new MyBool();
                StaticData.AddListLoad(item.flagLoad);
                item.Dock = DockStyle.Top;
                item.ClickItem += Item_ClickItem;
                Controls.Add(item);
            }
            ResumeLayout();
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

        #region Events
        private void Item_ClickItem(UsItemKeyList sender)
        {
            if (ModifierKeys != Keys.Control)
                DeSelectAll();
            sender.ActivateItem();
            ClickItem?.Invoke(sender);
            ChangeSelectItem?.Invoke();
        }

        private void UsKeyList_Click(object sender, EventArgs e)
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
            foreach (UsItemKeyList item in GetItems())
                item.DeActivateItem();
            ChangeSelectItem?.Invoke();
        }

        private void ActivationItems(Func<Key, bool> condition)
        {
            foreach (UsItemKeyList item in GetItems())
            {
                if (IsVisibleItem(item) && condition(item.CurrentKey))
                    item.ActivateItem();
            }
            ChangeSelectItem?.Invoke();
        }

        public void ActivationItemsMask(byte[] mask)
        {
            ActivationItems(x => IsKeyInMask(mask, x));
        }

        public void ActivationItemsByIdentificator(byte[] identificator)
        {
            DeSelectAll();
            ActivationItems(x => ArrayOperation.CompareTwoArray(x.Identificator, identificator));
        }

        public void ActivationItemsFirst()
        {
            UsItemKeyList item = GetVisibleItems().FirstOrDefault();
            if (item != null)
            {
                item.ActivateItem();
                ChangeSelectItem?.Invoke();
            }
        }

        /// <summary>
        /// Показать добавленный ключ, выбрать его и включить редактирование имени
        /// </summary>
        public void ActivateModeEditBySerNumber(byte[] identificator)
        {
            UsItemKeyList item = GetItems().FirstOrDefault(x => ArrayOperation.CompareTwoArray(x.CurrentKey.Identificator, identificator));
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
            foreach (UsItemKeyList item in GetSelectItemAll())
                item.EditControl();
        }

        public void NoEditToSelect()
        {
            foreach (UsItemKeyList item in GetItems())
            {
                item.NoEditControl();
                item.Invalidate();
            }
        }
        #endregion

        #region Списки элементов
        private List<UsItemKeyList> GetItems()
        {
            return Controls.OfType<UsItemKeyList>().Reverse().ToList();
        }

        private static bool IsVisibleItem(UsItemKeyList item)
        {
            return !item.VisibleHide && !item.CurrentKey.IsDelete();
        }

        public List<UsItemKeyList> GetVisibleItems()
        {
            return GetItems().Where(IsVisibleItem).ToList();
        }

        public List<UsItemKeyList> GetSelectItemAll()
        {
            return GetItems().Where(x => x.Select).ToList();
        }

        public List<UsItemKeyList> GetSelectAndVisibleItemAll()
        {
            return GetItems().Where(x => x.Select && IsVisibleItem(x)).ToList();
        }

        public UsItemKeyList GetSelectItemFirst()
        {
            return GetItems().FirstOrDefault(x => x.Select);
        }
        #endregion

        #region Видимость
        private static void SetVisibleItem(UsItemKeyList item, bool visible)
        {
            item.VisibleHide = !visible;
            item.Visible = IsVisibleItem(item);
            // Скрытый элемент не рисуется, но считается загруженным
            if (!item.Visible && item.flagLoad != null)
                item.flagLoad.flag = true;
        }

        private void SetVisibleItems(Func<UsItemKeyList, bool> condition)
        {
            SuspendLayout();
            foreach (UsItemKeyList item in GetItems())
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
