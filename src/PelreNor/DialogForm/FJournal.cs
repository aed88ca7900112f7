/*
 * Loads the panel's event log over USB and lets the user filter and export it. Form load or a
 * count button calls GetCountEvents, which clears the shared event list and filter masks and asks
 * the device for record 0. InvokePacket receives each reply: it probes record 2000, and then
 * CreateQueueLastEvent queues one request per record number, highest first, ending at
 * lastNumberEvent. Each arriving record is appended to listItems and ORs its zone and device bits
 * into MaskFilterZone and MaskFilterDevice. When the record numbered lastNumberEvent arrives,
 * DrawListItems rebuilds the zone and device check lists from those masks and hands the list to
 * journalBlock1. Later filter changes go through CreateFilter and UpdateForm, and saving writes
 * only the items journalBlock1 reports as visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PelreNor.UserControls.Journal;
using LibraryVMV.Classes;
using Microsoft.Win32;
using Sytatia;
using Device = Sytatia.Device;

namespace PelreNor.DialogForm
{
    public partial class FJournal : Form
    {
        public delegate void delegateClose();

        private delegate void delegateFindBorder(JournalItem ji);

        
        /// <summary>
        /// Record number whose arrival ends the current load. It is first set from the record-0
        /// reply, then to the start of the last interval CreateQueueLastEvent queued, which is also
        /// the last request sent.
        /// </summary>
        private int lastNumberEvent;
        /// <summary>
        /// Nonzero once the device has answered the request for record 2000. CreateQueueLastEvent
        /// then fills a short batch from the top of the 1..2000 range, and DrawListItems uses it to
        /// decide whether more can be loaded.
        /// </summary>
        private int lastNumberEvent2000;
        /// <summary>
        /// Number of events the last button asked for; btMoreDownload reuses it as the size of each
        /// further batch.
        /// </summary>
        private int CountEventBtClick;
        private bool isGetTimeClickButton;
        private bool isGetTime;
        /// <summary>
        /// True only between sending the record-2000 request and handling its reply or rejection in
        /// InvokePacket.
        /// </summary>
        private bool isSend2000;

        private List<JournalItem> listItems = new List<JournalItem>();
        private Timer timerGetTime = new Timer();
        /// <summary>
        /// Cleared while controls are rebuilt or checked in bulk, so the ItemChecked and
        /// ValueChanged handlers do not refilter on every single change.
        /// </summary>
        private bool isUpdateFilter = true;
        public event delegateClose CloseForm;
        delegateFindBorder functionFindBorder;

        private bool DrawListItemsField;
        DateTime timeGet;
        System.DateTime timeLoad;

        /// <summary>
        /// Records received in the current load; this is the numerator of the progress percentage.
        /// </summary>
        private int countGetEvent;
        public FJournal()
        {
            // FillLegend runs here, so StaticData.Pribor must already hold the zones, devices and
            // keys when the form is created.
            InitializeComponent();
            this.panelLegend.Visible = false;
            FillLegend();
        }

        private void FJournal_Load(object sender, EventArgs e)
        {
            // Stops test packets while this form uses the USB queue; FJournal_FormClosing turns
            // them back on.
            StaticData.usbObject.IsTestPacketSend = false;
            // Runs before any records exist, so only empty zone and device lists are built; the
            // 50-event load below fills them.
            CreateContrls();
            // Every 5 seconds the timer calls QueryTime unless isGetTime is set.
            timerGetTime.Interval = 5000;
            timerGetTime.Tick += TimerGetTime_Tick;
            QueryTime();
            GetCountEvents(50);
            timerGetTime.Start();
        }

        /// <summary>
        /// One bit per zone, with zone index i at bit i%8 of byte i/8. The 8 bytes give 64 bits, of
        /// which CreateContrls reads the first 50. AddMaskToFilterMask sets bits as records arrive,
        /// and GetCountEvents clears them.
        /// </summary>
        private byte[] MaskFilterZone = new byte[1 + 7];
        /// <summary>
        /// One bit per address device in the same layout; the 32 bytes give 256 bits, read up to
        /// StaticData.CountDevice.
        /// </summary>
        private byte[] MaskFilterDevice = new byte[1 + 31];
        /// <summary>
        /// Builds the three legend lists from the device configuration. Descriptions can contain
        /// null characters, so each is turned into spaces and trimmed before display.
        /// </summary>
        private void FillLegend()
        {
            this.lbZoneLegend.Items.Clear();
            foreach (Zone zone in StaticData.Pribor.Zones)
            {
                string nameZone = (zone.Description.Replace('\0', ' ').Trim());
                Zone.EnTypeZone type = Zone.ZoneStaticClass.GetTypeZone(StaticData.Pribor.Devices, (UInt16)(zone.Number));
                this.lbZoneLegend.Items.Add("Зона №" + zone.Number.ToString() + " [" + Extended.GetDescription(type) + "] '" + nameZone + "'");
            }
            this.lbDeviceLegend.Items.Clear();
            foreach (Device device in StaticData.Pribor.Devices)
            {
                string nameDevice = (device.Description.Replace('\0', ' ').Trim());
                this.lbDeviceLegend.Items.Add("Устройство №" + device.NumberDevice.ToString() + " '" + device.Description.Replace('\0', ' ').Trim() + "'");
            }
            this.lbKeyLegend.Items.Clear();
            foreach (Key key in StaticData.Pribor.Keys)
            {
                string nameKey = (key.Description.Replace('\0', ' ').Trim());
                this.lbKeyLegend.Items.Add("Ключ №" + key.Number.ToString() + " '" + key.Description.Replace('\0', ' ').Trim() + "'");
            }
        }

        private void FJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restores test packets and drops requests still queued, so a load in progress does
            // not keep running after the form closes.
            StaticData.usbObject.IsTestPacketSend = true;
            timerGetTime.Stop();
            StaticData.usbObject.ClearQueue();
        }

        private void TimerGetTime_Tick(object sender, EventArgs e)
        {
            if (isGetTime == false)
                QueryTime();
        }

        /// <summary>
        /// Запрос времени прибора (блок времени, как при опросе в простое); отправляется сразу,
        /// так как поток USB в простое спит по 2 с, а связь рвется после 5 с молчания
        /// </summary>
        private void QueryTime()
        {
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.ParamGet, new byte[] { 1, 0 });
            StaticData.usbObject.SendPacket();
        }
        /// <summary>
        /// Создаем список зон на основе полученных событий
        /// </summary>
        private void CreateContrls()
        {
            try
            {
                isUpdateFilter = false;
                // listItems is in request order, from the highest record number down. Its last
                // item therefore sets the start picker and its first item sets the end picker;
                // with one record, both pickers get the same time.
                if (listItems.Count > 1)
                {
                    this.dtpLeft.MinDate = listItems[listItems.Count - 1].Time;
                    this.dtpLeft.Value = listItems[listItems.Count - 1].Time;
                    this.dtpRight.MaxDate = listItems[0].Time;
                    this.dtpRight.Value = listItems[0].Time;
                }
                else
                    if (listItems.Count == 1)
                {
                    this.dtpLeft.MinDate = listItems[0].Time;
                    this.dtpLeft.Value = listItems[0].Time;
                    this.dtpRight.MaxDate = listItems[0].Time;
                    this.dtpRight.Value = listItems[0].Time;
                }

                this.lvZone.Items.Clear();
                // Only zones seen in a loaded record get a check box. Bit i stands for zone i+1,
                // and the item's Tag keeps the zero-based index that CreateFilter writes back.
                // Zone 50 (i = 49) is labelled as the alert zone instead of by number.
                for (int i = 0; i < 50; i++)
                    if (BitOperation.GetValueFromByte(MaskFilterZone[i / 8], (i % 8), 1) == 1)
                    {
                        string str1 = ((i + 1) == 50) ? "Зона оповещения" : "№" + Convert.ToString(i + 1);
                        ListViewItem lvi = new MyItem();
                        lvi.Text = str1;
                        lvi.Tag = i;
                        lvi.Checked = true;
                        this.lvZone.Items.Add(lvi);
                    }

                this.lvDevices.Items.Clear();
                // Same for address devices, up to StaticData.CountDevice. Every rebuilt item
                // starts checked, so a reload resets any earlier unchecking.
                for (int i = 0; i < StaticData.CountDevice; i++)
                    if (BitOperation.GetValueFromByte(MaskFilterDevice[i / 8], (i % 8), 1) == 1)
                    {
                        ListViewItem lvi1 = new MyItem();
                        lvi1.Text = "№" + Convert.ToString((i + 1));
                        lvi1.Tag = i;
                        lvi1.Checked = true;
                        this.lvDevices.Items.Add(lvi1);
                    }
            }
            catch (Exception)
            {
                isUpdateFilter = true;
            }
            finally
            {
                // Re-enables filtering on every exit path, including after an exception is
                // swallowed above.
                isUpdateFilter = true;
            }
        }

        private void cbGroup_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void linkLabel_Click(object sender, EventArgs e)
        {
            // Dispatches on the link's Name, so renaming a link in the designer stops it from
            // doing anything here.
            switch (((LinkLabel)sender).Name)
            {
                case "llCollapsedZone":
                    ColExListView(lvZone, false);
                    break;
                case "llExpandedZone":
                    ColExListView(lvZone, true);
                    break;
                case "llCollapsedDevice":
                    ColExListView(lvDevices, false);
                    break;
                case "llExpandedDevice":
                    ColExListView(lvDevices, true);
                    break;
            }
            UpdateForm();
        }

        /// <summary>
        /// Filtering is suspended while items are toggled, so the single UpdateForm in
        /// linkLabel_Click refilters once instead of once per item.
        /// </summary>
        private void ColExListView(ListView lv, bool check)
        {
            isUpdateFilter = false;
            foreach (ListViewItem item in lv.Items)
                item.Checked = check;
            isUpdateFilter = true;
        }

        private void lvZone_ItemChecked(object sender, ItemCheckedEventArgs e) => UpdateForm();
        private void lvDevices_ItemChecked(object sender, ItemCheckedEventArgs e) => UpdateForm();

        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            UpdateForm();
        }

        #region Не используется

        private void btClose_Click(object sender, EventArgs e)
        {
            if (CloseForm != null)
                CloseForm();
        }

        /// <summary>
        /// нажатие на кнопку установки текущего времени
        /// </summary>
        private void btSetTimeToPribor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// нажатие на кнопку узнать текущее время УОО
        /// </summary>
        private void btGetTimeInPribor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// нажатие на кнопку очистки журнала событий
        /// </summary>
        private void btClearJournal_Click(object sender, EventArgs e)
        {
        }
        #endregion

        public void SetTime(DateTime time, bool isError)
        {
            try
            {
                InvokeSetTime(time, isError);
            }
            catch (Exception)
            {
            }
        }
        private void InvokeSetTime(DateTime time, bool isError)
        {
        }
        public void DrawTime(DateTime time, bool isError)
        {
        }

        /// <summary>
        /// Отрисовка формы
        /// </summary>
        private void DrawListItems()
        {
            DrawListItemsField = false;
            // CreateContrls rebuilds the zone and device lists from the masks filled during this
            // load before CreateFilter reads them.
            CreateContrls();
            if (listItems != null)
            {
                JournalItem.TransportFilter tf = CreateFilter();
                journalBlock1.DrawForm(listItems, tf);
            }
            // When record 2000 is present, more can be loaded until 2000 records are held.
            // Otherwise loading stops once the oldest loaded record is number 1.
            if (lastNumberEvent2000 != 0)//Если события новые ставим кнопку больше
            {
                if (listItems.Count >= 2000)
                    btMoreDownload.Enabled = false;
                else
                    btMoreDownload.Enabled = true;
            }
            else
            {
                if (listItems[listItems.Count - 1].Number!=1)
                    btMoreDownload.Enabled = true;
                else
                    btMoreDownload.Enabled = false;
            }
            DrawListItemsField = true;
        }
        /// <summary>
        /// Метод перенумерации событий если записи в УОО имеют не последовательный порядок(не возрастающий)
        /// ищем номер один
        /// </summary>
        private void reNumberEvents()
        {
            int index = listItems.FindIndex(x => x.Number == 1);
            if (index != listItems.Count - 1)
            {
                int value = listItems[index + 1].Number;
                for (int i = index; i >= 0; i--)
                {
                    listItems[i].Number = (++value);
                }
            }
        }
        #region Вспомогательные методы

        /// <summary>
        /// обновление формы(применение методов для построения формы с фильтром)
        /// </summary>
        private void UpdateForm()
        {
            // These guards skip refiltering during bulk changes, before the window handle exists
            // and after disposal.
            if (isUpdateFilter == false)
                return;
            if (IsHandleCreated==false)
                return;
            if (IsDisposed)
                return;
            JournalItem.TransportFilter tf = CreateFilter();
            // Refilters the list journalBlock1 already holds; DrawListItems is the path that
            // passes it a new list.
            journalBlock1.UpdateForm(tf);
        }
        /// <summary>
        /// The label shows the batch size, e.g. "&lt;&lt; Еще 50 &gt;&gt;"; a size of 0 blanks and
        /// disables the button.
        /// </summary>
        private void UpdataTextBtMore()
        {
            if (CountEventBtClick > 0)
            {
                btMoreDownload.Text = "<< Еще " + Convert.ToString(CountEventBtClick) + " >>";
                btMoreDownload.Enabled = true;
            }
            else
            {
                btMoreDownload.Text = "";
                btMoreDownload.Enabled = false;
            }
        }
        /// <summary>
        /// Метод создания и заполнения фильтра
        /// </summary>
        /// <returns></returns>
        private JournalItem.TransportFilter CreateFilter()
        {
            //Записываем выбранные зоны
            byte[] maskZone = new byte[1 + 7];
            // Each item's Tag is its bit index, written as bit ind % 8 of byte ind / 8, since ind
            // - (ind/8)*8 is the same remainder. For example, Tag 11 sets bit 3 of byte 1.
            // Unchecked items write 0, and zones with no item stay 0.
            foreach (ListViewItem lvi in this.lvZone.Items)
            {
                Int32 ind = Convert.ToInt32(lvi.Tag);
                Int32 setValueFromByte = Convert.ToInt32(lvi.Checked);
                maskZone[ind / 8] = BitOperation.SetValueToByte(maskZone[ind / 8], setValueFromByte, ind - (ind / 8) * 8);
            }
            //Записываем выбранные РР
            byte[] maskDevice = new byte[1 + 31];
            // Same encoding for devices, into a 32-byte mask.
            foreach (ListViewItem lvi in this.lvDevices.Items)
            {
                Int32 ind = Convert.ToInt32(lvi.Tag);
                Int32 setValueFromByte = Convert.ToInt32(lvi.Checked);
                maskDevice[ind / 8] = BitOperation.SetValueToByte(maskDevice[ind / 8], setValueFromByte, ind - (ind / 8) * 8);
            }

            return new JournalItem.TransportFilter()
            {
                PostSnat = this.chbPostSnat.Checked,
                Fault = this.chbFault.Checked,
                Alarm = this.chbAlarm.Checked,
                Fire = this.chbFire.Checked,
                Other = this.chbOther.Checked,
                MaskZone = maskZone,
                MaskDevice = maskDevice,
                dateLeft = this.dtpLeft.Value,
                dateRight = this.dtpRight.Value,
            };

        }
        private void btLastEvent_Click(object sender, EventArgs e)
        {
            countGetEvent = 0;
            int count = 0;
            Button bt = (Button)sender;
            // Each button's Tag holds its batch size: 50, 100, 250, 500, 1000, or 2000 for "Все".
            count = Convert.ToInt32(bt.Tag);
            GetCountEvents(count);

        }
        /// <summary>
        /// Starts a fresh load by resetting the masks and the list, then sending a request for
        /// record 0. Its reply reaches InvokePacket and drives the rest of the sequence.
        /// </summary>
        public void GetCountEvents(int count)
        {
            progressBar1.Visible = true;
            ArrayOperation.FillByteArrayValue(MaskFilterZone, (byte)0);
            ArrayOperation.FillByteArrayValue(MaskFilterDevice, (byte)0);
            listItems = new List<JournalItem>();
            CountEventBtClick = Convert.ToInt32(count);
            UpdataTextBtMore();
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.PacketOk();
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.PacketOk();
            // Two zero bytes ask for record 0, whose reply InvokePacket recognises by Number == 0.
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.LogGet, new byte[2]);
            BlockForm();
        }

        private void btMoreDownload_Click(object sender, EventArgs e)
        {
            // Continues below the oldest loaded record. For example, with 50 loaded down to record
            // 71, the next batch of 50 asks for 21..70. Nothing is queued once 2000 records are
            // held.
            if (listItems.Count == 0) return;
            if (listItems.Count < 2000)
                if (listItems != null)
                {
                    countGetEvent = 0;
                    progressBar1.Visible = true;
                    CreateQueueLastEvent(listItems[listItems.Count - 1].Number - 1, true);
                }
        }

        /// <summary>
        /// Stores the number from the record-0 reply, then asks for record 2000 (208 + 7·256, low
        /// byte first). Its reply or rejection decides in InvokePacket whether CreateQueueLastEvent
        /// also requests records near 2000.
        /// </summary>
        public void InvokLastPacket(byte[] data)
        {
            JournalItem item = new JournalItem(data);
            lastNumberEvent = item.Number;
            isSend2000 = true;
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.LogGet, new byte[] { 208, 7 });
        }
        /// <summary>
        /// Handles every reply in turn. Record 0 triggers the record-2000 probe, and the probe's
        /// reply or rejection starts the batch. Any other record is collected, and the batch ends
        /// when the record numbered lastNumberEvent arrives.
        /// </summary>
        public void InvokePacket(byte[] data, bool success)
        {
            try
            {
                if (success == true)
                {
                    JournalItem item = new JournalItem(data);
                    if (item.Number == 0)
                    {
                        InvokLastPacket(data);
                        return;
                    }

                    // A record numbered 2000 counts as the probe reply only while isSend2000 is
                    // set; once the batch is queued, record 2000 is collected like any other.
                    if (item.Number == 2000 && isSend2000)
                    {
                        isSend2000 = false;
                        lastNumberEvent2000 = item.Number;
                        CreateQueueLastEvent(lastNumberEvent);
                        return;
                    }
                    // Masks are merged before the item is stored, so the zone and device lists
                    // that DrawListItems builds include this record.
                    AddMaskToFilterMask(item);
                    countGetEvent++;
                    listItems.Add(item);
                    // Progress is updated through BeginInvoke, which posts the work to the form's
                    // UI thread.
                    this.BeginInvoke(new Action(() => { DrawProgress(); }));
                    if (lastNumberEvent == item.Number) // если загрузились события запрошенные нами через кнопку, тогда только отрисовываем
                    {
                        try
                        {
                            countGetEvent = 0;
                            progressBar1.Visible = false;
                            DrawListItems();
                        }
                        catch (Exception ex)
                        {
                            WriteLog.WriteText(ex.Message);
                        }
                    }
                }
                else if (isSend2000) //Если сообщение отклонено и отправляем 2000
                {
                    lastNumberEvent2000 = 0;
                    CreateQueueLastEvent(lastNumberEvent);
                    return;
                }
            }
            catch { }
        }
        private void AddMaskToFilterMask(JournalItem ji)
        {
            // ji.MaskZone must have at least MaskFilterZone.Length (8) bytes. Bits are OR-ed, so
            // zones only accumulate during a load.
            for (int i = 0; i < MaskFilterZone.Length; i++)
                MaskFilterZone[i] |= ji.MaskZone[i];
            // Only records whose source is an address device (RR) mark a device. Device numbers
            // start at 1, so device 10 sets index 9, which is bit 1 of byte 1.
            if (ji.SourceCodeType == SectionField.enTypeEllement.RR)
            {
                int ind = ji.SourceCodeValue - 1;
                MaskFilterDevice[ind / 8] = BitOperation.SetValueToByte(MaskFilterDevice[ind / 8], 1, ind - (ind / 8) * 8);
            }

        }
        /// <summary>
        /// Queues requests for CountEventBtClick records ending at lastEvent, highest number first,
        /// in one of three cases. With enough records below: lastEvent 120 and count 50 give
        /// 71..120. Too few and no record 2000: lastEvent 30 gives 1..30. Too few with record 2000:
        /// lastEvent 30 and count 50 give 1..30 then 1981..2000, 50 in all.
        /// </summary>
        private void CreateQueueLastEvent(int lastEvent, bool isMore = false)
        {
            try
            {
                int all = CountEventBtClick;
                // Sending is paused while the queue is filled. The finally block resumes it even
                // after an exception.
                StaticData.usbObject.SendStop();
                int start = 1, finish = 1;
                if (lastEvent - CountEventBtClick >= 0)
                {
                    start = lastEvent - CountEventBtClick + 1;
                    finish = lastEvent;
                    all = finish - start;
                    ForGeneratedPacketInterval(start, finish);
                }
                else if (lastNumberEvent2000 == 0)
                {
                    StaticData.CountCMDforPercent = lastEvent;
                    start = 1;
                    finish = lastEvent;
                    all = finish - start;
                    ForGeneratedPacketInterval(start, finish);
                }
                else
                {
                    start = 1;
                    finish = lastEvent;
                    all = finish - start;
                    ForGeneratedPacketInterval(start, finish);

                    // Takes the remaining count - lastEvent records from the top of the range;
                    // 2000 - (count - lastEvent - 1) is the first of them.
                    start = 2000 - (CountEventBtClick - lastEvent - 1);
                    finish = 2000;
                    all += finish - start;
                    ForGeneratedPacketInterval(start, finish);
                }
                // all sums finish - start for each interval, one less than the number of records
                // in each, and DrawProgress divides by it.
                StaticData.CountCMDforPercent = all;
                // start is the lowest number of the last interval queued, which is the last
                // request sent, so its arrival ends the batch in InvokePacket.
                lastNumberEvent = start;
                StaticData.usbObject.SendStart();
            }
            catch (Exception ex)
            {
                StaticData.usbObject.SendStart();
                StaticData.CountCMDforPercent = 0;
                WriteLog.ConsoleWriteLine(ex.Message, true);
            }
            finally
            {
                StaticData.usbObject.SendStart();
            }
        }


        /// <summary>
        /// Adds one request per record, from finish down to start. Only the two low bytes from
        /// BitConverter.GetBytes are sent, low byte first on little-endian Windows, which covers
        /// record numbers up to 2000.
        /// </summary>
        private void ForGeneratedPacketInterval(int start, int finish)
        {
            StaticData.usbObject.SendStop();

            for (int i = finish; i >= start; i--)
            {
                WriteLog.WriteText(i.ToString() + ": добавлен в очередь");
                byte[] data = BitConverter.GetBytes(i);
                StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.LogGet, new byte[] { data[0], data[1] });
            }
        }
        /// <summary>
        /// Lets callers check whether a record number is already loaded, by a linear search over
        /// listItems.
        /// </summary>
        public bool IsEventNumberToList (int number) =>
            listItems.Exists(x => x.Number == number);
        
        /// <summary>
        /// Метод отправки запроса записи с заданным номером из УОО
        /// </summary>
        /// <param name="number">Номер записи</param>
        private void SetPacketNumberRow(int number)
        {
            StaticData.usbObject.ClearQueue();
            byte[] data = BitConverter.GetBytes(number);
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.LogGet, new byte[] { data[0], data[1] });
        }
        #endregion

        private int CompareDT(DateTime d1, DateTime d2)
        {
            return d1.Year == d2.Year && d1.Month == d2.Month &&
                d1.Date == d2.Date && d1.Hour == d2.Hour && d1.Minute == d2.Minute ? 0 : d1.CompareTo(d2);
        }

        private void chbTypeEvent_CheckedChanged(object sender, EventArgs e) => UpdateForm();
        public void BlockForm()
        {
        }
        /// <summary>
        /// SelectTypeFile supplies the folder, file name and format; any format other than CSV or
        /// TXT writes nothing.
        /// </summary>
        private void btSaveToFile_Click(object sender, EventArgs e)
        {
            SelectTypeFile selectTypeFile = new SelectTypeFile();
            if (selectTypeFile.ShowDialog() == DialogResult.OK)
            {
                switch (selectTypeFile.TypeFile)
                {
                    case EnTypeFile.CSV:
                        SaveCSV(selectTypeFile.Path, selectTypeFile.NameFile);
                        break;
                    case EnTypeFile.TXT:
                        SaveTxt(selectTypeFile.Path, selectTypeFile.NameFile);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Exports only the records journalBlock1 currently shows, as Time and Event columns, to
        /// path\name.csv. Any failure is logged and reported in a message box, not rethrown.
        /// </summary>
        private void SaveCSV(string path, string name)
        {
            try
            {
                DataTable dtRow = new DataTable("Journal");

                DataColumn dc;
                dc = new DataColumn("Time", typeof(string));
                // Add the Column to the DataColumnCollection.
                dtRow.Columns.Add(dc);
                dc = new DataColumn("Event", typeof(string));
                // Add the Column to the DataColumnCollection.
                dtRow.Columns.Add(dc);
                List<JournalItem> listVisible = journalBlock1.GetListVisibleItems();
                for (int i = 0; i < listVisible.Count; i++)
                {
                    DataRow drNew = dtRow.NewRow();
                    drNew["Time"] = listVisible[i].GetDisplayTime();
                    drNew["Event"] = listVisible[i].GetDisplayEvent();
                    dtRow.Rows.Add(drNew); // Add the row to the DataTable
                }
                ExcelWork.ExportToCSV(path + "\\" + name + ".csv", dtRow);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }
        /// <summary>
        /// Writes the same visible records to path\name.txt, one tab-separated time and event per
        /// line, with the same error handling as SaveCSV.
        /// </summary>
        private void SaveTxt(string path, string name)
        {
            try
            {
                List<JournalItem> listVisible = journalBlock1.GetListVisibleItems();
                string[] output = new string[listVisible.Count];
                for (int i = 0; i < listVisible.Count; i++)
                    output[i] = listVisible[i].GetDisplayTime() + "\t" + listVisible[i].GetDisplayEvent();
                File.WriteAllLines(path + "\\" + name + ".txt", output);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }

        /// <summary>
        /// A node Tag containing "Z" copies the node's check state to its children, and one
        /// containing "D" refilters; a Tag with both letters does both.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            TreeNode node = e.Node;
            if (node.Tag.ToString().IndexOf("Z") != -1)
            {
                foreach (TreeNode n in node.Nodes)
                {
                    n.Checked = node.Checked;
                }
            }
            if (node.Tag.ToString().IndexOf("D") != -1)
            {
                UpdateForm();
            }
        }

        /// <summary>
        /// Advances the stored time by one second per tick (timer1's Interval is 1000 ms) and
        /// passes it to DrawTime.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timeLoad = timeLoad.AddMilliseconds(1000);
            DrawTime(timeLoad, false);
        }

        private void journalBlock1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Percentage is received / CountCMDforPercent × 100, so 25 of 49 gives 51. A zero divisor
        /// skips the update, and ProgressBar.Value is set only within 0..100.
        /// </summary>
        private void DrawProgress()
        {
            if (StaticData.CountCMDforPercent == 0)
                return;
            int procent = (int)(countGetEvent / (decimal)StaticData.CountCMDforPercent * 100m);
            if (procent >= 0 && procent <= 100)
                this.BeginInvoke(new Action(() => { progressBar1.Value = procent; }));
        }

        /// <summary>
        /// Toggles the legend panel; its lists were filled once in the constructor.
        /// </summary>
        private void btLegend_Click(object sender, EventArgs e) => this.panelLegend.Visible = !panelLegend.Visible;
        
    }

}
