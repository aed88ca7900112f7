/*
 * Drives the main window's dialogs through the shared ProgramFixture. Each test calls a button
 * handler by name, waits for the dialog form, sets its controls on the UI thread through OnUi, and
 * checks what the program showed, saved to disk or wrote into program.Panel. Before each test the
 * constructor calls ReadWithoutDevices and places two addressed devices, 1 and 2, in zones 1 and
 * 2. The firmware and RS485 tests take the panel's restart count before acting and give it to
 * WaitRestart before reading the panel's memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibraryVMV.Classes;
using PelreNor.DialogForm;
using PelreNor.UserControls.Journal;
using Sytatia.DialogForm;
using Sytatia.FormIntegrated;
using Sytatia.MyControls.State;
using Xunit;

namespace Sytatia.Tests
{
    /// <summary>
    /// The dialogs of the main window: journal, line measurement, fault search, firmware, RS485.
    /// </summary>
    [Collection("Program")]
    public class DialogTests
    {
        /// <summary>
        /// One program instance is shared by every test of the "Program" collection, so its window,
        /// link and panel carry over from test to test.
        /// </summary>
        readonly ProgramFixture program;

        public DialogTests(ProgramFixture program)
        {
            this.program = program;
            // xUnit builds a new instance of this class for each test, so this setup runs before
            // every one of them.
            program.ReadWithoutDevices();
            // два адресных устройства в конфигурации: №1 и №2
            program.OnUi(() =>
            {
                foreach (Device device in StaticData.Pribor.Devices.Take(2))
                {
                    // Device 1 becomes IP_D and device 2 IO_MK. Each goes into the zone with its
                    // own number, and the last serial byte is that number too, giving 0A 0B 0C 01
                    // and 0A 0B 0C 02.
                    device.Type = device.NumberDevice == 1 ? Device.EnTypeDevice.IP_D : Device.EnTypeDevice.IO_MK;
                    device.NumberZone = device.NumberDevice;
                    device.SerNumber = new byte[] { 0x0A, 0x0B, 0x0C, (byte)device.NumberDevice };
                }
            });
        }

        /// <summary>
        /// Calls the handler with the named main-window button as sender, then waits for the form
        /// of type T that it opens.
        /// </summary>
        T Open<T>(string handler, string button) where T : Form
        {
            program.Click(handler, program.Control<Button>(button));
            return program.WaitForm<T>();
        }

        /// <summary>
        /// Выбор состояния прибора: измерение линий или поиск неисправностей
        /// </summary>
        T OpenState<T>(string choice) where T : Form
        {
            // The choice handler runs on the selection dialog with a null sender, and the form it
            // opens is returned.
            FSelectState select = Open<FSelectState>("btState_Click", "btState");
            program.Click(choice, null, select);
            return program.WaitForm<T>();
        }

        /// <summary>
        /// Значения линий 1 и 2 по строкам измерения, по порядку номеров устройств
        /// </summary>
        string[] LineValues(FStatePusk measurement)
        {
            return program.OnUi(() => measurement.GetListItemsPusk().OrderBy(x => x.CurrentDevice.NumberDevice).SelectMany(x => new[] { x.TextLine1, x.TextLine2 }).ToArray());
        }

        void SaveTo(string folder, string name, bool txt)
        {
            // Fills the file dialog that a save button opened with the folder, a name without
            // extension, TXT or CSV, then OK. It then waits for the success box and answers it.
            SelectTypeFile dialog = program.WaitForm<SelectTypeFile>();
            program.OnUi(() =>
            {
                dialog.Path = folder;
                dialog.NameFile = name;
                program.Control<RadioButton>(txt ? "rbTXT" : "rbCSV", dialog).Checked = true;
                program.Control<Button>("btOk", dialog).PerformClick();
            });
            program.AnswerMessageBox("Журнал успешно сохранен");
        }

        [Fact]
        public void JournalLoadsFiltersAndSavesTheVisibleRecords()
        {
            // Connection and DisConnection both bump one counter, so any drop or reconnect of the
            // USB link during the wait shows up as a non-zero count.
            int links = 0;
            Action link = () => links++;
            StaticData.usbObject.Connection += link;
            StaticData.usbObject.DisConnection += link;
            FJournal journal = Open<FJournal>("btJournal_Click", "btJournal");
            JournalBlock block = program.Control<JournalBlock>("journalBlock1", journal);
            ProgramFixture.WaitFor(() => program.OnUi(() => block.GetListVisibleItems().Count) == 3);
            // открытый журнал спрашивает время прибора, и связь дольше срока молчания не рвется
            System.Threading.Thread.Sleep(8000);
            StaticData.usbObject.Connection -= link;
            StaticData.usbObject.DisConnection -= link;
            // Zero after the 8-second wait means the link neither dropped nor reconnected while
            // the journal was open.
            Assert.Equal(0, links);
            // Two zones and two devices are listed, from the constructor's two devices in zones 1
            // and 2.
            Assert.Equal(2, program.OnUi(() => program.Control<ListView>("lvZone", journal).Items.Count));
            Assert.Equal(2, program.OnUi(() => program.Control<ListView>("lvDevices", journal).Items.Count));

            // Unchecking chbAlarm is followed by an explicit call of chbTypeEvent_CheckedChanged,
            // which applies the event-type filter and leaves two records.
            program.OnUi(() => program.Control<CheckBox>("chbAlarm", journal).Checked = false);
            program.Click("chbTypeEvent_CheckedChanged", null, journal);
            ProgramFixture.WaitFor(() => program.OnUi(() => block.GetListVisibleItems().Count) == 2);
            program.OnUi(() => program.Control<ListView>("lvDevices", journal).Items[0].Checked = false);
            Assert.Equal(new[] { 3 }, program.OnUi(() => block.GetListVisibleItems().Select(x => x.Number).ToArray()));

            // The trailing '/' is cut from the temp path before it goes into the dialog. A GUID
            // name keeps runs from reusing a file.
            string folder = Path.GetTempPath().TrimEnd('/');
            string name = Guid.NewGuid().ToString();
            program.Click("btSaveToFile_Click", null, journal);
            SaveTo(folder, name, false);
            // The CSV is read as Windows-1251 and has two lines. The record text is on the second
            // one, so only the one visible record was saved.
            string[] lines = File.ReadAllLines(Path.Combine(folder, name + ".csv"), System.Text.Encoding.GetEncoding(1251));
            Assert.Equal(2, lines.Length);
            Assert.Contains("Неисправность. Ключ №3", lines[1]);

            // ответ на запрос времени приходит, когда загрузка уже в очереди: главное окно не блокируется
            List<byte[]> records = program.Control<List<byte[]>>("journal", program.Panel);
            // The panel's private journal list is extended with copies of its third record. They
            // are numbered from records.Count + 1 up to 20, with the number written little-endian
            // into the first two bytes, so the journal reaches 20 records.
            lock (program.Panel)
                for (int number = records.Count + 1; number <= 20; number++)
                {
                    byte[] record = (byte[])records[2].Clone();
                    BitConverter.GetBytes((ushort)number).CopyTo(record, 0);
                    records.Add(record);
                }
            // таймер журнала срабатывает, пока ждем ответа на запрос записи 2000
            Action<byte[]> timeQuery = x => { if (x[2] == (byte)UsbObjectHid.UsbPacket.EnTypePacket.LogGet && x[3] == 208 && x[4] == 7) program.Click("TimerGetTime_Tick", null, journal); };
            StaticData.usbObject.DataSend += timeQuery;
            // btLastEvent_Click runs with btLast50 as sender, and the wait ends when listItems
            // holds all 20 records.
            program.Click("btLastEvent_Click", program.Control<Button>("btLast50", journal), journal);
            ProgramFixture.WaitFor(() => program.OnUi(() => program.Control<List<JournalItem>>("listItems", journal).Count) == 20);
            StaticData.usbObject.DataSend -= timeQuery;
            program.OnUi(journal.Close);
            // btRead being enabled after the journal closes shows the main window was not left
            // locked by the crossing requests.
            Assert.True(program.OnUi(() => program.Control<Button>("btRead").Enabled));
        }

        [Fact]
        public void LineMeasurementShowsEachDeviceAndStopsByItself()
        {
            program.OnUi(() =>
            {
                // A third device, IO_MK in zone 3 with serial ending in 3, so three rows are
                // measured.
                Device third = StaticData.Pribor.Devices[2];
                third.Type = Device.EnTypeDevice.IO_MK;
                third.NumberZone = 3;
                third.SerNumber = new byte[] { 0x0A, 0x0B, 0x0C, 3 };
            });
            FStatePusk measurement = OpenState<FStatePusk>("btStartSistem_Click");
            program.Click("btStart_Click", null, measurement);

            // измерения кончаются сами, когда все ответы уже стоят в своих строках
            ProgramFixture.WaitFor(() => program.OnUi(() => program.Control<Label>("labInfo", measurement).Text) == "Измерения закончены.");
            // Six values: three devices times two lines, in the device order LineValues gives.
            Assert.Equal(new[] { "12 В.; 50 Ом.; ", "8 В.; 150 Ом.; ", "13 В.; 40 Ом.; ", "11 В.; 60 Ом.; ", "10 В.; 70 Ом.; ", "9 В.; 80 Ом.; " }, LineValues(measurement));

            string folder = Path.GetTempPath().TrimEnd('/');
            string name = Guid.NewGuid().ToString();
            program.Click("btSaveToFile_Click", null, measurement);
            SaveTo(folder, name, true);
            // The TXT file has four lines, one more than the three measured devices.
            Assert.Equal(4, File.ReadAllLines(Path.Combine(folder, name + ".txt")).Length);

            // в CSV значения с ';' в кавычках: читатель CSV видит 3 столбца, как на экране
            program.Click("btSaveToFile_Click", null, measurement);
            SaveTo(folder, name, false);
            // The file is parsed with ';' as delimiter and no trimming, so quoted values keep
            // their inner semicolons and trailing space. The first ReadFields call passes over the
            // first row.
            using (var csv = new Microsoft.VisualBasic.FileIO.TextFieldParser(Path.Combine(folder, name + ".csv"), System.Text.Encoding.GetEncoding(1251)))
            {
                csv.SetDelimiters(";");
                csv.TrimWhiteSpace = false;
                csv.ReadFields();
                string[] first = csv.ReadFields();
                // The fields after the first one in the second row are device 1's two line values.
                Assert.Equal(new[] { "12 В.; 50 Ом.; ", "8 В.; 150 Ом.; " }, first.Skip(1));
                Assert.Equal(3, csv.ReadFields().Length);
            }
            program.Click("btClose_Click", null, measurement);
        }

        [Fact]
        public void LineMeasurementOfLineOneAloneStopsByItself()
        {
            FStatePusk measurement = OpenState<FStatePusk>("btStartSistem_Click");
            Control panelItems = program.Control<Control>("panelItems", measurement);
            program.OnUi(() => program.Control<CheckBox>("chbLine2", panelItems.Controls.OfType<UsCaptionItemPusk>().Single()).Checked = false);
            program.Click("btStart_Click", null, measurement);

            ProgramFixture.WaitFor(() => program.OnUi(() => program.Control<Label>("labInfo", measurement).Text) == "Измерения закончены.");
            Assert.Equal(new[] { "12 В.; 50 Ом.; ", "Н/Д", "13 В.; 40 Ом.; ", "Н/Д" }, LineValues(measurement));
            program.Click("btClose_Click", null, measurement);
        }

        [Fact]
        public void FaultSearchMarksTheDeviceThatAnswersError()
        {
            FState search = OpenState<FState>("btFindFault_Click");
            program.Click("btStart_Click", null, search);

            ProgramFixture.WaitFor(() => program.OnUi(() => program.Control<Label>("labInfo", search).Text) == "Опрос закончен.");
            UsListState list = program.Control<UsListState>("usListState1", search);
            string[] states = program.OnUi(() => list.GetListReadDevice().Select(x => program.Control<Label>("labInfo", x).Text).ToArray());
            Assert.Equal("Неисправность (код 5)", states[0]);
            Assert.Equal("Н/Д", states[1]);

            // подробности неисправного устройства
            program.Click("btDop_Click", null, program.OnUi(() => list.GetListReadDevice()[0]));
            InfoForm info = program.WaitForm<InfoForm>();
            Assert.Contains("Неисправность: код 5", program.OnUi(() => program.Control<TextBox>("tbInfo", info).Text));
            program.OnUi(info.Close);
            program.OnUi(search.Close);
        }

        [Fact]
        public void FirmwareIsWrittenIntoThePanel()
        {
            int restarts = program.Panel.RestartCount;
            // 300 bytes of x * 7 cut to a byte, so the values vary. For example, index 40 gives
            // 280, stored as 24.
            byte[] firmware = Enumerable.Range(0, 300).Select(x => (byte)(x * 7)).ToArray();
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
            File.WriteAllBytes(file, firmware);
            WriteSoft dialog = Open<WriteSoft>("btWriteSoft_Click", "btWriteSoft");
            program.OnUi(() => program.Control<TextBox>("tbFile", dialog).Text = file);

            program.Click("btWrite_Click", null, dialog);

            program.WaitRestart(restarts, dialog);
            // The pieces in Firmware, joined in the order Values returns them, must equal the file
            // byte for byte.
            Assert.Equal(firmware, program.Panel.Firmware.Values.SelectMany(x => x).ToArray());
        }

        [Fact]
        public void Rs485SettingsReachThePanelWithTheNextWrite()
        {
            int restarts = program.Panel.RestartCount;
            SettRS485 settings = Open<SettRS485>("btRS485_Click", "btRS485");
            program.OnUi(() =>
            {
                program.Control<CheckBox>("chbCrypto", settings).Checked = true;
                program.Control<NumericUpDown>("nudMaxLengthTransaction", settings).Value = 20;
                program.Control<NumericUpDown>("nudTimeBorderFaultBlock", settings).Value = 40;
                program.Control<NumericUpDown>("nudRepeatSendFaultBlock", settings).Value = 7;
                program.Control<NumericUpDown>("nudAddressLinePult", settings).Value = 3;
            });
            // OK hides the dialog. The values are checked only after the main window's btWrite
            // below.
            program.Click("btOk_Click", null, settings);
            ProgramFixture.WaitFor(() => !program.OnUi(() => settings.Visible));

            program.Click("btWrite_Click", program.Control<Button>("btWrite"));

            program.WaitRestart(restarts);
            // Bytes 1 to 4 of block 51 hold the crypto flag as 1 and the values 20, 40 and 7. Byte
            // 0 of block 111 holds the line address 3.
            Assert.Equal(new byte[] { 1, 20, 40, 7 }, program.Panel.Block(51).Skip(1).Take(4).ToArray());
            Assert.Equal(3, program.Panel.Block(111)[0]);
        }
    }
}
