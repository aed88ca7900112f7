/*
 * Main window of the panel configurator: it builds the menu and the device, key, relay, zone and
 * tactics views over the shared model in StaticData.Pribor, and runs a worker thread that keeps a
 * USB HID link alive. While StaticData.usbObject has no device, the thread tries each known
 * vendor/product pair in turn; once connected, it sends queued packets or, if the queue is empty,
 * queues polling packets chosen by which dialog is open. Connection, disconnection, send and
 * receive events come from the USB object off the UI thread and reach controls only through
 * BeginInvoke. Parameter responses are copied into the model's settings buffer at an offset taken
 * from the packet address, and every handled response is passed to MakeAction.
 */
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using UsbObjectHid;
using Sytatia.MyControls.Menu;
using static UsbObjectHid.UsbPacket;

namespace Sytatia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Vendor/product pairs tried in turn while disconnected; the Select flag marks the pair
        /// tried last, and FindCurrentPribor moves it forward.
        /// </summary>
        List<ItemVidPid> listVidPid = new List<ItemVidPid>();
        int lastPacketNumberFirmWare = 0;
        PelreNor.DialogForm.WriteSoft ws;
        string addMessage = "";
        Thread threadFind;
        /// <summary>
        /// Only assigned in this file; the worker loop does not read it.
        /// </summary>
        bool stopThread = true;
        /// <summary>
        /// Remaining dialogs: ThteadUsb reads the Visible state of stateForm, stateFormPusk and ws
        /// to choose polling packets and the disconnect timeout.
        /// </summary>
        PelreNor.DialogForm.FJournal journalForm;
        Sytatia.FormIntegrated.FState stateForm;
        Sytatia.FormIntegrated.FStatePusk stateFormPusk;
        List<ItemForMenu> listItemsMenu = new List<ItemForMenu>();
        private UsbPacket LastPackedForUpdateInterfice;
        /// <summary>
        /// When set, a disconnection shows an error that the configuration was not loaded; the
        /// connection and disconnection handlers both clear it.
        /// </summary>
        private bool isWriteButton = false;
        /// <summary>
        /// Chooses the splash caption while the progress bar is visible; btRead and btWrite set it
        /// before starting an exchange.
        /// </summary>
        private EnTypeItemsMenu lastClickButton = EnTypeItemsMenu.ReadConfig;
        bool isAddDevice = false, isAddKey = false;
        private Sytatia.DialogForm.FSelectState FSState;
        /// <summary>
        /// Milliseconds of silence after which ThteadUsb forces a disconnection; the loop sets it
        /// to 15000 or 5000 before each read, so the starting value is never used.
        /// </summary>
        int setIntervalDisconnect = 2000;
        bool IsErase = false;
        bool flagActivation = false;
        bool flagCountPercentTemp = false;
        int ClickButtonAction = 0;
        byte counterDKP = 41;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelContainerCenter;
        private System.Windows.Forms.Panel panelKey;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Panel panelRele;
        private System.Windows.Forms.Splitter splitter4;
        private System.Windows.Forms.Panel panelZone;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panelTaktic;
        private Sytatia.MyControls.ContentBlock contentBlockDevice;
        private Sytatia.MyControls.ContentBlock contentBlockKey;
        private Sytatia.MyControls.ContentBlock contentBlockRele;
        private Sytatia.MyControls.ContentBlock contentBlockZone;
        private Sytatia.MyControls.ContentBlock contentBlockTaktic;
        private Sytatia.MyControls.DeviceList.UsDeviceList usDeviceList1;
        private Sytatia.MyControls.PanelZone.UsPanelZone UsPanelZone1;
        private Sytatia.MyControls.KeyList.UsKeyList usKeyList1;
        private Sytatia.MyControls.ReleList.UsReleList usReleList1;
        private Sytatia.MyControls.TakticaPanel.UsTakticaPanel UsTakticaPanel1;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label labIndicatorConnect;
        private System.Windows.Forms.Panel panelIndicatorConnect;
        private System.Windows.Forms.Button btReadFromFile;
        private System.Windows.Forms.Button btWriteFromFile;
        private System.Windows.Forms.Button btWrite;
        private System.Windows.Forms.Button btRead;
        private System.Windows.Forms.Label labInfoFirmWare;
        private System.Windows.Forms.Label labInfoSoftWare;
        private System.Windows.Forms.Label labInfoIdentificator;
        private System.Windows.Forms.Button btJournal;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btSetTime;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.Timer timerTime;
        private System.Windows.Forms.Button btState;
        private System.Windows.Forms.Button btCancelAddDevice;
        private System.Windows.Forms.Panel panelMenuTop;
        private System.Windows.Forms.Panel panelSplash;
        private System.Windows.Forms.Label labelLoadProgramms;
        private Sytatia.MyControls.Menu.usMenu usMenu1;
        private System.Windows.Forms.Timer timerSplash;
        private System.Windows.Forms.Button btWriteSoft;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.LinkLabel llClearZone;
        private System.Windows.Forms.Button btRS485;
        private System.Windows.Forms.ComboBox cbAlgoritmFire;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelAlgoritm;
        private System.Windows.Forms.LinkLabel llAbout;
        private System.Windows.Forms.Button btResetConfig;
        private System.Windows.Forms.Button btDkp42;
        private System.Windows.Forms.Button btDkp41;
        private System.Windows.Forms.LinkLabel llSelectAllZone;

        /// <summary>
        /// The constructor order matters: controls exist first, the splash shows before the slow
        /// setup, and the model is created before the views that read it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Both pairs start unselected, so the first FindCurrentPribor call finds no selected
            // entry and returns the first pair.
            listVidPid.Add(new ItemVidPid(0x483, 0x250, false));
            listVidPid.Add(new ItemVidPid(0x483, 0x220, false));

            labInfoIdentificator.Text = "";
            labInfoSoftWare.Text = "";
            labInfoFirmWare.Text = "";
            labTime.Text = "";


            panelSplash.Visible = true;
            panelSplash.BringToFront();
            // DoEvents lets the splash paint now, because the constructor keeps the message loop
            // busy until it returns.
            Application.DoEvents();

            Text = LibraryVMV.Classes.StaticData.NameProgramm;
            usMenu1.DrawForm(GetListItemsForMenu());

            BlockPanelButtonInterfice(true);

            // CreatePribor must run before StartProgramm: FillControlAlgoritm and the DrawForm
            // calls in CreateControls read StaticData.Pribor.
            CreatePribor();
            StartProgramm();
            timerSplash.Start();
        }

        /// <summary>
        /// The USB thread starts in Load, after the window handle exists, because the USB handlers
        /// use BeginInvoke and that call needs a handle.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            StartThread();
        }

        void StartThread()
        {
            // The thread runs ThteadUsb's endless loop; the four USB events are subscribed right
            // before it starts, so a panel found on the first pass is not missed.
            threadFind = new Thread(ThteadUsb);
            LibraryVMV.Classes.StaticData.usbObject.DataSend += UsbObject_DataSend;
            LibraryVMV.Classes.StaticData.usbObject.DataRecieved += UsbObject_DataRecieved;
            LibraryVMV.Classes.StaticData.usbObject.Connection += UsbObject_Connection;
            LibraryVMV.Classes.StaticData.usbObject.DisConnection += UsbObject_DisConnection;
            threadFind.Start();
        }

        /// <summary>
        /// ChangeModeNoProgramming runs before the close is decided; if exitForm returns true,
        /// e.Cancel keeps the window open, and the panel goes back into programming mode.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            ChangeModeNoProgramming();
            e.Cancel = exitForm(true);
            if (e.Cancel)
                ChangeModeProgramming();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Centres the splash caption, for example a panel 800 wide and a label 200 wide give x
            // = 400 − 100 = 300; zone panels are then re-laid out for the new size.
            labelLoadProgramms.Location = new Point(panelSplash.Width / 2 - labelLoadProgramms.Width / 2, panelSplash.Height / 2 - labelLoadProgramms.Height / 2);
            ResizePanelContent();
            UsPanelZone1.ResizePanel();
        }

        void CreatePribor()
        {
            LibraryVMV.Classes.StaticData.Pribor = new PriborObj();
        }

        /// <summary>
        /// Clears the list before adding, so repeated calls do not add duplicate items; each item
        /// pairs an enum value with its description text and icon.
        /// </summary>
        public List<ItemForMenu> GetListItemsForMenu()
        {
            listItemsMenu.Clear();
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.ReadConfig.GetDescription(), ValueItem = EnTypeItemsMenu.ReadConfig, ImageItem = Properties.Resources.ReadData_48 });
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.WriteConfig.GetDescription(), ValueItem = EnTypeItemsMenu.WriteConfig, ImageItem = Properties.Resources.WriteData_48 });
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.LoadConfig.GetDescription(), ValueItem = EnTypeItemsMenu.LoadConfig, ImageItem = Properties.Resources.Read_File_48 });
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.SaveConfig.GetDescription(), ValueItem = EnTypeItemsMenu.SaveConfig, ImageItem = Properties.Resources.Write_file_48 });
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.SetDateTime.GetDescription(), ValueItem = EnTypeItemsMenu.SetDateTime, ImageItem = Properties.Resources.SetTime_48 });
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.Journal.GetDescription(), ValueItem = EnTypeItemsMenu.Journal, ImageItem = Properties.Resources.Event_48 });
            listItemsMenu.Add(new ItemForMenu() { NameItem = EnTypeItemsMenu.State.GetDescription(), ValueItem = EnTypeItemsMenu.State, ImageItem = Properties.Resources.State_48 });
            return listItemsMenu;
        }

        private void StartProgramm()
        {
            CreateControls();
        }

        /// <summary>
        /// The centre container stays hidden while controls are built and subscribed, and shows
        /// again only when all handlers are attached.
        /// </summary>
        private void CreateControls()
        {
            panelContainerCenter.Visible = false;
            FillControlAlgoritm();
            SubscribeEvent();
            ResizePanelContent();
            contentBlockDevice.SetVisiblePanelButton(true);
            contentBlockKey.SetVisiblePanelButton(true);
            contentBlockZone.ActivateControl();

            // The state selection dialog is created once here and kept, so its two events stay
            // subscribed for the life of the form.
            FSState = new DialogForm.FSelectState();
            FSState.StateStartSistem += FSState_StateStartSistem;
            FSState.StateFindFault += FSState_StateFindFault;

            UsTakticaPanel1.ClickBlock += UsTakticaPanel1_ClickBlock;
            UsPanelZone1.ClickFon += PanelZone1_ClickFon;
            UsPanelZone1.ClickItem += PanelZone1_ClickItem;
            usDeviceList1.ClickFon += UsDeviceList1_ClickFon;
            usDeviceList1.ClickItem += UsDeviceList1_ClickItem;
            // The device and key lists are drawn straight from the model's collections, so the
            // model must already exist.
            usDeviceList1.DrawForm(LibraryVMV.Classes.StaticData.Pribor.Devices);
            usKeyList1.ClickFon += UsKeyList1_ClickFon;
            usKeyList1.ClickItem += UsKeyList1_ClickItem;
            usKeyList1.DrawForm(LibraryVMV.Classes.StaticData.Pribor.Keys);
            usReleList1.ClickItem += UsReleList1_ClickItem;
            usReleList1.ClickItemDop += UsReleList1_ClickItemDop;
            usReleList1.ClickBlock += UsReleList1_ClickBlock;
            usReleList1.ClickListFon += UsReleList1_ClickListFon;
            usReleList1.BlockedPanelZone += UsReleList1_BlockedPanelZone;
            panelContainerCenter.Visible = true;
        }

        /// <summary>
        /// Adds each enAlgoritmFire value, wrapped in NV with its description as display text, and
        /// selects the entry that matches the model's current value.
        /// </summary>
        private void FillControlAlgoritm()
        {
            cbAlgoritmFire.Items.Clear();
            foreach (PriborObj.enAlgoritmFire item in Enum.GetValues(typeof(PriborObj.enAlgoritmFire)).OfType<PriborObj.enAlgoritmFire>().ToList())
            {
                int number = cbAlgoritmFire.Items.Add(new NV<PriborObj.enAlgoritmFire>(item.GetDescription(), item, 0)); ;
                if(item == LibraryVMV.Classes.StaticData.Pribor.AlgoritmFire)
                {
                    cbAlgoritmFire.SelectedIndex = number;
                }
            }
        }

        private void cbAlgoritmFire_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast to NV is valid because FillControlAlgoritm adds only NV items; the selected
            // enum value goes straight back into the shared model.
            LibraryVMV.Classes.StaticData.Pribor.AlgoritmFire = ((NV<PriborObj.enAlgoritmFire>)cbAlgoritmFire.Items[cbAlgoritmFire.SelectedIndex]).Value;
        }

        private void btRead_Click(object sender, EventArgs e)
        {
            lastClickButton = EnTypeItemsMenu.ReadConfig;
            ReadData();
        }

        private void btWrite_Click(object sender, EventArgs e)
        {
            lastClickButton = EnTypeItemsMenu.WriteConfig;
            WriteData();
        }

        /// <summary>
        /// Reads the chosen file into memory, parses it into the model, marks the source as File
        /// and refreshes the views; any exception in these steps is logged and reported as a
        /// failure to open.
        /// </summary>
        private void btReadFromFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileStream fs = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
                    byte[] mas = new byte[fs.Length];
                    // A single Read call is asked for the whole length, with the file length cast
                    // to int.
                    fs.Read(mas, 0, (int)fs.Length);
                    fs.Close();
                    StaticData.Pribor.LoadDataForFile(mas);
                    StaticData.Pribor.sourceConfig = enSourceConfig.File;
                    UpdateInterficeSettings(false);

                    // Every device the file loaded, except deleted ones, gets isChange set.
                    foreach (Device item in StaticData.Pribor.Devices)
                    {
                        if (!item.IsDelete())
                            item.isChange = true;
                    }

                    MessageBox.Show(this, "Конфигурация успешно загружена.", LibraryVMV.Classes.StaticData.NameProgramm);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Ошибка. Не удалось открыть файл.", LibraryVMV.Classes.StaticData.NameProgramm);
                WriteLog.ConsoleWriteLine(ex.ToString(), true);
            }
        }

        private void btWriteFromFile_Click(object sender, EventArgs e)
        {
            // Suggests a name from the zone count and the panel identifier; BitConverter gives
            // hyphenated hex, so 4 zones and identifier {0x01, 0xA2} give "AP-4_01-A2.saap".
            saveFileDialog1.FileName = "AP-" + LibraryVMV.Classes.StaticData.CountZone.ToString() + "_"
                + BitConverter.ToString(StaticData.Pribor.Identificator) + ".saap";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                byte[] resDataForPribor = LibraryVMV.Classes.StaticData.Pribor.GetBytesForFile();
                // writeFileDataDir reports success as a bool, and that result chooses the success
                // or error message.
                if (writeFileDataDir(saveFileDialog1.FileName, resDataForPribor))
                    MessageBox.Show("Запись конфигурации в файл успешно завершена. \nРасположение файла '" + saveFileDialog1.FileName, LibraryVMV.Classes.StaticData.NameProgramm);
                else
                    MessageBox.Show("Во время запись конфигурации в файл произошла ошибка. Запись отменена.", LibraryVMV.Classes.StaticData.NameProgramm);
            }
        }

        private void btSetTime_Click(object sender, EventArgs e)
        {
            SetTimePribor();
        }

#region ClickPanelButton

        /// <summary>
        /// Each menu entry calls the click handler of the matching button, with that button as
        /// sender, so menu and buttons share one code path; ClickButtonMenu runs first.
        /// </summary>
        private void usMenu1_ClickItem(ItemForMenu item)
        {
            usMenu1.ClickButtonMenu();
            switch (item.ValueItem)
            {
                case EnTypeItemsMenu.ReadConfig:
                    btRead_Click(btRead, new EventArgs());
                    break;
                case EnTypeItemsMenu.WriteConfig:
                    btWrite_Click(btWrite, new EventArgs());
                    break;
                case EnTypeItemsMenu.LoadConfig:
                    btReadFromFile_Click(btReadFromFile, new EventArgs());
                    break;
                case EnTypeItemsMenu.SaveConfig:
                    btWriteFromFile_Click(btWriteFromFile, new EventArgs());
                    break;
                case EnTypeItemsMenu.SetDateTime:
                    btSetTime_Click(btSetTime, new EventArgs());
                    break;
                case EnTypeItemsMenu.Journal:
                    btJournal_Click(btJournal, new EventArgs());
                    break;
                case EnTypeItemsMenu.State:
                    btState_Click(btState, new EventArgs());
                    break;
                case EnTypeItemsMenu.WriteSoft:
                    btWriteSoft_Click(btWriteSoft, new EventArgs());
                    break;
                default:
                    break;
            }
        }

        private void usMenu1_Leave(object sender, EventArgs e)
        {
            usMenu1.HideMenuPanel();
        }

#endregion

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The firmware dialog stays in ws because ThteadUsb checks ws.Visible to send IdentGet
        /// polls and to allow 15 s of silence while it is open.
        /// </summary>
        private void btWriteSoft_Click(object sender, EventArgs e)
        {
            ws = new PelreNor.DialogForm.WriteSoft();
            ws.ShowDialog();
        }

        private void btRS485_Click(object sender, EventArgs e)
        {
            FormIntegrated.SettRS485 sett = new FormIntegrated.SettRS485();
            sett.ShowDialog();
        }

        private void llAbout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogForm.About form = new DialogForm.About();
            form.ShowDialog();
        }

        /// <summary>
        /// Factory reset: after confirmation, the model is reset to defaults and GetBytes is
        /// called, then the views are refreshed so they show the defaults, and only then WriteData
        /// sends the configuration to the panel.
        /// </summary>
        private void btResetConfig_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы действительно хотите привести прибор и подключенные к нему адресные устройства к заводским установкам? Дождитесь завершения операции.", LibraryVMV.Classes.StaticData.NameProgramm, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                StaticData.Pribor.SetDefault();
                StaticData.Pribor.GetBytes(null, false);
                UpdateInterficeSettings(true);
                WriteData();
            }
        }

        /// <summary>
        /// The splash follows the progress bar exactly; its caption is for reading or writing when
        /// the last button was Read or Write, and for a generic exchange otherwise.
        /// </summary>
        private void progressBar1_VisibleChanged(object sender, EventArgs e)
        {
            string text = "Обмен данными";
            if (lastClickButton == EnTypeItemsMenu.ReadConfig)
                text = "Чтение конфигурации";
            if (lastClickButton == EnTypeItemsMenu.WriteConfig)
                text = "Запись конфигурации";

            VisibleSplash(progressBar1.Visible, text);
        }

        private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            UsPanelZone1.ResizePanel();
        }

        /// <summary>
        /// Round robin over listVidPid: with two pairs, none selected returns [0]; [0] selected
        /// clears it and returns [1]; [1] selected wraps back to [0].
        /// </summary>
        ItemVidPid FindCurrentPribor()
        {
            for (int i = 0; i < listVidPid.Count; i++)
            {
                if (listVidPid[i].Select == true)
                {
                    listVidPid[i].Select = false;
                    if (listVidPid.Count - 1 == i)
                    {
                        listVidPid[0].Select = true;
                        return listVidPid[0];
                    }
                    listVidPid[i + 1].Select = true;
                    return listVidPid[i + 1];
                }
            }
            // Reached only when no pair was selected; an empty list returns null, which
            // ConnectionPribor ignores.
            if (listVidPid == null || listVidPid.Count == 0) return null;

            listVidPid[0].Select = true;
            return listVidPid[0];
        }

        void ConnectionPribor(ItemVidPid item)
        {
            if (item == null)
                return;

            StaticData.usbObject.ConnectionUsbObject(item.Vid, item.Pid);
        }

        /// <summary>
        /// Worker loop, one pass every 2 ms: while disconnected it tries one vendor/product pair
        /// per pass, and while connected it enforces the silence timeout and keeps packets flowing.
        /// </summary>
        void ThteadUsb()
        {
            while (true)
            {
                Thread.Sleep(2);
                if (LibraryVMV.Classes.StaticData.usbObject.Usb == null)
                {                    
                    ConnectionPribor(FindCurrentPribor());
                    // Before each attempt, pending packets are dropped and the resend interval
                    // goes back to 1000, so a new link starts with an empty queue.
                    LibraryVMV.Classes.StaticData.usbObject.DeletePacket();
                    LibraryVMV.Classes.StaticData.usbObject.SetSleepResend(1000);
                    // In programming mode the panel is only asked for its identity; otherwise the
                    // switch into programming mode is requested first; 300 ms then pass before the
                    // next attempt.
                    if (StaticData.ModeProgramming)
                        LibraryVMV.Classes.StaticData.usbObject.AddPacket(EnTypePacket.IdentGet, null, false);
                    else
                        ChangeModeProgramming();
                    Thread.Sleep(300);
                }
                else
                {
                    // Example: a write-action packet makes DataSend set the resend interval to
                    // 10000, so up to 15 s without replies is allowed; the firmware dialog and the
                    // launch state form allow the same.
                    if ((ws != null && ws.Visible == true) || (StaticData.usbObject.GetSleepResend() == 15000 || StaticData.usbObject.GetSleepResend() == 10000) || (stateFormPusk != null && stateFormPusk.Visible == true))
                        setIntervalDisconnect = 15000;
                    else
                        setIntervalDisconnect = 5000;
                    // When the last reply is older than the timeout, the disconnection handler is
                    // called by hand, so the disconnection events run and the link is set up
                    // again.
                    if (LibraryVMV.Classes.StaticData.usbObject.RecievedTime.TimeIntreval() > setIntervalDisconnect && LibraryVMV.Classes.StaticData.usbObject.Usb != null)
                    {
                        LibraryVMV.Classes.StaticData.usbObject.Device_OnDisConnected(LibraryVMV.Classes.StaticData.usbObject.Usb, new EventArgs());
                    }
                    // Polling packets are created only when the queue is empty, in this order of
                    // priority: state form, launch state form, firmware dialog, an open editor,
                    // then idle; otherwise the next queued packet is sent.
                    if (LibraryVMV.Classes.StaticData.usbObject.CountPacketToList() == 0)
                    {
                        if (stateForm != null && stateForm.Visible == true)
                        {
                            // While the state form reports it is not running, the receive time is
                            // refreshed on every pass, so the lack of replies does not trip the
                            // timeout.
                            if (stateForm.IsStartStop() == false)
                            {
                                StaticData.usbObject.RecievedTime = DateTime.Now;
                            }
                            stateForm.StartListLoad();
                        }
                        else if (stateFormPusk != null && stateFormPusk.Visible == true)
                        {
                            if (stateFormPusk.IsStartStop() == false)
                            {
                                StaticData.usbObject.RecievedTime = DateTime.Now;
                            }
                            stateFormPusk.StartListLoad();
                        }
                        else if (ws != null && ws.Visible == true)
                        {
                            Thread.Sleep(500); // для того что бы TEST_READY дошел до карточки при записи
                            LibraryVMV.Classes.StaticData.usbObject.AddPacket(EnTypePacket.IdentGet, null, false);
                        }
                        else if (contentBlockDevice.IsEditControl() || contentBlockKey.IsEditControl() || contentBlockRele.IsEditControl())
                        {
                            // While a device, key or relay editor is active, the queue is cleared
                            // and CodeGet is requested again on each empty-queue pass.
                            LibraryVMV.Classes.StaticData.usbObject.ClearQueue();
                            LibraryVMV.Classes.StaticData.usbObject.AddPacket(EnTypePacket.CodeGet, null, false);
                        }
                        else
                        {
                            // At idle, a 2 s wait comes before the poll, and the identity,
                            // parameter and AKP packets are queued only when IsTestPacketSend is
                            // set.
                            Thread.Sleep(2000);
                            if (StaticData.usbObject.IsTestPacketSend)
                            {
                                StaticData.usbObject.AddPacket(EnTypePacket.IdentGet, null, false);
                                StaticData.usbObject.AddPacket(EnTypePacket.ParamGet, new byte[] { 1, 0 }, false);
                                StaticData.usbObject.AddPacket(EnTypePacket.AKP, EnTypePacketCommand.CMD_AKP_FUNC, new byte[] { 10 }, false);
                            }

                        }


                    }
                    else
                        LibraryVMV.Classes.StaticData.usbObject.SendPacket();
                }
            }
        }

        /// <summary>
        /// Runs on the USB side: resets the resend interval, clears the write flag, logs a banner
        /// and waits 200 ms; ConnectionEvent goes to the UI thread, and IdentGet is queued at once
        /// without waiting for it.
        /// </summary>
        private void UsbObject_Connection()
        {
            LibraryVMV.Classes.StaticData.usbObject.SetSleepResend(1000);
            isWriteButton = false;
            LibraryVMV.Classes.WriteLog.WriteText("********************************************************");
            LibraryVMV.Classes.WriteLog.WriteText("***********************Connection***********************");
            LibraryVMV.Classes.WriteLog.WriteText("********************************************************");
            Thread.Sleep(200);

            this.BeginInvoke(new Action(() => { ConnectionEvent(); }));
            StaticData.usbObject.AddPacket(EnTypePacket.IdentGet, null, false);
        }

        /// <summary>
        /// When a write was in progress, the user is told it failed; the queue is then cleared, so
        /// old packets are not sent after reconnection, and the message and the UI update go to
        /// the UI thread.
        /// </summary>
        private void UsbObject_DisConnection()
        {

            if (isWriteButton)
            {
                isWriteButton = false;
                this.BeginInvoke(new Action(() => MessageBox.Show(this, "Конфигурация не была загружена. Попробуйте еще.", LibraryVMV.Classes.StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error)));
            }

            LibraryVMV.Classes.StaticData.usbObject.ClearQueue();
            LibraryVMV.Classes.StaticData.usbObject.SetSleepResend(1000);
            isWriteButton = false;
            LibraryVMV.Classes.WriteLog.WriteText("********************************************************");
            LibraryVMV.Classes.WriteLog.WriteText("***********************DisConnection********************");
            LibraryVMV.Classes.WriteLog.WriteText("********************************************************");

            this.BeginInvoke(new Action(() => { DisConnectionEvent(); }));
        }

        /// <summary>
        /// On an empty queue this queues IdentGet instead of sending, so the next call has a
        /// packet; otherwise it sends the next queued one.
        /// </summary>
        void SendPacket()
        {
            if (LibraryVMV.Classes.StaticData.usbObject.CountPacketToList() == 0)
            {
                LibraryVMV.Classes.StaticData.usbObject.AddPacket(EnTypePacket.IdentGet, null, false);
                return;
            }
            LibraryVMV.Classes.StaticData.usbObject.SendPacket();
        }

        /// <summary>
        /// Byte 2 of the raw data is logged as the command; the parsed packet then goes, by
        /// command, to MakeAction, and parameter responses first fill the model's buffer.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        private void UsbObject_DataRecieved(byte[] data)
        {
            Thread.Sleep(10);
            try
            {
                // -------- для связи ----------------------------
                LibraryVMV.Classes.WriteLog.ConsoleWriteLine("Recived Packet: true; CMD: " + (EnTypePacket)data[2] + ";   " + LibraryVMV.Classes.ArrayOperation.ConvertArrayToString(data, "-"), true);
                UsbPacket usPack = new UsbPacket(data);

                switch (usPack.Cmd)
                {
                    case EnTypePacket.Error:
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.Ok:
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.IdentResp:
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.LogResp:
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.ParamResp:
                        // Skips the first two data bytes and copies Length − 2 bytes to offset
                        // Address × SizeBlockDataNoAddress: address 3 with Length 10 writes 8
                        // bytes at offset 3 × SizeBlockDataNoAddress.
                        Array.Copy(usPack.Data, 2, StaticData.Pribor.DataPriborSett, usPack.Address * LibraryVMV.Classes.StaticData.usbObject.SizeBlockDataNoAddress, usPack.Length - 2);
                        // Relay flags are refreshed only when this response answers a ParamGet;
                        // progress is updated for every parameter response.
                        if (LibraryVMV.Classes.StaticData.usbObject.LastSendPacket.Cmd == EnTypePacket.ParamGet)
                            this.BeginInvoke(new Action(() => { InvokeUpdateReleFlag(usPack); }));
                        this.BeginInvoke(new Action(() => { PercentChange(); }));
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.CodeSet:
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.AKP:
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.FlashResp:
                        // количество блоков для стирания
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.FlashErase:
                        // после стирания
                        MakeAction(usPack);
                        break;
                    case EnTypePacket.FlashEraseResp:
                        // стирания блока
                        MakeAction(usPack);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine("ERROR UsbObject_DataRecieved : " + ex.Message, true);
            }
        }

        /// <summary>
        /// Adjusts the resend interval from the outgoing command byte, and ThteadUsb reads that
        /// interval to pick its disconnect timeout.
        /// </summary>
        private void UsbObject_DataSend(byte[] data)
        {
            WriteLog.ConsoleWriteLine("UsbObject_DataSend()", true);
            if (data[2] == (byte)EnTypePacket.AKP && data[3] == (byte)EnTypePacketCommand.CMD_AKP_APPLY)//Выполнить действие - запись
            {
                LibraryVMV.Classes.StaticData.usbObject.SetSleepResend(10000);
            }
            // This command sets the interval back to 1000 and returns early, so
            // flagCountPercentTemp is left unchanged for it.
            if (data[2] == (byte)EnTypePacket.FlashWrite)
            {
                LibraryVMV.Classes.StaticData.usbObject.SetSleepResend(1000);
                return;
            }

            flagCountPercentTemp = false; //нужно для того, что бы если в общем количестве пакетов на отправку столько же, сколько сейчас оставлось выполнить
                                       //обновляется проценты
        }

        /// <summary>
        /// Runs on the UI thread and returns early if the form has no handle or is disposed; most
        /// commands are enabled only when StaticData.isReadConfig is false, while load, journal,
        /// firmware and reset stay disabled.
        /// </summary>
        void ConnectionEvent()
        {
            if (!this.IsHandleCreated || base.IsDisposed)
                return;
            SetBlockInterfice(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageReadData(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageWriteData(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageSaveData(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageLoadData(false);
            SetImageSetTime(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageJournal(false);
            SetImageState(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageWriteSoft(false);
            SetImageRS485(!LibraryVMV.Classes.StaticData.isReadConfig);
            SetImageResetConfig(false);
            // The queued calls run after this method returns, in the order DrawConnection,
            // ChangeModeProgramming, then ReadData when isReadConfig is false.
            this.BeginInvoke(new Action(() => { DrawConnection(); }));
            this.BeginInvoke(new Action(() => { ChangeModeProgramming(); }));
            Thread.Sleep(500);
            //Если координатор в режиме чтении не читать автоматом
            if (!LibraryVMV.Classes.StaticData.isReadConfig)
                this.BeginInvoke(new Action(() => { ReadData(); }));
        }

        /// <summary>
        /// Same handle guard; each of the four content blocks leaves zone assignment, editing and
        /// the active state, the panel buttons are blocked, and the save image follows isReadConfig
        /// before the indicator is redrawn.
        /// </summary>
        void DisConnectionEvent()
        {
            if (!this.IsHandleCreated || base.IsDisposed)
                return;

            contentBlockDevice.DeActivatePanelSetZone();
            contentBlockDevice.DeEditControl();
            contentBlockDevice.DeActivateControl();
            contentBlockKey.DeActivatePanelSetZone();
            contentBlockKey.DeEditControl();
            contentBlockKey.DeActivateControl();
            contentBlockRele.DeActivatePanelSetZone();
            contentBlockRele.DeEditControl();
            contentBlockRele.DeActivateControl();
            contentBlockTaktic.DeActivatePanelSetZone();
            contentBlockTaktic.DeEditControl();
            contentBlockTaktic.DeActivateControl();

            BlockPanelButtonInterfice(true);
            SetImageSaveData(!LibraryVMV.Classes.StaticData.isReadConfig);


            this.BeginInvoke(new Action(() => { DrawConnection(); }));
        }
    }
}
