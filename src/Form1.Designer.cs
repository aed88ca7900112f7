using System;
using System.Windows.Forms;

using System.Drawing;

namespace Sytatia
{
    public partial class Form1
    {
        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panelContainerCenter = new System.Windows.Forms.Panel();
            this.panelKey = new System.Windows.Forms.Panel();
            this.usKeyList1 = new Sytatia.MyControls.KeyList.UsKeyList();
            this.contentBlockKey = new Sytatia.MyControls.ContentBlock();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelRele = new System.Windows.Forms.Panel();
            this.btDkp42 = new System.Windows.Forms.Button();
            this.btDkp41 = new System.Windows.Forms.Button();
            this.usReleList1 = new Sytatia.MyControls.ReleList.UsReleList();
            this.contentBlockRele = new Sytatia.MyControls.ContentBlock();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.panelZone = new System.Windows.Forms.Panel();
            this.llSelectAllZone = new System.Windows.Forms.LinkLabel();
            this.llClearZone = new System.Windows.Forms.LinkLabel();
            this.UsPanelZone1 = new Sytatia.MyControls.PanelZone.UsPanelZone();
            this.contentBlockZone = new Sytatia.MyControls.ContentBlock();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panelTaktic = new System.Windows.Forms.Panel();
            this.UsTakticaPanel1 = new Sytatia.MyControls.TakticaPanel.UsTakticaPanel();
            this.contentBlockTaktic = new Sytatia.MyControls.ContentBlock();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.usDeviceList1 = new Sytatia.MyControls.DeviceList.UsDeviceList();
            this.contentBlockDevice = new Sytatia.MyControls.ContentBlock();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btResetConfig = new System.Windows.Forms.Button();
            this.btRS485 = new System.Windows.Forms.Button();
            this.labTime = new System.Windows.Forms.Label();
            this.labInfoFirmWare = new System.Windows.Forms.Label();
            this.labInfoSoftWare = new System.Windows.Forms.Label();
            this.labInfoIdentificator = new System.Windows.Forms.Label();
            this.labIndicatorConnect = new System.Windows.Forms.Label();
            this.panelIndicatorConnect = new System.Windows.Forms.Panel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btWriteSoft = new System.Windows.Forms.Button();
            this.btRead = new System.Windows.Forms.Button();
            this.btState = new System.Windows.Forms.Button();
            this.btWrite = new System.Windows.Forms.Button();
            this.btReadFromFile = new System.Windows.Forms.Button();
            this.btJournal = new System.Windows.Forms.Button();
            this.btSetTime = new System.Windows.Forms.Button();
            this.btWriteFromFile = new System.Windows.Forms.Button();
            this.timerTime = new System.Windows.Forms.Timer(this.components);
            this.panelMenuTop = new System.Windows.Forms.Panel();
            this.llAbout = new System.Windows.Forms.LinkLabel();
            this.panelAlgoritm = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAlgoritmFire = new System.Windows.Forms.ComboBox();
            this.panelSplash = new System.Windows.Forms.Panel();
            this.labelLoadProgramms = new System.Windows.Forms.Label();
            this.timerSplash = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.usMenu1 = new Sytatia.MyControls.Menu.usMenu();
            this.panelContainerCenter.SuspendLayout();
            this.panelKey.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelRele.SuspendLayout();
            this.panelZone.SuspendLayout();
            this.panelTaktic.SuspendLayout();
            this.panelDevice.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelMenuTop.SuspendLayout();
            this.panelAlgoritm.SuspendLayout();
            this.panelSplash.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainerCenter
            // 
            this.panelContainerCenter.Controls.Add(this.panelKey);
            this.panelContainerCenter.Controls.Add(this.splitter2);
            this.panelContainerCenter.Controls.Add(this.panelCenter);
            this.panelContainerCenter.Controls.Add(this.splitter1);
            this.panelContainerCenter.Controls.Add(this.panelDevice);
            this.panelContainerCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainerCenter.Location = new System.Drawing.Point(0, 0);
            this.panelContainerCenter.Name = "panelContainerCenter";
            this.panelContainerCenter.Padding = new System.Windows.Forms.Padding(0, 31, 0, 0);
            this.panelContainerCenter.Size = new System.Drawing.Size(1392, 835);
            this.panelContainerCenter.TabIndex = 0;
            // 
            // panelKey
            // 
            this.panelKey.BackColor = System.Drawing.SystemColors.Control;
            this.panelKey.Controls.Add(this.usKeyList1);
            this.panelKey.Controls.Add(this.contentBlockKey);
            this.panelKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKey.Location = new System.Drawing.Point(1014, 31);
            this.panelKey.Name = "panelKey";
            this.panelKey.Size = new System.Drawing.Size(378, 804);
            this.panelKey.TabIndex = 4;
            // 
            // usKeyList1
            // 
            this.usKeyList1.AutoScroll = true;
            this.usKeyList1.BackColor = System.Drawing.Color.Transparent;
            this.usKeyList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usKeyList1.ListKey = null;
            this.usKeyList1.Location = new System.Drawing.Point(0, 70);
            this.usKeyList1.Name = "usKeyList1";
            this.usKeyList1.Size = new System.Drawing.Size(378, 734);
            this.usKeyList1.TabIndex = 3;
            this.usKeyList1.ChangeSelectItem += new Sytatia.MyControls.KeyList.UsKeyList.ChangeSelectItemD(this.usKeyList1_ChangeSelectItem);
            // 
            // contentBlockKey
            // 
            this.contentBlockKey.BackColor = System.Drawing.SystemColors.Control;
            this.contentBlockKey.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentBlockKey.EnableButtonAdd = true;
            this.contentBlockKey.EnableButtonDel = true;
            this.contentBlockKey.EnableButtonEdit = true;
            this.contentBlockKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.contentBlockKey.Location = new System.Drawing.Point(0, 0);
            this.contentBlockKey.Name = "contentBlockKey";
            this.contentBlockKey.NumberDevice = 0;
            this.contentBlockKey.SelectBlock = false;
            this.contentBlockKey.Size = new System.Drawing.Size(378, 70);
            this.contentBlockKey.SwitchView = Sytatia.MyControls.ContentBlock.TypeSwitchViewList.Zone;
            this.contentBlockKey.TabIndex = 1;
            this.contentBlockKey.TextCaption = "Ключи";
            this.contentBlockKey.TextInfo = "label1";
            this.contentBlockKey.TypeBlock = Sytatia.MyControls.ContentBlock.TypeBlocksInterfice.Key;
            this.contentBlockKey.typeClickButton = Sytatia.MyControls.ContentBlock.enTypeAction.None;
            this.contentBlockKey.VisibleButtonAdd = true;
            this.contentBlockKey.VisibleButtonCancel = false;
            this.contentBlockKey.VisibleButtonDel = true;
            this.contentBlockKey.VisibleButtonFilter = true;
            this.contentBlockKey.VisibleButtonMove = true;
            this.contentBlockKey.VisibleButtonOk = false;
            this.contentBlockKey.VisiblePanelButtonEdit = true;
            this.contentBlockKey.ClickAddEvent += new Sytatia.MyControls.ContentBlock.ClickAddE(this.contentBlockKey_ClickAddEvent);
            this.contentBlockKey.ClickMoveEvent += new Sytatia.MyControls.ContentBlock.ClickMoveE(this.contentBlockKey_ClickMoveEvent);
            this.contentBlockKey.ClickDelEvent += new Sytatia.MyControls.ContentBlock.ClickDelE(this.contentBlockKey_ClickDelEvent);
            this.contentBlockKey.ClickOkEvent += new Sytatia.MyControls.ContentBlock.ClickOkE(this.contentBlockKey_ClickOkEvent);
            this.contentBlockKey.ClickCancelEvent += new Sytatia.MyControls.ContentBlock.ClickCancelE(this.contentBlockKey_ClickCancelEvent);
            this.contentBlockKey.ClickVisibleAll += new Sytatia.MyControls.ContentBlock.ClickVisibleAllE(this.contentBlockKey_ClickVisibleAll);
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter2.Location = new System.Drawing.Point(1004, 31);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(10, 804);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // panelCenter
            // 
            this.panelCenter.BackColor = System.Drawing.Color.Gainsboro;
            this.panelCenter.Controls.Add(this.panelRele);
            this.panelCenter.Controls.Add(this.splitter4);
            this.panelCenter.Controls.Add(this.panelZone);
            this.panelCenter.Controls.Add(this.splitter3);
            this.panelCenter.Controls.Add(this.panelTaktic);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCenter.Location = new System.Drawing.Point(434, 31);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(570, 804);
            this.panelCenter.TabIndex = 2;
            // 
            // panelRele
            // 
            this.panelRele.Controls.Add(this.btDkp42);
            this.panelRele.Controls.Add(this.btDkp41);
            this.panelRele.Controls.Add(this.usReleList1);
            this.panelRele.Controls.Add(this.contentBlockRele);
            this.panelRele.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRele.Location = new System.Drawing.Point(0, 489);
            this.panelRele.Name = "panelRele";
            this.panelRele.Size = new System.Drawing.Size(570, 315);
            this.panelRele.TabIndex = 4;
            // 
            // btDkp42
            // 
            this.btDkp42.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btDkp42.Location = new System.Drawing.Point(489, 41);
            this.btDkp42.Name = "btDkp42";
            this.btDkp42.Size = new System.Drawing.Size(75, 23);
            this.btDkp42.TabIndex = 9;
            this.btDkp42.Text = "ДКП 42";
            this.btDkp42.UseVisualStyleBackColor = true;
            this.btDkp42.Click += new System.EventHandler(this.btDkp42_Click);
            // 
            // btDkp41
            // 
            this.btDkp41.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btDkp41.Location = new System.Drawing.Point(408, 41);
            this.btDkp41.Name = "btDkp41";
            this.btDkp41.Size = new System.Drawing.Size(75, 23);
            this.btDkp41.TabIndex = 9;
            this.btDkp41.Text = "ДКП 41";
            this.btDkp41.UseVisualStyleBackColor = true;
            this.btDkp41.Click += new System.EventHandler(this.btDkp41_Click);
            // 
            // usReleList1
            // 
            this.usReleList1.AutoScroll = true;
            this.usReleList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usReleList1.ListBlocks = null;
            this.usReleList1.ListChannel = null;
            this.usReleList1.Location = new System.Drawing.Point(0, 70);
            this.usReleList1.Name = "usReleList1";
            this.usReleList1.Size = new System.Drawing.Size(570, 245);
            this.usReleList1.TabIndex = 2;
            this.usReleList1.ChangeCountItems += new Sytatia.MyControls.ReleList.UsReleList.ChangeCountItemD(this.usReleList1_ChangeCountItems);
            // 
            // contentBlockRele
            // 
            this.contentBlockRele.BackColor = System.Drawing.SystemColors.Control;
            this.contentBlockRele.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentBlockRele.EnableButtonAdd = true;
            this.contentBlockRele.EnableButtonDel = true;
            this.contentBlockRele.EnableButtonEdit = true;
            this.contentBlockRele.ForeColor = System.Drawing.SystemColors.ControlText;
            this.contentBlockRele.Location = new System.Drawing.Point(0, 0);
            this.contentBlockRele.Name = "contentBlockRele";
            this.contentBlockRele.NumberDevice = 0;
            this.contentBlockRele.SelectBlock = false;
            this.contentBlockRele.Size = new System.Drawing.Size(570, 70);
            this.contentBlockRele.SwitchView = Sytatia.MyControls.ContentBlock.TypeSwitchViewList.Zone;
            this.contentBlockRele.TabIndex = 1;
            this.contentBlockRele.TextCaption = "Дополнительные блоки";
            this.contentBlockRele.TextInfo = "label1";
            this.contentBlockRele.TypeBlock = Sytatia.MyControls.ContentBlock.TypeBlocksInterfice.Rele;
            this.contentBlockRele.typeClickButton = Sytatia.MyControls.ContentBlock.enTypeAction.None;
            this.contentBlockRele.VisibleButtonAdd = true;
            this.contentBlockRele.VisibleButtonCancel = false;
            this.contentBlockRele.VisibleButtonDel = true;
            this.contentBlockRele.VisibleButtonFilter = false;
            this.contentBlockRele.VisibleButtonMove = true;
            this.contentBlockRele.VisibleButtonOk = false;
            this.contentBlockRele.VisiblePanelButtonEdit = true;
            this.contentBlockRele.ClickAddEvent += new Sytatia.MyControls.ContentBlock.ClickAddE(this.contentBlockRele_ClickAddEvent);
            this.contentBlockRele.ClickMoveEvent += new Sytatia.MyControls.ContentBlock.ClickMoveE(this.contentBlockRele_ClickMoveEvent);
            this.contentBlockRele.ClickDelEvent += new Sytatia.MyControls.ContentBlock.ClickDelE(this.contentBlockRele_ClickDelEvent);
            this.contentBlockRele.ClickOkEvent += new Sytatia.MyControls.ContentBlock.ClickOkE(this.contentBlockRele_ClickOkEvent);
            this.contentBlockRele.ClickCancelEvent += new Sytatia.MyControls.ContentBlock.ClickCancelE(this.contentBlockRele_ClickCancelEvent);
            // 
            // splitter4
            // 
            this.splitter4.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Location = new System.Drawing.Point(0, 479);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(570, 10);
            this.splitter4.TabIndex = 3;
            this.splitter4.TabStop = false;
            this.splitter4.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // panelZone
            // 
            this.panelZone.AutoScroll = true;
            this.panelZone.Controls.Add(this.llSelectAllZone);
            this.panelZone.Controls.Add(this.llClearZone);
            this.panelZone.Controls.Add(this.UsPanelZone1);
            this.panelZone.Controls.Add(this.contentBlockZone);
            this.panelZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelZone.Location = new System.Drawing.Point(0, 178);
            this.panelZone.Name = "panelZone";
            this.panelZone.Size = new System.Drawing.Size(570, 301);
            this.panelZone.TabIndex = 2;
            // 
            // llSelectAllZone
            // 
            this.llSelectAllZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llSelectAllZone.AutoSize = true;
            this.llSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            this.llSelectAllZone.Location = new System.Drawing.Point(428, 13);
            this.llSelectAllZone.Name = "llSelectAllZone";
            this.llSelectAllZone.Size = new System.Drawing.Size(51, 13);
            this.llSelectAllZone.TabIndex = 3;
            this.llSelectAllZone.TabStop = true;
            this.llSelectAllZone.Text = "Выбрать";
            this.llSelectAllZone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSelectAllZone_LinkClicked);
            // 
            // llClearZone
            // 
            this.llClearZone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llClearZone.AutoSize = true;
            this.llClearZone.BackColor = System.Drawing.Color.Transparent;
            this.llClearZone.Location = new System.Drawing.Point(493, 13);
            this.llClearZone.Name = "llClearZone";
            this.llClearZone.Size = new System.Drawing.Size(55, 13);
            this.llClearZone.TabIndex = 3;
            this.llClearZone.TabStop = true;
            this.llClearZone.Text = "Сбросить";
            this.llClearZone.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llClearZone_LinkClicked);
            // 
            // UsPanelZone1
            // 
            this.UsPanelZone1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(222)))), ((int)(((byte)(198)))));
            this.UsPanelZone1.BlockedClick = false;
            this.UsPanelZone1.Dock = System.Windows.Forms.DockStyle.Top;
            this.UsPanelZone1.ListZone = null;
            this.UsPanelZone1.Location = new System.Drawing.Point(0, 36);
            this.UsPanelZone1.MultySelect = false;
            this.UsPanelZone1.Name = "UsPanelZone1";
            this.UsPanelZone1.Size = new System.Drawing.Size(570, 265);
            this.UsPanelZone1.TabIndex = 2;
            this.UsPanelZone1.ChangeCountItems += new Sytatia.MyControls.PanelZone.UsPanelZone.ChangeCountItemD(this.UsPanelZone1_ChangeCountItems);
            this.UsPanelZone1.DragDropOk += new Sytatia.MyControls.PanelZone.UsPanelZone.DragDropOkD(this.UsPanelZone1_DragDropOk);
            // 
            // contentBlockZone
            // 
            this.contentBlockZone.BackColor = System.Drawing.SystemColors.Control;
            this.contentBlockZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentBlockZone.EnableButtonAdd = true;
            this.contentBlockZone.EnableButtonDel = true;
            this.contentBlockZone.EnableButtonEdit = true;
            this.contentBlockZone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.contentBlockZone.Location = new System.Drawing.Point(0, 0);
            this.contentBlockZone.Name = "contentBlockZone";
            this.contentBlockZone.NumberDevice = 0;
            this.contentBlockZone.SelectBlock = false;
            this.contentBlockZone.Size = new System.Drawing.Size(570, 36);
            this.contentBlockZone.SwitchView = Sytatia.MyControls.ContentBlock.TypeSwitchViewList.All;
            this.contentBlockZone.TabIndex = 1;
            this.contentBlockZone.TextCaption = "Зоны";
            this.contentBlockZone.TextInfo = "label1";
            this.contentBlockZone.TypeBlock = Sytatia.MyControls.ContentBlock.TypeBlocksInterfice.Zone;
            this.contentBlockZone.typeClickButton = Sytatia.MyControls.ContentBlock.enTypeAction.None;
            this.contentBlockZone.VisibleButtonAdd = false;
            this.contentBlockZone.VisibleButtonCancel = false;
            this.contentBlockZone.VisibleButtonDel = false;
            this.contentBlockZone.VisibleButtonFilter = false;
            this.contentBlockZone.VisibleButtonMove = false;
            this.contentBlockZone.VisibleButtonOk = false;
            this.contentBlockZone.VisiblePanelButtonEdit = true;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 168);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(570, 10);
            this.splitter3.TabIndex = 1;
            this.splitter3.TabStop = false;
            this.splitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // panelTaktic
            // 
            this.panelTaktic.Controls.Add(this.UsTakticaPanel1);
            this.panelTaktic.Controls.Add(this.contentBlockTaktic);
            this.panelTaktic.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTaktic.Location = new System.Drawing.Point(0, 0);
            this.panelTaktic.Name = "panelTaktic";
            this.panelTaktic.Size = new System.Drawing.Size(570, 168);
            this.panelTaktic.TabIndex = 0;
            // 
            // UsTakticaPanel1
            // 
            this.UsTakticaPanel1.CurrentZone = null;
            this.UsTakticaPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.UsTakticaPanel1.Location = new System.Drawing.Point(0, 70);
            this.UsTakticaPanel1.Name = "UsTakticaPanel1";
            this.UsTakticaPanel1.Size = new System.Drawing.Size(570, 134);
            this.UsTakticaPanel1.TabIndex = 2;
            this.UsTakticaPanel1.ChangeZone += new Sytatia.MyControls.TakticaPanel.UsTakticaPanel.ChangeZoneD(this.UsTakticaPanel1_ChangeZone);
            // 
            // contentBlockTaktic
            // 
            this.contentBlockTaktic.BackColor = System.Drawing.SystemColors.Control;
            this.contentBlockTaktic.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentBlockTaktic.EnableButtonAdd = false;
            this.contentBlockTaktic.EnableButtonDel = false;
            this.contentBlockTaktic.EnableButtonEdit = true;
            this.contentBlockTaktic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.contentBlockTaktic.Location = new System.Drawing.Point(0, 0);
            this.contentBlockTaktic.Name = "contentBlockTaktic";
            this.contentBlockTaktic.NumberDevice = 0;
            this.contentBlockTaktic.SelectBlock = false;
            this.contentBlockTaktic.Size = new System.Drawing.Size(570, 70);
            this.contentBlockTaktic.SwitchView = Sytatia.MyControls.ContentBlock.TypeSwitchViewList.Zone;
            this.contentBlockTaktic.TabIndex = 1;
            this.contentBlockTaktic.TextCaption = "Тактики";
            this.contentBlockTaktic.TextInfo = "label1";
            this.contentBlockTaktic.TypeBlock = Sytatia.MyControls.ContentBlock.TypeBlocksInterfice.Tactiks;
            this.contentBlockTaktic.typeClickButton = Sytatia.MyControls.ContentBlock.enTypeAction.None;
            this.contentBlockTaktic.VisibleButtonAdd = false;
            this.contentBlockTaktic.VisibleButtonCancel = false;
            this.contentBlockTaktic.VisibleButtonDel = false;
            this.contentBlockTaktic.VisibleButtonFilter = false;
            this.contentBlockTaktic.VisibleButtonMove = true;
            this.contentBlockTaktic.VisibleButtonOk = false;
            this.contentBlockTaktic.VisiblePanelButtonEdit = true;
            this.contentBlockTaktic.ClickMoveEvent += new Sytatia.MyControls.ContentBlock.ClickMoveE(this.contentBlockTaktic_ClickMoveEvent);
            this.contentBlockTaktic.ClickOkEvent += new Sytatia.MyControls.ContentBlock.ClickOkE(this.contentBlockTaktic_ClickOkEvent);
            this.contentBlockTaktic.ClickCancelEvent += new Sytatia.MyControls.ContentBlock.ClickCancelE(this.contentBlockTaktic_ClickCancelEvent);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.splitter1.Location = new System.Drawing.Point(424, 31);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(10, 804);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // panelDevice
            // 
            this.panelDevice.BackColor = System.Drawing.SystemColors.Control;
            this.panelDevice.Controls.Add(this.usDeviceList1);
            this.panelDevice.Controls.Add(this.contentBlockDevice);
            this.panelDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDevice.ForeColor = System.Drawing.Color.Chocolate;
            this.panelDevice.Location = new System.Drawing.Point(0, 31);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(424, 804);
            this.panelDevice.TabIndex = 0;
            // 
            // usDeviceList1
            // 
            this.usDeviceList1.AutoScroll = true;
            this.usDeviceList1.BackColor = System.Drawing.Color.Transparent;
            this.usDeviceList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usDeviceList1.ForeColor = System.Drawing.Color.Black;
            this.usDeviceList1.IsEdit = false;
            this.usDeviceList1.ListDevice = null;
            this.usDeviceList1.Location = new System.Drawing.Point(0, 70);
            this.usDeviceList1.MultiSelect = false;
            this.usDeviceList1.Name = "usDeviceList1";
            this.usDeviceList1.Size = new System.Drawing.Size(424, 734);
            this.usDeviceList1.TabIndex = 1;
            this.usDeviceList1.ChangeSelectItem += new Sytatia.MyControls.DeviceList.UsDeviceList.ChangeSelectItemD(this.usDeviceList1_ChangeSelectItem);
            // 
            // contentBlockDevice
            // 
            this.contentBlockDevice.BackColor = System.Drawing.SystemColors.Control;
            this.contentBlockDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentBlockDevice.EnableButtonAdd = true;
            this.contentBlockDevice.EnableButtonDel = true;
            this.contentBlockDevice.EnableButtonEdit = true;
            this.contentBlockDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.contentBlockDevice.Location = new System.Drawing.Point(0, 0);
            this.contentBlockDevice.Name = "contentBlockDevice";
            this.contentBlockDevice.NumberDevice = 0;
            this.contentBlockDevice.SelectBlock = false;
            this.contentBlockDevice.Size = new System.Drawing.Size(424, 70);
            this.contentBlockDevice.SwitchView = Sytatia.MyControls.ContentBlock.TypeSwitchViewList.Zone;
            this.contentBlockDevice.TabIndex = 0;
            this.contentBlockDevice.TextCaption = "Адресные устройства";
            this.contentBlockDevice.TextInfo = "label1";
            this.contentBlockDevice.TypeBlock = Sytatia.MyControls.ContentBlock.TypeBlocksInterfice.Device;
            this.contentBlockDevice.typeClickButton = Sytatia.MyControls.ContentBlock.enTypeAction.None;
            this.contentBlockDevice.VisibleButtonAdd = true;
            this.contentBlockDevice.VisibleButtonCancel = false;
            this.contentBlockDevice.VisibleButtonDel = true;
            this.contentBlockDevice.VisibleButtonFilter = true;
            this.contentBlockDevice.VisibleButtonMove = true;
            this.contentBlockDevice.VisibleButtonOk = false;
            this.contentBlockDevice.VisiblePanelButtonEdit = true;
            this.contentBlockDevice.ClickAddEvent += new Sytatia.MyControls.ContentBlock.ClickAddE(this.contentBlockDevice_ClickAddEvent);
            this.contentBlockDevice.ClickMoveEvent += new Sytatia.MyControls.ContentBlock.ClickMoveE(this.contentBlockDevice_ClickMoveEvent);
            this.contentBlockDevice.ClickDelEvent += new Sytatia.MyControls.ContentBlock.ClickDelE(this.contentBlockDevice_ClickDelEvent);
            this.contentBlockDevice.ClickOkEvent += new Sytatia.MyControls.ContentBlock.ClickOkE(this.contentBlockDevice_ClickOkEvent);
            this.contentBlockDevice.ClickCancelEvent += new Sytatia.MyControls.ContentBlock.ClickCancelE(this.contentBlockDevice_ClickCancelEvent);
            this.contentBlockDevice.ClickVisibleAll += new Sytatia.MyControls.ContentBlock.ClickVisibleAllE(this.contentBlockDevice_ClickVisibleAll);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btResetConfig);
            this.panelBottom.Controls.Add(this.btRS485);
            this.panelBottom.Controls.Add(this.labTime);
            this.panelBottom.Controls.Add(this.labInfoFirmWare);
            this.panelBottom.Controls.Add(this.labInfoSoftWare);
            this.panelBottom.Controls.Add(this.labInfoIdentificator);
            this.panelBottom.Controls.Add(this.labIndicatorConnect);
            this.panelBottom.Controls.Add(this.panelIndicatorConnect);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 852);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1392, 29);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBottom_Paint);
            // 
            // btResetConfig
            // 
            this.btResetConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btResetConfig.Location = new System.Drawing.Point(1289, 3);
            this.btResetConfig.Name = "btResetConfig";
            this.btResetConfig.Size = new System.Drawing.Size(100, 23);
            this.btResetConfig.TabIndex = 43;
            this.btResetConfig.Text = "Сброс прибора";
            this.toolTip1.SetToolTip(this.btResetConfig, "Данная функция приведет прибор и подключенные к нему адресные устройства к завод" +
        "ским установкам");
            this.btResetConfig.UseVisualStyleBackColor = true;
            this.btResetConfig.Click += new System.EventHandler(this.btResetConfig_Click);
            // 
            // btRS485
            // 
            this.btRS485.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btRS485.Location = new System.Drawing.Point(1208, 3);
            this.btRS485.Name = "btRS485";
            this.btRS485.Size = new System.Drawing.Size(75, 23);
            this.btRS485.TabIndex = 43;
            this.btRS485.Text = "RS485";
            this.btRS485.UseVisualStyleBackColor = true;
            this.btRS485.Visible = false;
            this.btRS485.Click += new System.EventHandler(this.btRS485_Click);
            // 
            // labTime
            // 
            this.labTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labTime.Location = new System.Drawing.Point(953, 7);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(221, 18);
            this.labTime.TabIndex = 42;
            this.labTime.Text = "Время";
            // 
            // labInfoFirmWare
            // 
            this.labInfoFirmWare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labInfoFirmWare.AutoSize = true;
            this.labInfoFirmWare.Location = new System.Drawing.Point(804, 7);
            this.labInfoFirmWare.Name = "labInfoFirmWare";
            this.labInfoFirmWare.Size = new System.Drawing.Size(52, 13);
            this.labInfoFirmWare.TabIndex = 40;
            this.labInfoFirmWare.Text = "FirmWare";
            // 
            // labInfoSoftWare
            // 
            this.labInfoSoftWare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labInfoSoftWare.AutoSize = true;
            this.labInfoSoftWare.Location = new System.Drawing.Point(658, 7);
            this.labInfoSoftWare.Name = "labInfoSoftWare";
            this.labInfoSoftWare.Size = new System.Drawing.Size(52, 13);
            this.labInfoSoftWare.TabIndex = 39;
            this.labInfoSoftWare.Text = "SoftWare";
            // 
            // labInfoIdentificator
            // 
            this.labInfoIdentificator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labInfoIdentificator.AutoSize = true;
            this.labInfoIdentificator.Location = new System.Drawing.Point(454, 7);
            this.labInfoIdentificator.Name = "labInfoIdentificator";
            this.labInfoIdentificator.Size = new System.Drawing.Size(62, 13);
            this.labInfoIdentificator.TabIndex = 2;
            this.labInfoIdentificator.Text = "Identificator";
            // 
            // labIndicatorConnect
            // 
            this.labIndicatorConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labIndicatorConnect.AutoSize = true;
            this.labIndicatorConnect.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labIndicatorConnect.Location = new System.Drawing.Point(38, 3);
            this.labIndicatorConnect.Name = "labIndicatorConnect";
            this.labIndicatorConnect.Size = new System.Drawing.Size(116, 19);
            this.labIndicatorConnect.TabIndex = 22;
            this.labIndicatorConnect.Text = "Поиск прибора";
            // 
            // panelIndicatorConnect
            // 
            this.panelIndicatorConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelIndicatorConnect.BackgroundImage = global::Sytatia.Properties.Resources.CircleRed;
            this.panelIndicatorConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelIndicatorConnect.Location = new System.Drawing.Point(4, 1);
            this.panelIndicatorConnect.Name = "panelIndicatorConnect";
            this.panelIndicatorConnect.Size = new System.Drawing.Size(25, 25);
            this.panelIndicatorConnect.TabIndex = 23;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 835);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1392, 17);
            this.progressBar1.TabIndex = 5;
            this.toolTip1.SetToolTip(this.progressBar1, "Данная функция приведёт настройки прибора и адресных устройств к заводским устан" +
        "овкам.");
            this.progressBar1.Visible = false;
            this.progressBar1.VisibleChanged += new System.EventHandler(this.progressBar1_VisibleChanged);
            // 
            // btWriteSoft
            // 
            this.btWriteSoft.BackColor = System.Drawing.Color.Transparent;
            this.btWriteSoft.BackgroundImage = global::Sytatia.Properties.Resources.State;
            this.btWriteSoft.Location = new System.Drawing.Point(229, 0);
            this.btWriteSoft.Name = "btWriteSoft";
            this.btWriteSoft.Size = new System.Drawing.Size(32, 32);
            this.btWriteSoft.TabIndex = 45;
            this.btWriteSoft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btWriteSoft, "Прошивка прибора");
            this.btWriteSoft.UseVisualStyleBackColor = false;
            this.btWriteSoft.Visible = false;
            this.btWriteSoft.Click += new System.EventHandler(this.btWriteSoft_Click);
            // 
            // btRead
            // 
            this.btRead.BackColor = System.Drawing.Color.Transparent;
            this.btRead.BackgroundImage = global::Sytatia.Properties.Resources.ReadData;
            this.btRead.Enabled = false;
            this.btRead.Location = new System.Drawing.Point(5, 0);
            this.btRead.Name = "btRead";
            this.btRead.Size = new System.Drawing.Size(32, 32);
            this.btRead.TabIndex = 35;
            this.toolTip1.SetToolTip(this.btRead, "Считать конфигурацию");
            this.btRead.UseVisualStyleBackColor = false;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            // 
            // btState
            // 
            this.btState.BackColor = System.Drawing.Color.Transparent;
            this.btState.BackgroundImage = global::Sytatia.Properties.Resources.State;
            this.btState.Location = new System.Drawing.Point(197, 0);
            this.btState.Name = "btState";
            this.btState.Size = new System.Drawing.Size(32, 32);
            this.btState.TabIndex = 44;
            this.btState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btState, "Состояние");
            this.btState.UseVisualStyleBackColor = false;
            this.btState.Click += new System.EventHandler(this.btState_Click);
            // 
            // btWrite
            // 
            this.btWrite.BackColor = System.Drawing.Color.Transparent;
            this.btWrite.BackgroundImage = global::Sytatia.Properties.Resources.WriteData;
            this.btWrite.Enabled = false;
            this.btWrite.Location = new System.Drawing.Point(37, 0);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(32, 32);
            this.btWrite.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btWrite, "Записать конфигурацию");
            this.btWrite.UseVisualStyleBackColor = false;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // btReadFromFile
            // 
            this.btReadFromFile.BackColor = System.Drawing.Color.Transparent;
            this.btReadFromFile.BackgroundImage = global::Sytatia.Properties.Resources.Read_File;
            this.btReadFromFile.Enabled = false;
            this.btReadFromFile.Location = new System.Drawing.Point(69, 0);
            this.btReadFromFile.Name = "btReadFromFile";
            this.btReadFromFile.Size = new System.Drawing.Size(32, 32);
            this.btReadFromFile.TabIndex = 37;
            this.toolTip1.SetToolTip(this.btReadFromFile, "Загрузить конфигурацию из файла");
            this.btReadFromFile.UseVisualStyleBackColor = false;
            this.btReadFromFile.Click += new System.EventHandler(this.btReadFromFile_Click);
            // 
            // btJournal
            // 
            this.btJournal.BackColor = System.Drawing.Color.Transparent;
            this.btJournal.BackgroundImage = global::Sytatia.Properties.Resources.Event;
            this.btJournal.Location = new System.Drawing.Point(165, 0);
            this.btJournal.Name = "btJournal";
            this.btJournal.Size = new System.Drawing.Size(32, 32);
            this.btJournal.TabIndex = 41;
            this.btJournal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btJournal, "Журнал событий");
            this.btJournal.UseVisualStyleBackColor = false;
            this.btJournal.Click += new System.EventHandler(this.btJournal_Click);
            // 
            // btSetTime
            // 
            this.btSetTime.BackColor = System.Drawing.Color.Transparent;
            this.btSetTime.BackgroundImage = global::Sytatia.Properties.Resources.SetTime;
            this.btSetTime.Location = new System.Drawing.Point(133, 0);
            this.btSetTime.Name = "btSetTime";
            this.btSetTime.Size = new System.Drawing.Size(32, 32);
            this.btSetTime.TabIndex = 43;
            this.toolTip1.SetToolTip(this.btSetTime, "Установить время компьютера");
            this.btSetTime.UseVisualStyleBackColor = false;
            this.btSetTime.Click += new System.EventHandler(this.btSetTime_Click);
            // 
            // btWriteFromFile
            // 
            this.btWriteFromFile.BackColor = System.Drawing.Color.Transparent;
            this.btWriteFromFile.BackgroundImage = global::Sytatia.Properties.Resources.Write_file;
            this.btWriteFromFile.Enabled = false;
            this.btWriteFromFile.Location = new System.Drawing.Point(101, 0);
            this.btWriteFromFile.Name = "btWriteFromFile";
            this.btWriteFromFile.Size = new System.Drawing.Size(32, 32);
            this.btWriteFromFile.TabIndex = 38;
            this.toolTip1.SetToolTip(this.btWriteFromFile, "Сохранить конфигурацию в файл");
            this.btWriteFromFile.UseVisualStyleBackColor = false;
            this.btWriteFromFile.Click += new System.EventHandler(this.btWriteFromFile_Click);
            // 
            // timerTime
            // 
            this.timerTime.Enabled = true;
            this.timerTime.Interval = 1000;
            this.timerTime.Tick += new System.EventHandler(this.timerTime_Tick);
            // 
            // panelMenuTop
            // 
            this.panelMenuTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMenuTop.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelMenuTop.Controls.Add(this.llAbout);
            this.panelMenuTop.Controls.Add(this.panelAlgoritm);
            this.panelMenuTop.Controls.Add(this.btWriteSoft);
            this.panelMenuTop.Controls.Add(this.btRead);
            this.panelMenuTop.Controls.Add(this.btState);
            this.panelMenuTop.Controls.Add(this.btWrite);
            this.panelMenuTop.Controls.Add(this.btReadFromFile);
            this.panelMenuTop.Controls.Add(this.btJournal);
            this.panelMenuTop.Controls.Add(this.btSetTime);
            this.panelMenuTop.Controls.Add(this.btWriteFromFile);
            this.panelMenuTop.Location = new System.Drawing.Point(104, 0);
            this.panelMenuTop.Name = "panelMenuTop";
            this.panelMenuTop.Size = new System.Drawing.Size(1286, 32);
            this.panelMenuTop.TabIndex = 7;
            // 
            // llAbout
            // 
            this.llAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llAbout.AutoSize = true;
            this.llAbout.Location = new System.Drawing.Point(1201, 9);
            this.llAbout.Name = "llAbout";
            this.llAbout.Size = new System.Drawing.Size(75, 13);
            this.llAbout.TabIndex = 48;
            this.llAbout.TabStop = true;
            this.llAbout.Text = "О программе";
            this.llAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llAbout_LinkClicked);
            // 
            // panelAlgoritm
            // 
            this.panelAlgoritm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAlgoritm.Controls.Add(this.label1);
            this.panelAlgoritm.Controls.Add(this.cbAlgoritmFire);
            this.panelAlgoritm.Location = new System.Drawing.Point(865, 4);
            this.panelAlgoritm.Name = "panelAlgoritm";
            this.panelAlgoritm.Size = new System.Drawing.Size(331, 25);
            this.panelAlgoritm.TabIndex = 48;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Алгоритм возникновения пожара";
            // 
            // cbAlgoritmFire
            // 
            this.cbAlgoritmFire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAlgoritmFire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlgoritmFire.FormattingEnabled = true;
            this.cbAlgoritmFire.Location = new System.Drawing.Point(204, 2);
            this.cbAlgoritmFire.Name = "cbAlgoritmFire";
            this.cbAlgoritmFire.Size = new System.Drawing.Size(121, 21);
            this.cbAlgoritmFire.TabIndex = 46;
            this.cbAlgoritmFire.SelectedIndexChanged += new System.EventHandler(this.cbAlgoritmFire_SelectedIndexChanged);
            // 
            // panelSplash
            // 
            this.panelSplash.Controls.Add(this.labelLoadProgramms);
            this.panelSplash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSplash.Location = new System.Drawing.Point(0, 0);
            this.panelSplash.Name = "panelSplash";
            this.panelSplash.Size = new System.Drawing.Size(1392, 881);
            this.panelSplash.TabIndex = 8;
            // 
            // labelLoadProgramms
            // 
            this.labelLoadProgramms.AutoSize = true;
            this.labelLoadProgramms.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLoadProgramms.Location = new System.Drawing.Point(593, 354);
            this.labelLoadProgramms.Name = "labelLoadProgramms";
            this.labelLoadProgramms.Size = new System.Drawing.Size(239, 25);
            this.labelLoadProgramms.TabIndex = 0;
            this.labelLoadProgramms.Text = "Загрузка программы";
            // 
            // timerSplash
            // 
            this.timerSplash.Tick += new System.EventHandler(this.timerSplash_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "SAAP files (*.saap)|*.saap";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "saap";
            this.saveFileDialog1.Filter = "SAAP files (*.saap)|*.saap";
            // 
            // usMenu1
            // 
            this.usMenu1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(222)))), ((int)(((byte)(198)))));
            this.usMenu1.Location = new System.Drawing.Point(0, 0);
            this.usMenu1.Name = "usMenu1";
            this.usMenu1.Size = new System.Drawing.Size(100, 30);
            this.usMenu1.TabIndex = 5;
            this.usMenu1.ClickItem += new Sytatia.MyControls.Menu.usMenu.ClickItemD(this.usMenu1_ClickItem);
            this.usMenu1.Leave += new System.EventHandler(this.usMenu1_Leave);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1392, 881);
            this.Controls.Add(this.usMenu1);
            this.Controls.Add(this.panelMenuTop);
            this.Controls.Add(this.panelContainerCenter);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelSplash);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form1_KeyPress);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.panelContainerCenter.ResumeLayout(false);
            this.panelKey.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelRele.ResumeLayout(false);
            this.panelZone.ResumeLayout(false);
            this.panelZone.PerformLayout();
            this.panelTaktic.ResumeLayout(false);
            this.panelDevice.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.panelMenuTop.ResumeLayout(false);
            this.panelMenuTop.PerformLayout();
            this.panelAlgoritm.ResumeLayout(false);
            this.panelAlgoritm.PerformLayout();
            this.panelSplash.ResumeLayout(false);
            this.panelSplash.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
