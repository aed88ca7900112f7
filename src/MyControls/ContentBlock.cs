/*
 * Header of one content block of the main window (devices, keys, relay blocks, zones, tactics):
 * a caption with the block's buttons (Add, Move, Del, then OK and Cancel while editing, and the
 * filter that switches the list between all items and the selected zone), and under it an info
 * line with an optional box for the device address. The buttons only raise events; the owner does
 * the work, and reads typeClickButton to know which button started the edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sytatia.MyControls
{
    public partial class ContentBlock : UserControl
    {
        /// <summary>
        /// Kind of block, stored in TypeBlock; nothing in this control branches on it.
        /// </summary>
        public enum TypeBlocksInterfice
        {
            None,
            Device,
            Key,
            Tactiks,
            Zone,
            Rele
        }

        /// <summary>
        /// The two states of the filter button: btFilter_Click flips between them, and the
        /// SwitchView setter keeps the button caption in step.
        /// </summary>
        public enum TypeSwitchViewList
        {
            All,
            Zone
        }

        /// <summary>
        /// Which block button started the current action. None means idle; DeEditControl and
        /// ResetStateLinkView set it back to None.
        /// </summary>
        public enum enTypeAction
        {
            None,
            Add,
            Move,
            Del
        }

        #region События
        /// <summary>
        /// Every event passes this control as sender, so one handler can serve several blocks and
        /// tell them apart.
        /// </summary>
        public delegate void ClickAddE(object sender);
        public event ClickAddE ClickAddEvent;
        public delegate void ClickMoveE(object sender);
        public event ClickMoveE ClickMoveEvent;
        public delegate void ClickDelE(object sender);
        public event ClickDelE ClickDelEvent;
        public delegate void ClickOkE(object sender);
        public event ClickOkE ClickOkEvent;
        public delegate void ClickCancelE(object sender);
        public event ClickCancelE ClickCancelEvent;
        /// <summary>
        /// The handler receives the view state after the toggle, not the state before it.
        /// </summary>
        public delegate void ClickVisibleAllE(object sender, TypeSwitchViewList switchView);
        public event ClickVisibleAllE ClickVisibleAll;
        public delegate void ActivationControlE(object sender);
        public event ActivationControlE ActivationControlEvent;
        /// <summary>
        /// Raised from DeActivateControl, which the constructor also calls; no handler can be
        /// attached at that point, so that first call raises nothing.
        /// </summary>
        public event ActivationControlE DeActivationControlEvent;
        #endregion

        #region Свойства
        /// <summary>
        /// True between EditControl and DeEditControl. While it is true, UpdateVisibleButton hides
        /// Add, Move, Del and the filter, whatever the visible flags say.
        /// </summary>
        bool isEdit;
        /// <summary>
        /// These flags record which buttons the owner allows, kept apart from the buttons' real
        /// Visible. This lets the buttons come back when edit mode ends. A value written straight
        /// to btAdd.Visible would be overwritten on the next UpdateVisibleButton.
        /// </summary>
        bool visibleButtonAdd = true, visibleButtonMove = true, visibleButtonDel = true, visibleButtonFilter = true;
        /// <summary>
        /// Written only through SwitchView, so the filter caption cannot drift from the stored
        /// state.
        /// </summary>
        TypeSwitchViewList switchView;

        public TypeBlocksInterfice TypeBlock { get; set; }

        /// <summary>
        /// Кнопка блока, которой начато редактирование
        /// </summary>
        [DefaultValue(enTypeAction.None)]
        public enTypeAction typeClickButton { get; set; }

        /// <summary>
        /// Блок активен (выбран пользователем)
        /// </summary>
        public bool SelectBlock { get; set; }

        public string TextCaption
        {
            get { return labCaption.Text; }
            set { labCaption.Text = value; }
        }

        public string TextInfo
        {
            get { return labInfo.Text; }
            set { labInfo.Text = value; }
        }

        /// <summary>
        /// Адрес нового устройства (0 - первый свободный)
        /// </summary>
        public int NumberDevice
        {
            // NumericUpDown holds a decimal, so the getter casts it. The setter throws
            // ArgumentOutOfRangeException for a value outside the box's range, whose Maximum comes
            // from UpdateCountDeviceNudControl.
            get { return (int)nudNumberDevice.Value; }
            set { nudNumberDevice.Value = value; }
        }

        public TypeSwitchViewList SwitchView
        {
            get { return switchView; }
            set
            {
                switchView = value;
                // Setting the property from code changes the caption but raises no
                // ClickVisibleAll; only btFilter_Click raises it.
                btFilter.Text = switchView == TypeSwitchViewList.All ? "Все" : "Зона";
            }
        }

        public bool EnableButtonAdd
        {
            get { return btAdd.Enabled; }
            set { btAdd.Enabled = value; }
        }

        /// <summary>
        /// Despite the name, this enables or disables the Move button.
        /// </summary>
        public bool EnableButtonEdit
        {
            get { return btMove.Enabled; }
            set { btMove.Enabled = value; }
        }

        public bool EnableButtonDel
        {
            get { return btDel.Enabled; }
            set { btDel.Enabled = value; }
        }

        public bool VisibleButtonAdd
        {
            get { return visibleButtonAdd; }
            set { visibleButtonAdd = value; UpdateVisibleButton(); }
        }

        public bool VisibleButtonMove
        {
            get { return visibleButtonMove; }
            set { visibleButtonMove = value; UpdateVisibleButton(); }
        }

        public bool VisibleButtonDel
        {
            get { return visibleButtonDel; }
            set { visibleButtonDel = value; UpdateVisibleButton(); }
        }

        public bool VisibleButtonFilter
        {
            get { return visibleButtonFilter; }
            set { visibleButtonFilter = value; UpdateVisibleButton(); }
        }

        /// <summary>
        /// OK and Cancel bypass UpdateVisibleButton. They change only through these setters,
        /// ActivationYesNo, ActivationOnlyYes and DeEditControl.
        /// </summary>
        public bool VisibleButtonOk
        {
            get { return btOk.Visible; }
            set { btOk.Visible = value; }
        }

        public bool VisibleButtonCancel
        {
            get { return btCancel.Visible; }
            set { btCancel.Visible = value; }
        }

        /// <summary>
        /// Панель кнопок блока
        /// </summary>
        public bool VisiblePanelButtonEdit
        {
            get { return panelButton.Visible; }
            set { panelButton.Visible = value; }
        }
        #endregion

        public ContentBlock()
        {
            // InitializeComponent must run first, because every following line uses child controls
            // that it creates. The filter then starts in Zone mode with a matching caption. The
            // address range is taken from StaticData.CountDevice as it is at this moment, and the
            // block starts in inactive colours.
            InitializeComponent();
            SwitchView = TypeSwitchViewList.Zone;
            panelSetZone.Visible = false;
            labInfo.Visible = false;
            UpdateCountDeviceNudControl();
            DeActivateControl();
        }

        #region Активация
        public void ActivateControl()
        {
            // SelectBlock is set before the event is raised, so handlers already see the block as
            // active. Other blocks are not deactivated here.
            SelectBlock = true;
            panelCaption.BackColor = StaticData.ColorsProgramm.ActivationCaption;
            panelInfo.BackColor = StaticData.ColorsProgramm.ActivationContent;
            ActivationControlEvent?.Invoke(this);
        }

        public void DeActivateControl()
        {
            SelectBlock = false;
            panelCaption.BackColor = StaticData.ColorsProgramm.DeActivationCaption;
            panelInfo.BackColor = StaticData.ColorsProgramm.DeActivationContent;
            DeActivationControlEvent?.Invoke(this);
        }
        #endregion

        #region Режим редактирования
        /// <summary>
        /// Режим редактирования: вместо кнопок блока - OK и Отмена
        /// </summary>
        public void EditControl()
        {
            // EditControl always shows both OK and Cancel. To offer OK alone, call
            // ActivationOnlyYes after EditControl, not before.
            isEdit = true;
            ActivationYesNo();
            UpdateVisibleButton();
        }

        public void DeEditControl()
        {
            // Clears typeClickButton so a later OK is not tied to the finished action. It also
            // hides OK, Cancel and the info line, shrinking the block back, and then restores the
            // permitted block buttons.
            isEdit = false;
            typeClickButton = enTypeAction.None;
            btOk.Visible = false;
            btCancel.Visible = false;
            DeActivatePanelInfo();
            UpdateVisibleButton();
        }

        public bool IsEditControl()
        {
            return isEdit;
        }

        public void ActivationYesNo()
        {
            btOk.Visible = true;
            btCancel.Visible = true;
        }

        /// <summary>
        /// Только кнопка OK (отменить добавление нельзя)
        /// </summary>
        public void ActivationOnlyYes()
        {
            btOk.Visible = true;
            btCancel.Visible = false;
        }

        /// <summary>
        /// Нажать OK из программы; onlyEdit - только если блок в режиме редактирования
        /// </summary>
        public void ClickButtonOk(bool onlyEdit)
        {
            // With onlyEdit false, OK is raised even outside edit mode. Handlers get the same
            // event as for a real button click and cannot tell the two apart.
            if (onlyEdit && !isEdit)
                return;
            ClickOkEvent?.Invoke(this);
        }

        /// <summary>
        /// Вернуть кнопки блока в исходное состояние после отказа от действия
        /// </summary>
        public void ResetStateLinkView(bool visibleButtons)
        {
            // Unlike DeEditControl, this leaves isEdit, OK and Cancel untouched. If the block is
            // still in edit mode, UpdateVisibleButton keeps the block buttons hidden.
            typeClickButton = enTypeAction.None;
            VisiblePanelButtonEdit = visibleButtons;
            UpdateVisibleButton();
        }

        public void SetVisiblePanelButton(bool visible)
        {
            VisiblePanelButtonEdit = visible;
        }

        /// <summary>
        /// Кнопки блока видны вне режима редактирования, если они разрешены для блока
        /// </summary>
        public void UpdateVisibleButton()
        {
            // Example: with VisibleButtonDel false, Del stays hidden after DeEditControl, while
            // Add, Move and the filter reappear. With isEdit true, all four are hidden.
            btAdd.Visible = visibleButtonAdd && !isEdit;
            btMove.Visible = visibleButtonMove && !isEdit;
            btDel.Visible = visibleButtonDel && !isEdit;
            btFilter.Visible = visibleButtonFilter && !isEdit;
        }
        #endregion

        #region Панели
        /// <summary>
        /// Подсказка режима - строка под кнопками; блок растет на ее высоту
        /// </summary>
        public void ActivatePanelInfo()
        {
            labInfo.Visible = true;
            // Example: a caption of 25, a panel of 30 and an info line of 15 give a height of 70.
            // DeActivatePanelInfo drops it back to 55.
            Height = panelCaption.Height + panelInfo.Height + labInfo.Height;
        }

        public void DeActivatePanelInfo()
        {
            labInfo.Visible = false;
            Height = panelCaption.Height + panelInfo.Height;
        }

        public void ActivatePanelSetZone()
        {
            // Reset each time the box is shown, so an address typed for an earlier device is not
            // carried over.
            nudNumberDevice.Value = 0;
            panelSetZone.Visible = true;
        }

        public void DeActivatePanelSetZone()
        {
            panelSetZone.Visible = false;
        }

        /// <summary>
        /// Диапазон адреса устройства по числу устройств прибора
        /// </summary>
        public void UpdateCountDeviceNudControl()
        {
            // If the current value exceeds the new Maximum, NumericUpDown lowers it to Maximum.
            // Call this again whenever CountDevice changes, since the constructor reads it only
            // once.
            nudNumberDevice.Maximum = StaticData.CountDevice;
        }
        #endregion

        #region Кнопки
        private void btAdd_Click(object sender, EventArgs e)
        {
            // The action is recorded before the event is raised, so handlers can already read
            // typeClickButton.
            typeClickButton = enTypeAction.Add;
            ClickAddEvent?.Invoke(this);
        }

        private void btMove_Click(object sender, EventArgs e)
        {
            typeClickButton = enTypeAction.Move;
            ClickMoveEvent?.Invoke(this);
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            typeClickButton = enTypeAction.Del;
            ClickDelEvent?.Invoke(this);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // OK and Cancel change no state here; the owner ends editing by calling DeEditControl.
            ClickOkEvent?.Invoke(this);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            ClickCancelEvent?.Invoke(this);
        }

        private void btFilter_Click(object sender, EventArgs e)
        {
            // Example: in All mode a click switches to Zone, the caption becomes "Зона", and
            // handlers receive Zone.
            SwitchView = SwitchView == TypeSwitchViewList.All ? TypeSwitchViewList.Zone : TypeSwitchViewList.All;
            ClickVisibleAll?.Invoke(this, SwitchView);
        }
        #endregion
    }
}
