using PelreNor.DialogForm;
using LibraryVMV.Classes;
using Sytatia.MyControls.State;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UsbObjectHid;

namespace Sytatia.FormIntegrated
{
    public partial class FStatePusk : Form
    {
        /// <summary>
        /// делегат для изменения состояния кнопки
        /// </summary>
        /// <param name="flag"></param>
        public delegate void ChangeStartStopD(bool flag);
        /// <summary>
        /// событие для изменения состояния кнопки
        /// </summary>
        public event ChangeStartStopD ChangeStartStop;

        //список элементов
        List<UsItemPusk> listItems;

        //состояние работы по кнопке
        bool isStartStop;

        //основная линия
        bool CheckedLine1 = true;

        //резервная линия
        bool CheckedLine2 = true;

        /// <summary>
        /// Rows are built at once, so the list is visible before any run; both lines start checked.
        /// </summary>
        public FStatePusk()
        {
            InitializeComponent();
            StaticData.usbObject.SetSleepCounterError(1000);
            //каждый раз перерисовывает форму
            DrawForm();
        }

        //запуск списка устройств
        public void StartListLoad()
        {
            // Requests are queued again only while a run is on; otherwise nothing happens.
            if(getStateBtStart())
            {
                StaticData.usbObject.ClearQueue();
                StartReadData();
            }
        }

        //получение состояния работы по кнопке
        public bool IsStartStop()
        {
            return isStartStop;
        }

        #region Список события
        //нажатие на кнопку старт/выполняется параметры запросов
        //             стоп/выполняются запросы из очереди
        private void btStart_Click(object sender, EventArgs e)
        {
            // This one handler both starts and stops a run: each call flips isStartStop and
            // reports the new state through ChangeStartStop, and LastPacket calls it to end a run.
            isStartStop = !isStartStop;
            if (ChangeStartStop != null)
                ChangeStartStop(isStartStop);

            //если мы запускаем процесс
            if (isStartStop)
            {
                // Old rows are reset first, then DrawForm replaces them with fresh rows from the
                // current device list, which StartReadData then collects.
                SetDefaultValue();
                DrawForm();
                labInfo.Text = "Ждите. Идет измерение.";
                btStart.Text = "Остановить";
                StartReadData();
            }
            //если мы останавливаем процесс
            else
            {
                labInfo.Text = "Измерения закончены.";
                btStart.Text = "Запустить";
                // Clearing the queue drops the requests not yet sent.
                StaticData.usbObject.ClearQueue();
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            btStart.Text = "Запустить";
            // Pending requests are cleared before closing, and the run ends with them, so
            // FormClosing reports it stopped.
            isStartStop = false;
            StaticData.usbObject.ClearQueue();
            this.Close();
        }

        //получения статуса кнопки
        private bool getStateBtStart()
        {
            return isStartStop;
        }
        #endregion

        //реакция на последний пакет
        private void LastPacket(int address, int line)
        {
            //если не заполнен элемент списка
            List<UsItemPusk> listAll = panelItems.Controls.OfType<UsItemPusk>().ToList();
            if(listAll.Count() == 0)
                return;
            if(isStartStop && listAll[0].CurrentDevice.NumberDevice == address && line == (CheckedLine2 ? 2 : 1))
                btStart_Click(btStart, null);
        }

        //перерисовает форму
        public void DrawForm()
        {
            //чистим панель
            panelItems.Controls.Clear();
            var listDevice = StaticData.Pribor.GetDeviceNoDelete();
            //Перерисовываем список устройств
            for(int i = listDevice.Count - 1; i >=0; i--)
            {
                UsItemPusk item = new UsItemPusk(listDevice[i]);
                item.Dock = DockStyle.Top;
                panelItems.Controls.Add(item);
            }

            UsCaptionItemPusk itemC = new UsCaptionItemPusk();
            //обработка события для выбора линии
            itemC.ChangeLine1 += ItemC_ChangeLine1;
            itemC.ChangeLine2 += ItemC_ChangeLine2;
            //выбор текущих параметров линии
            itemC.SetCheckedLine( CheckedLine1, CheckedLine2);
            itemC.Dock = DockStyle.Top;
            panelItems.Controls.Add(itemC);
            panelItems.Location = new Point(0, 0);
        }

        //нажатие на чекбокс линии 1
        private void ItemC_ChangeLine1(bool check)
        {
            CheckedLine1 = check;
        }

        //нажатие на чекбокс линии 2
        private void ItemC_ChangeLine2(bool check)
        {
            CheckedLine2 = check;
        }

        //проставление значений по умолчанию для списка устройств
        private void SetDefaultValue()
        {
            // listItems is null until the first start, so the first run resets nothing here.
            if (listItems == null)
                return;
            foreach (UsItemPusk item in listItems)
            {
                item.DeviceState.SetDefault();
            }
        }

        //начало считывания данных из списка
        public void StartReadData()
        {
            // IsRead flags are cleared on the current rows, listItems is replaced with them, and
            // the queue is emptied before the new requests are added, so no older requests are
            // mixed in.
            IsReadFalseAll();
            listItems = GetListReadDevice();
            StaticData.usbObject.ClearQueue();
            CreateListQueue();
        }

        //получение списка элементов текущей формы
        public List<UsItemPusk> GetListReadDevice()
        {
            List<UsItemPusk> listAll = panelItems.Controls.OfType<UsItemPusk>().ToList();
            // The panel holds the rows in reverse of the device list (see DrawForm), so reversing
            // gives display order, first device first.
            listAll.Reverse();
            return listAll;
        }

        public void IsReadFalseAll()
        {
            var listAll = panelItems.Controls.OfType<UsItemPusk>();
            foreach (var item in listAll)
            {
                item.IsRead = false;
            }
        }

        //создает список запросов для каждого элемента списка с параметрами запросов
        private void CreateListQueue()
        {
            //если проверка линии первой был выставлен флаг
            if (CheckedLine1)
            {
                foreach (var item in listItems)
                {
                    // Each request carries the device number and the line number, 1 or 2; the
                    // number is cast to byte, so only its low 8 bits go out, e.g. 260 is sent as
                    // 4.
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_MSR,
                    new byte[2] { (byte)item.CurrentDevice.NumberDevice, 1 }, false);
                }
            }

            //если проверка линии второй был выставлен флаг
            if (CheckedLine2)
            {
                foreach (var item in listItems)
                {
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_MSR,
                    new byte[2] { (byte)item.CurrentDevice.NumberDevice, 2 }, false);
                }
            }
        }

        //обновление данных в списке при получении сообщения
        public void UpdateItemFromListDeviceMSG(int address, byte[] dataItem, int line, bool error)
        {
            //если нет ошибки, то проставляем маркер
            if (!error)
            {
                // The stop check runs before the reply data reaches its row.
                LastPacket(address, line);
                SetMarkerItem(address);
            }
            // Error replies also reach UpdateItem, which drops them, so their rows keep their
            // current values.
            UpdateItem(address, dataItem, line, error);
        }

        //обновление данных в списке при получении сообщения
        public void UpdateItem(int address, byte[] dataItem, int line, bool error)
        {
            //получили список элементов
            List<UsItemPusk> list = panelItems.Controls.OfType<UsItemPusk>().ToList();
            if(!error)
            {
                // Only the first row with this device number is updated.
                var itemWork = list.FirstOrDefault( x => x.CurrentDevice.NumberDevice == address);
                if(itemWork != null)
                {
                    itemWork.UpdateItemMSR(dataItem, line, error);
                }
            }
        }

        //выделить элемент в списке и закрасить его желтым цветом
        private UsItemPusk SetMarkerItem(int address)
        {
            // An address not in listItems returns null and leaves the highlight unchanged;
            // otherwise every row is deactivated first, so exactly one row of listItems stays
            // active.
            UsItemPusk item = listItems.FirstOrDefault(x => x.CurrentDevice.NumberDevice == address);
            if (item == null)
                return null;
            foreach (var i in listItems)
            {
                i.DeActivationItem();
            }
            item.ActivationItem();
            return item;
        }

        public List<UsItemPusk> GetListItemsPusk()
        {
            // Returns rows in panel order, last device first; both save methods walk this list
            // backwards to write the first device first.
            List<UsItemPusk> listAll = panelItems.Controls.OfType<UsItemPusk>().ToList();
            return listAll;
        }
        //обработка события клика по кнопке сохранить в файл
        private void btSaveToFile_Click(object sender, EventArgs e)
        {
            SelectTypeFile selectTypeFile = new SelectTypeFile();
            if (selectTypeFile.ShowDialog() == DialogResult.OK)
            {
                switch (selectTypeFile.TypeFile)
                {
                    // A dialog that returns OK without a file type writes nothing.
                    case EnTypeFile.None:
                        return;
                    case EnTypeFile.CSV:
                        SaveCSV(selectTypeFile.Path, selectTypeFile.NameFile);
                        break;
                    case EnTypeFile.TXT:
                        SaveTxt(selectTypeFile.Path, selectTypeFile.NameFile);
                        break;
                }
            }
        }
        private void SaveCSV(string path, string name)
        {
            try
            {
                //Готовим DataTable для экспорта в CSV
                DataTable dt = new DataTable("Journal");
                // All three columns hold strings taken from each row's display texts.
                DataColumn dc = new DataColumn("Number", typeof(string));
                dt.Columns.Add(dc);

                dc = new DataColumn("Line1", typeof(string));
                dt.Columns.Add(dc);

                dc = new DataColumn("Line2", typeof(string));
                dt.Columns.Add(dc);

                List<UsItemPusk> list = GetListItemsPusk();

                for (int i = list.Count - 1; i >= 0; i--)
                {
                    DataRow row = dt.NewRow();
                    row["Number"] = list[i].TextNumber;
                    row["Line1"] = list[i].TextLine1;
                    row["Line2"] = list[i].TextLine2;
                    dt.Rows.Add(row);
                }

                // The dialog's folder and name are joined with a backslash, and the extension is
                // added here.
                ExcelWork.ExportToCSV(path + "\\" + name + ".csv", dt);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }
        private void SaveTxt(string path, string name)
        {
            try
            {
                int row = 1;

                List<UsItemPusk> list = GetListItemsPusk();
                // One line for the header plus one per row; row starts at 1 so rows fill in after
                // the header.
                string[] array = new string[list.Count + 1];

                string n0 = "Наименование";
                string n1 = "Линия №1";
                string n2 = "Линия №2";

                // Each column is padded with spaces to a fixed width and ended by a tab: 50
                // characters for the name and 20 for each line; e.g. "Линия №1" has 8 characters,
                // so 12 spaces are added. Longer texts are kept whole and push the next columns to
                // the right.
                for (int i = n0.Length; i < 50; i++)
                {
                    n0 += " ";
                }
                n0 += "\t";

                for (int i = n1.Length; i < 20; i++)
                {
                    n1 += " ";
                }
                n1 += "\t";

                for (int i = n2.Length; i < 20; i++)
                {
                    n2 += " ";
                }
                n2 += "\t";

                array[0] = n0 + n1 + n2;

                // i runs from Count down to 1 and reads list[i - 1], so the first device in
                // display order is written first.
                for (int i = list.Count; i >= 1; i--)
                {
                    n0 = list[i - 1].TextNumber;
                    n1 = list[i - 1].TextLine1;
                    n2 = list[i - 1].TextLine2;

                    for (int j = n0.Length; j < 50; j++)
                    {
                        n0 += " ";
                    }
                    n0 += "\t";

                    for (int j = n1.Length; j < 20; j++)
                    {
                        n1 += " ";
                    }
                    n1 += "\t";

                    for (int j = n2.Length; j < 20; j++)
                    {
                        n2 += " ";
                    }
                    n2 += "\t";

                    array[row] = n0 + n1 + n2;

                    row++;
                }
                // WriteAllLines creates the file or overwrites an existing one.
                File.WriteAllLines(path + "\\" + name + ".txt", array);
                MessageBox.Show("Журнал успешно сохранен.", StaticData.NameProgramm);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.Message, true);
                MessageBox.Show("При сохранении журнала произошла ошибка.", StaticData.NameProgramm);
            }
        }

        //событие закрытия формы
        private void FStatePusk_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Reports the current run state once more as the form closes.
            if (ChangeStartStop != null)
                ChangeStartStop(isStartStop);
        }
    }
}
