namespace PelreNor.DialogForm
{
    partial class FJournal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FJournal));
            this.panelContent = new System.Windows.Forms.Panel();
            this.journalBlock1 = new PelreNor.UserControls.Journal.JournalBlock();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btMoreDownload = new System.Windows.Forms.Button();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbListDevice = new System.Windows.Forms.GroupBox();
            this.cbGroupDevice = new System.Windows.Forms.CheckBox();
            this.llExpandedDevice = new System.Windows.Forms.LinkLabel();
            this.llCollapsedDevice = new System.Windows.Forms.LinkLabel();
            this.lvDevices = new System.Windows.Forms.ListView();
            this.col = new System.Windows.Forms.ColumnHeader();
            this.gbListZone = new System.Windows.Forms.GroupBox();
            this.llExpandedZone = new System.Windows.Forms.LinkLabel();
            this.llCollapsedZone = new System.Windows.Forms.LinkLabel();
            this.cbGroupZone = new System.Windows.Forms.CheckBox();
            this.lvZone = new System.Windows.Forms.ListView();
            this.col1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbFire = new System.Windows.Forms.CheckBox();
            this.chbOther = new System.Windows.Forms.CheckBox();
            this.chbAlarm = new System.Windows.Forms.CheckBox();
            this.chbFault = new System.Windows.Forms.CheckBox();
            this.chbPostSnat = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtpRight = new System.Windows.Forms.DateTimePicker();
            this.dtpLeft = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btLast500 = new System.Windows.Forms.Button();
            this.btLast50 = new System.Windows.Forms.Button();
            this.btLast1000 = new System.Windows.Forms.Button();
            this.btLastAll = new System.Windows.Forms.Button();
            this.btLast100 = new System.Windows.Forms.Button();
            this.btLast200 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btLegend = new System.Windows.Forms.Button();
            this.btSaveToFile = new System.Windows.Forms.Button();
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.btClearJournal = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lbKeyLegend = new System.Windows.Forms.ListBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lbDeviceLegend = new System.Windows.Forms.ListBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbZoneLegend = new System.Windows.Forms.ListBox();
            this.panelContent.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbListDevice.SuspendLayout();
            this.gbListZone.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelLegend.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.journalBlock1);
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.panelFilter);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 69);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1256, 740);
            this.panelContent.TabIndex = 10;
            // 
            // journalBlock1
            // 
            this.journalBlock1.AutoScroll = true;
            this.journalBlock1.AutoSize = true;
            this.journalBlock1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalBlock1.Location = new System.Drawing.Point(0, 0);
            this.journalBlock1.Name = "journalBlock1";
            this.journalBlock1.Size = new System.Drawing.Size(1050, 707);
            this.journalBlock1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btMoreDownload);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 707);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1050, 33);
            this.panel1.TabIndex = 8;
            // 
            // btMoreDownload
            // 
            this.btMoreDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btMoreDownload.Location = new System.Drawing.Point(0, 0);
            this.btMoreDownload.Name = "btMoreDownload";
            this.btMoreDownload.Size = new System.Drawing.Size(1050, 33);
            this.btMoreDownload.TabIndex = 7;
            this.btMoreDownload.Text = "button1";
            this.btMoreDownload.UseVisualStyleBackColor = true;
            this.btMoreDownload.Click += new System.EventHandler(this.btMoreDownload_Click);
            // 
            // panelFilter
            // 
            this.panelFilter.Controls.Add(this.panel2);
            this.panelFilter.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelFilter.Location = new System.Drawing.Point(1050, 0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(206, 740);
            this.panelFilter.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gbListDevice);
            this.panel2.Controls.Add(this.gbListZone);
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(206, 740);
            this.panel2.TabIndex = 23;
            // 
            // gbListDevice
            // 
            this.gbListDevice.Controls.Add(this.cbGroupDevice);
            this.gbListDevice.Controls.Add(this.llExpandedDevice);
            this.gbListDevice.Controls.Add(this.llCollapsedDevice);
            this.gbListDevice.Controls.Add(this.lvDevices);
            this.gbListDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbListDevice.Location = new System.Drawing.Point(0, 555);
            this.gbListDevice.Name = "gbListDevice";
            this.gbListDevice.Size = new System.Drawing.Size(189, 190);
            this.gbListDevice.TabIndex = 20;
            this.gbListDevice.TabStop = false;
            this.gbListDevice.Text = "По номеру адресного устройства";
            // 
            // cbGroupDevice
            // 
            this.cbGroupDevice.AutoSize = true;
            this.cbGroupDevice.Location = new System.Drawing.Point(6, 0);
            this.cbGroupDevice.Name = "cbGroupDevice";
            this.cbGroupDevice.Size = new System.Drawing.Size(196, 17);
            this.cbGroupDevice.TabIndex = 25;
            this.cbGroupDevice.Text = "По номеру адресного устройства";
            this.cbGroupDevice.UseVisualStyleBackColor = true;
            this.cbGroupDevice.Visible = false;
            this.cbGroupDevice.Click += new System.EventHandler(this.cbGroup_CheckedChanged);
            // 
            // llExpandedDevice
            // 
            this.llExpandedDevice.AutoSize = true;
            this.llExpandedDevice.Location = new System.Drawing.Point(111, 16);
            this.llExpandedDevice.Name = "llExpandedDevice";
            this.llExpandedDevice.Size = new System.Drawing.Size(72, 13);
            this.llExpandedDevice.TabIndex = 24;
            this.llExpandedDevice.TabStop = true;
            this.llExpandedDevice.Text = "Выбрать все";
            this.llExpandedDevice.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // llCollapsedDevice
            // 
            this.llCollapsedDevice.AutoSize = true;
            this.llCollapsedDevice.Location = new System.Drawing.Point(9, 16);
            this.llCollapsedDevice.Name = "llCollapsedDevice";
            this.llCollapsedDevice.Size = new System.Drawing.Size(75, 13);
            this.llCollapsedDevice.TabIndex = 23;
            this.llCollapsedDevice.TabStop = true;
            this.llCollapsedDevice.Text = "Очистить все";
            this.llCollapsedDevice.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // lvDevices
            // 
            this.lvDevices.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDevices.CheckBoxes = true;
            this.lvDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col});
            this.lvDevices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDevices.HideSelection = false;
            this.lvDevices.HoverSelection = true;
            this.lvDevices.Location = new System.Drawing.Point(6, 32);
            this.lvDevices.MultiSelect = false;
            this.lvDevices.Name = "lvDevices";
            this.lvDevices.Size = new System.Drawing.Size(177, 152);
            this.lvDevices.TabIndex = 19;
            this.lvDevices.UseCompatibleStateImageBehavior = false;
            this.lvDevices.View = System.Windows.Forms.View.Details;
            this.lvDevices.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvDevices_ItemChecked);
            // 
            // col
            // 
            this.col.Text = "№";
            this.col.Width = 160;
            // 
            // gbListZone
            // 
            this.gbListZone.Controls.Add(this.llExpandedZone);
            this.gbListZone.Controls.Add(this.llCollapsedZone);
            this.gbListZone.Controls.Add(this.cbGroupZone);
            this.gbListZone.Controls.Add(this.lvZone);
            this.gbListZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbListZone.Location = new System.Drawing.Point(0, 365);
            this.gbListZone.Name = "gbListZone";
            this.gbListZone.Size = new System.Drawing.Size(189, 190);
            this.gbListZone.TabIndex = 17;
            this.gbListZone.TabStop = false;
            this.gbListZone.Text = "По номеру зоны";
            // 
            // llExpandedZone
            // 
            this.llExpandedZone.AutoSize = true;
            this.llExpandedZone.Location = new System.Drawing.Point(111, 16);
            this.llExpandedZone.Name = "llExpandedZone";
            this.llExpandedZone.Size = new System.Drawing.Size(72, 13);
            this.llExpandedZone.TabIndex = 22;
            this.llExpandedZone.TabStop = true;
            this.llExpandedZone.Text = "Выбрать все";
            this.llExpandedZone.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // llCollapsedZone
            // 
            this.llCollapsedZone.AutoSize = true;
            this.llCollapsedZone.Location = new System.Drawing.Point(9, 16);
            this.llCollapsedZone.Name = "llCollapsedZone";
            this.llCollapsedZone.Size = new System.Drawing.Size(75, 13);
            this.llCollapsedZone.TabIndex = 21;
            this.llCollapsedZone.TabStop = true;
            this.llCollapsedZone.Text = "Очистить все";
            this.llCollapsedZone.Click += new System.EventHandler(this.linkLabel_Click);
            // 
            // cbGroupZone
            // 
            this.cbGroupZone.AutoSize = true;
            this.cbGroupZone.Location = new System.Drawing.Point(9, 0);
            this.cbGroupZone.Name = "cbGroupZone";
            this.cbGroupZone.Size = new System.Drawing.Size(109, 17);
            this.cbGroupZone.TabIndex = 23;
            this.cbGroupZone.Text = "По номеру зоны";
            this.cbGroupZone.UseVisualStyleBackColor = true;
            this.cbGroupZone.Visible = false;
            this.cbGroupZone.Click += new System.EventHandler(this.cbGroup_CheckedChanged);
            // 
            // lvZone
            // 
            this.lvZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvZone.CheckBoxes = true;
            this.lvZone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col1});
            this.lvZone.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvZone.HideSelection = false;
            this.lvZone.Location = new System.Drawing.Point(6, 32);
            this.lvZone.MultiSelect = false;
            this.lvZone.Name = "lvZone";
            this.lvZone.Size = new System.Drawing.Size(177, 152);
            this.lvZone.TabIndex = 20;
            this.lvZone.UseCompatibleStateImageBehavior = false;
            this.lvZone.View = System.Windows.Forms.View.Details;
            this.lvZone.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvZone_ItemChecked);
            // 
            // col1
            // 
            this.col1.Text = "№";
            this.col1.Width = 160;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chbFire);
            this.groupBox3.Controls.Add(this.chbOther);
            this.groupBox3.Controls.Add(this.chbAlarm);
            this.groupBox3.Controls.Add(this.chbFault);
            this.groupBox3.Controls.Add(this.chbPostSnat);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 241);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(189, 124);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "По типу события";
            // 
            // chbFire
            // 
            this.chbFire.AutoSize = true;
            this.chbFire.Checked = true;
            this.chbFire.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFire.Location = new System.Drawing.Point(12, 78);
            this.chbFire.Name = "chbFire";
            this.chbFire.Size = new System.Drawing.Size(123, 17);
            this.chbFire.TabIndex = 4;
            this.chbFire.Text = "Пожарные тревоги";
            this.chbFire.UseVisualStyleBackColor = true;
            this.chbFire.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbOther
            // 
            this.chbOther.AutoSize = true;
            this.chbOther.Checked = true;
            this.chbOther.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOther.Location = new System.Drawing.Point(12, 96);
            this.chbOther.Name = "chbOther";
            this.chbOther.Size = new System.Drawing.Size(63, 17);
            this.chbOther.TabIndex = 4;
            this.chbOther.Text = "Прочие";
            this.chbOther.UseVisualStyleBackColor = true;
            this.chbOther.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbAlarm
            // 
            this.chbAlarm.AutoSize = true;
            this.chbAlarm.Checked = true;
            this.chbAlarm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAlarm.Location = new System.Drawing.Point(12, 60);
            this.chbAlarm.Name = "chbAlarm";
            this.chbAlarm.Size = new System.Drawing.Size(120, 17);
            this.chbAlarm.TabIndex = 3;
            this.chbAlarm.Text = "Охранные тревоги";
            this.chbAlarm.UseVisualStyleBackColor = true;
            this.chbAlarm.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbFault
            // 
            this.chbFault.AutoSize = true;
            this.chbFault.Checked = true;
            this.chbFault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFault.Location = new System.Drawing.Point(12, 40);
            this.chbFault.Name = "chbFault";
            this.chbFault.Size = new System.Drawing.Size(105, 17);
            this.chbFault.TabIndex = 2;
            this.chbFault.Text = "Неисправности";
            this.chbFault.UseVisualStyleBackColor = true;
            this.chbFault.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // chbPostSnat
            // 
            this.chbPostSnat.AutoSize = true;
            this.chbPostSnat.Checked = true;
            this.chbPostSnat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPostSnat.Location = new System.Drawing.Point(12, 20);
            this.chbPostSnat.Name = "chbPostSnat";
            this.chbPostSnat.Size = new System.Drawing.Size(128, 17);
            this.chbPostSnat.TabIndex = 0;
            this.chbPostSnat.Text = "Постановки/Снятия";
            this.chbPostSnat.UseVisualStyleBackColor = true;
            this.chbPostSnat.Click += new System.EventHandler(this.chbTypeEvent_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtpRight);
            this.groupBox2.Controls.Add(this.dtpLeft);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 150);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(189, 91);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Интервал";
            // 
            // dtpRight
            // 
            this.dtpRight.Location = new System.Drawing.Point(25, 60);
            this.dtpRight.Name = "dtpRight";
            this.dtpRight.Size = new System.Drawing.Size(146, 20);
            this.dtpRight.TabIndex = 10;
            this.dtpRight.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
            // 
            // dtpLeft
            // 
            this.dtpLeft.Location = new System.Drawing.Point(25, 28);
            this.dtpLeft.Name = "dtpLeft";
            this.dtpLeft.Size = new System.Drawing.Size(146, 20);
            this.dtpLeft.TabIndex = 7;
            this.dtpLeft.ValueChanged += new System.EventHandler(this.dtp_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "с";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "по";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(0, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 49);
            this.label1.TabIndex = 21;
            this.label1.Text = "Фильтр полученных событий";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btLast500);
            this.groupBox1.Controls.Add(this.btLast50);
            this.groupBox1.Controls.Add(this.btLast1000);
            this.groupBox1.Controls.Add(this.btLastAll);
            this.groupBox1.Controls.Add(this.btLast100);
            this.groupBox1.Controls.Add(this.btLast200);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 81);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // btLast500
            // 
            this.btLast500.Location = new System.Drawing.Point(19, 48);
            this.btLast500.Name = "btLast500";
            this.btLast500.Size = new System.Drawing.Size(41, 23);
            this.btLast500.TabIndex = 0;
            this.btLast500.Tag = "500";
            this.btLast500.Text = "500";
            this.btLast500.UseVisualStyleBackColor = true;
            this.btLast500.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLast50
            // 
            this.btLast50.Location = new System.Drawing.Point(19, 19);
            this.btLast50.Name = "btLast50";
            this.btLast50.Size = new System.Drawing.Size(41, 23);
            this.btLast50.TabIndex = 0;
            this.btLast50.Tag = "50";
            this.btLast50.Text = "50";
            this.btLast50.UseVisualStyleBackColor = true;
            this.btLast50.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLast1000
            // 
            this.btLast1000.Location = new System.Drawing.Point(71, 48);
            this.btLast1000.Name = "btLast1000";
            this.btLast1000.Size = new System.Drawing.Size(41, 23);
            this.btLast1000.TabIndex = 1;
            this.btLast1000.Tag = "1000";
            this.btLast1000.Text = "1000";
            this.btLast1000.UseVisualStyleBackColor = true;
            this.btLast1000.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLastAll
            // 
            this.btLastAll.Location = new System.Drawing.Point(120, 48);
            this.btLastAll.Name = "btLastAll";
            this.btLastAll.Size = new System.Drawing.Size(41, 23);
            this.btLastAll.TabIndex = 2;
            this.btLastAll.Tag = "2000";
            this.btLastAll.Text = "Все";
            this.btLastAll.UseVisualStyleBackColor = true;
            this.btLastAll.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLast100
            // 
            this.btLast100.Location = new System.Drawing.Point(71, 19);
            this.btLast100.Name = "btLast100";
            this.btLast100.Size = new System.Drawing.Size(41, 23);
            this.btLast100.TabIndex = 1;
            this.btLast100.Tag = "100";
            this.btLast100.Text = "100";
            this.btLast100.UseVisualStyleBackColor = true;
            this.btLast100.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // btLast200
            // 
            this.btLast200.Location = new System.Drawing.Point(120, 19);
            this.btLast200.Name = "btLast200";
            this.btLast200.Size = new System.Drawing.Size(41, 23);
            this.btLast200.TabIndex = 2;
            this.btLast200.Tag = "250";
            this.btLast200.Text = "250";
            this.btLast200.UseVisualStyleBackColor = true;
            this.btLast200.Click += new System.EventHandler(this.btLastEvent_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = "Получить события";
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.btLegend);
            this.panelHeader.Controls.Add(this.btSaveToFile);
            this.panelHeader.Controls.Add(this.namePage1);
            this.panelHeader.Controls.Add(this.btClearJournal);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1256, 58);
            this.panelHeader.TabIndex = 9;
            // 
            // btLegend
            // 
            this.btLegend.Location = new System.Drawing.Point(1050, 22);
            this.btLegend.Name = "btLegend";
            this.btLegend.Size = new System.Drawing.Size(202, 23);
            this.btLegend.TabIndex = 7;
            this.btLegend.Text = "<<< Легенда >>>";
            this.btLegend.UseVisualStyleBackColor = true;
            this.btLegend.Click += new System.EventHandler(this.btLegend_Click);
            // 
            // btSaveToFile
            // 
            this.btSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSaveToFile.Location = new System.Drawing.Point(373, 22);
            this.btSaveToFile.Name = "btSaveToFile";
            this.btSaveToFile.Size = new System.Drawing.Size(113, 23);
            this.btSaveToFile.TabIndex = 6;
            this.btSaveToFile.Text = "Сохранить в файл";
            this.btSaveToFile.UseVisualStyleBackColor = true;
            this.btSaveToFile.Click += new System.EventHandler(this.btSaveToFile_Click);
            // 
            // namePage1
            // 
            this.namePage1._name = "ПРОСМОТР СОБЫТИЙ";
            this.namePage1.Location = new System.Drawing.Point(6, 3);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(361, 42);
            this.namePage1.TabIndex = 0;
            // 
            // btClearJournal
            // 
            this.btClearJournal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClearJournal.Location = new System.Drawing.Point(920, 12);
            this.btClearJournal.Name = "btClearJournal";
            this.btClearJournal.Size = new System.Drawing.Size(113, 23);
            this.btClearJournal.TabIndex = 2;
            this.btClearJournal.Text = "Очистить журнал";
            this.btClearJournal.UseVisualStyleBackColor = true;
            this.btClearJournal.Visible = false;
            this.btClearJournal.Click += new System.EventHandler(this.btClearJournal_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBar1.Location = new System.Drawing.Point(0, 58);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1256, 11);
            this.progressBar1.TabIndex = 11;
            this.progressBar1.Visible = false;
            // 
            // panelLegend
            // 
            this.panelLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLegend.Controls.Add(this.groupBox6);
            this.panelLegend.Controls.Add(this.splitter2);
            this.panelLegend.Controls.Add(this.groupBox5);
            this.panelLegend.Controls.Add(this.splitter1);
            this.panelLegend.Controls.Add(this.groupBox4);
            this.panelLegend.Location = new System.Drawing.Point(1052, 56);
            this.panelLegend.Name = "panelLegend";
            this.panelLegend.Size = new System.Drawing.Size(200, 750);
            this.panelLegend.TabIndex = 8;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lbKeyLegend);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 502);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(200, 248);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Ключи";
            // 
            // lbKeyLegend
            // 
            this.lbKeyLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbKeyLegend.FormattingEnabled = true;
            this.lbKeyLegend.Location = new System.Drawing.Point(3, 16);
            this.lbKeyLegend.Name = "lbKeyLegend";
            this.lbKeyLegend.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbKeyLegend.Size = new System.Drawing.Size(194, 229);
            this.lbKeyLegend.TabIndex = 0;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 492);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(200, 10);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lbDeviceLegend);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 278);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(200, 214);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Адресные устройства";
            // 
            // lbDeviceLegend
            // 
            this.lbDeviceLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDeviceLegend.FormattingEnabled = true;
            this.lbDeviceLegend.Location = new System.Drawing.Point(3, 16);
            this.lbDeviceLegend.Name = "lbDeviceLegend";
            this.lbDeviceLegend.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbDeviceLegend.Size = new System.Drawing.Size(194, 195);
            this.lbDeviceLegend.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 268);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(200, 10);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbZoneLegend);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 268);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Зоны";
            // 
            // lbZoneLegend
            // 
            this.lbZoneLegend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbZoneLegend.FormattingEnabled = true;
            this.lbZoneLegend.Location = new System.Drawing.Point(3, 16);
            this.lbZoneLegend.Name = "lbZoneLegend";
            this.lbZoneLegend.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbZoneLegend.Size = new System.Drawing.Size(194, 249);
            this.lbZoneLegend.TabIndex = 0;
            // 
            // FJournal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1256, 809);
            this.Controls.Add(this.panelLegend);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panelHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FJournal";
            this.Text = "Журнал событий";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FJournal_FormClosing);
            this.Load += new System.EventHandler(this.FJournal_Load);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbListDevice.ResumeLayout(false);
            this.gbListDevice.PerformLayout();
            this.gbListZone.ResumeLayout(false);
            this.gbListZone.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContent;
        private PelreNor.UserControls.Journal.JournalBlock journalBlock1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btMoreDownload;
        private System.Windows.Forms.Panel panelFilter;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbListDevice;
        private System.Windows.Forms.CheckBox cbGroupDevice;
        private System.Windows.Forms.LinkLabel llExpandedDevice;
        private System.Windows.Forms.LinkLabel llCollapsedDevice;
        private System.Windows.Forms.ListView lvDevices;
        private System.Windows.Forms.ColumnHeader col;
        private System.Windows.Forms.GroupBox gbListZone;
        private System.Windows.Forms.LinkLabel llExpandedZone;
        private System.Windows.Forms.LinkLabel llCollapsedZone;
        private System.Windows.Forms.CheckBox cbGroupZone;
        private System.Windows.Forms.ListView lvZone;
        private System.Windows.Forms.ColumnHeader col1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbOther;
        private System.Windows.Forms.CheckBox chbAlarm;
        private System.Windows.Forms.CheckBox chbFault;
        private System.Windows.Forms.CheckBox chbPostSnat;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker dtpRight;
        private System.Windows.Forms.DateTimePicker dtpLeft;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btLast50;
        private System.Windows.Forms.Button btLast100;
        private System.Windows.Forms.Button btLast200;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button btSaveToFile;
        private PelreNor.UserControls.namePage namePage1;
        private System.Windows.Forms.Button btClearJournal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btLast500;
        private System.Windows.Forms.Button btLast1000;
        private System.Windows.Forms.Button btLastAll;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox chbFire;
        private System.Windows.Forms.Button btLegend;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox lbZoneLegend;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListBox lbKeyLegend;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ListBox lbDeviceLegend;
    }
}
