/*
 * What the device list and the key list share: one row control for each object of the
 * configuration, stacked top-down in the order of the list. It keeps the selection (a click
 * selects one row, Ctrl adds to the selection), filters the rows, and switches the selected rows
 * into name editing. A row is shown when it is not filtered out and its object exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls
{
    /// <summary>
    /// Строка списка: устройство или ключ
    /// </summary>
    public interface IItemList
    {
        MyBool flagLoad { get; set; }
        bool Select { get; }
        bool VisibleHide { get; set; }
        void ActivateItem();
        void DeActivateItem();
        void EditControl();
        void NoEditControl();
    }

    public abstract class ItemList<TItem> : UserControl where TItem : Control, IItemList
    {
        public delegate void ChangeSelectItemD();
        public event ChangeSelectItemD ChangeSelectItem;

        public delegate void ClickItemD(TItem sender);
        public event ClickItemD ClickItem;

        /// <summary>
        /// Выбор нескольких элементов без Ctrl
        /// </summary>
        public bool MultiSelect { get; set; }

        /// <summary>
        /// Объект строки удален из конфигурации
        /// </summary>
        protected abstract bool IsDelete(TItem item);

        #region DrawForm
        protected void DrawItems<T>(List<T> list, Func<T, TItem> create)
        {
            SuspendLayout();
            Controls.Clear();
            // Элементы с DockStyle.Top добавляются с конца, чтобы первый элемент был сверху
            for (int i = list.Count - 1; i >= 0; i--)
            {
                TItem item = create(list[i]);
                item.flagLoad = new MyBool();
                StaticData.AddListLoad(item.flagLoad);
                item.Dock = DockStyle.Top;
                Controls.Add(item);
            }
            ResumeLayout();
        }

        protected void Item_ClickItem(TItem sender)
        {
            if (!MultiSelect && ModifierKeys != Keys.Control)
                DeSelectAll();
            sender.ActivateItem();
            ClickItem?.Invoke(sender);
            ChangeSelectItem?.Invoke();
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
            foreach (TItem item in GetItems())
                item.DeActivateItem();
            ChangeSelectItem?.Invoke();
        }

        protected void ActivationItems(Func<TItem, bool> condition)
        {
            foreach (TItem item in GetItems())
            {
                if (IsVisibleItem(item) && condition(item))
                    item.ActivateItem();
            }
            ChangeSelectItem?.Invoke();
        }

        public void ActivationItemsFirst()
        {
            TItem item = GetVisibleItems().FirstOrDefault();
            if (item != null)
            {
                item.ActivateItem();
                ChangeSelectItem?.Invoke();
            }
        }

        /// <summary>
        /// Показать добавленный элемент, выбрать его и включить редактирование имени
        /// </summary>
        protected void ActivateModeEdit(Func<TItem, bool> match)
        {
            TItem item = GetItems().FirstOrDefault(match);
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
            foreach (TItem item in GetSelectItemAll())
                item.EditControl();
        }

        public void NoEditToSelect()
        {
            foreach (TItem item in GetItems())
            {
                item.NoEditControl();
                item.Invalidate();
            }
        }
        #endregion

        #region Списки элементов
        protected List<TItem> GetItems()
        {
            return Controls.OfType<TItem>().Reverse().ToList();
        }

        // Select строки, а не метод Control.Select
        private static bool IsSelect(TItem item)
        {
            return ((IItemList)item).Select;
        }

        private bool IsVisibleItem(TItem item)
        {
            return !item.VisibleHide && !IsDelete(item);
        }

        public List<TItem> GetVisibleItems()
        {
            return GetItems().Where(IsVisibleItem).ToList();
        }

        public List<TItem> GetSelectItemAll()
        {
            return GetItems().Where(IsSelect).ToList();
        }

        public List<TItem> GetSelectAndVisibleItemAll()
        {
            return GetItems().Where(x => IsSelect(x) && IsVisibleItem(x)).ToList();
        }

        public TItem GetSelectItemFirst()
        {
            return GetItems().FirstOrDefault(IsSelect);
        }
        #endregion

        #region Видимость
        protected void SetVisibleItem(TItem item, bool visible)
        {
            item.VisibleHide = !visible;
            item.Visible = IsVisibleItem(item);
            // Скрытый элемент не рисуется, но считается загруженным
            if (!item.Visible && item.flagLoad != null)
                item.flagLoad.flag = true;
        }

        protected void SetVisibleItems(Func<TItem, bool> condition)
        {
            SuspendLayout();
            foreach (TItem item in GetItems())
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
            SetVisibleItems(IsSelect);
        }
        #endregion
    }
}
