using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LibraryVMV.Classes;
using Sytatia.DialogForm;
using Xunit;

namespace Sytatia.Tests
{
    /// <summary>
    /// The jobs of the main window, run as a user runs them, against the panel stand-in.
    /// </summary>
    [Collection("Program")]
    public class MainWindowTests
    {
        static readonly Encoding cp1251 = Encoding.GetEncoding(1251);
        readonly ProgramFixture program;

        public MainWindowTests(ProgramFixture program)
        {
            this.program = program;
            // Each test starts only after any configuration read left running by the previous test
            // has finished and the splash and progress bar are gone.
            program.WaitConfigurationRead();
        }

        /// <summary>
        /// Label fields are not public on the form, so Control finds them by reflection, and OnUi
        /// reads Text on the thread that owns them.
        /// </summary>
        string LabelText(string name)
        {
            return program.OnUi(() => program.Control<Label>(name).Text);
        }

        [Fact]
        public void StartsAndSearchesForThePanel()
        {
            Assert.True(program.MenuAndBlocksShown);
            Assert.Equal("Поиск прибора", program.IndicatorWithoutPanel);
        }

        [Fact]
        public void ConnectsEntersProgrammingAndReadsTheConfiguration()
        {
            Assert.Equal("Прибор подключен", LabelText("labIndicatorConnect"));
            Assert.Contains("00-01-A2-3C", LabelText("labInfoIdentificator"));
            Assert.Equal("Версия прошивки: 1.3", LabelText("labInfoSoftWare"));
            Assert.True(program.Panel.ModeProgramming);
            Assert.True(StaticData.isReadConfig);
            Assert.Equal(enSourceConfig.Pribor, StaticData.Pribor.sourceConfig);
        }

        [Fact]
        public void ReadsTheConfigurationInThePanel()
        {
            // Block 151+n holds the record of Devices[n] and block 1072+n its description, as this
            // test and the write test read them; bytes 0-3 are the serial number and byte 4 the
            // zone.
            byte[] device = program.Panel.Block(151 + 4);
            new byte[] { 7, 7, 7, 7, 3, 0x6E, 1 }.CopyTo(device, 0);
            byte[] name = program.Panel.Block(1072 + 4);
            // Clearing the block first leaves zero bytes after the name, and the exact match below
            // requires the program to drop them.
            Array.Clear(name, 0, name.Length);
            cp1251.GetBytes("Дым на складе").CopyTo(name, 0);

            program.ClickMenu(EnTypeItemsMenu.ReadConfig);

            // The menu click only starts the read, so the test waits for the new description
            // first; WaitConfigurationRead alone could pass on the state from before the read
            // began.
            ProgramFixture.WaitFor(() => StaticData.Pribor.Devices[4].Description == "Дым на складе");
            program.WaitConfigurationRead();
            Device read = StaticData.Pribor.Devices[4];
            Assert.Equal(3, read.NumberZone);
            Assert.Equal(Device.EnTypeDevice.IP_D, read.Type);
            Assert.Equal(new byte[] { 7, 7, 7, 7 }, read.SerNumber);
        }

        [Fact]
        public void WritesTheConfigurationAndListsDevicesThatDoNotAnswer()
        {
            // The count taken before the write lets WaitRestart tell the restart this write causes
            // from earlier ones.
            int restarts = program.Panel.RestartCount;
            program.OnUi(() =>
            {
                Device first = StaticData.Pribor.Devices[0];
                first.SerNumber = new byte[] { 0x0A, 0x0B, 0x0C, 0x01 };
                first.Type = Device.EnTypeDevice.IP_D;
                first.NumberZone = 1;
                first.Description = "Датчик в коридоре";
                first.isChange = true;
                Device absent = StaticData.Pribor.Devices[5];
                absent.SerNumber = new byte[] { 9, 9, 9, 9 };
                absent.Type = Device.EnTypeDevice.IO_MK;
                absent.NumberZone = 2;
                absent.isChange = true;
            });

            program.ClickMenu(EnTypeItemsMenu.WriteConfig);

            string message = program.AnswerMessageBox("не ответили");
            Assert.True(message.Contains("( 6)"), message);
            program.WaitRestart(restarts);
            // Devices[0] lands in block 151 as its four serial bytes, then zone 1, then the type
            // byte; its description lands in block 1072 padded with zeros.
            Assert.Equal(new byte[] { 0x0A, 0x0B, 0x0C, 0x01, 1, 0x6E }, program.Panel.Block(151).Take(6).ToArray());
            Assert.Equal("Датчик в коридоре", cp1251.GetString(program.Panel.Block(1072)).TrimEnd('\0'));
        }

        [Fact]
        public void PanelLostDuringAWriteIsReportedByTheWindow()
        {
            // Starting from a quiet link lets the write begin between polls, so the disposal below
            // falls inside the write rather than inside a poll.
            program.WaitLinkQuiet();
            program.ClickMenu(EnTypeItemsMenu.WriteConfig);
            ProgramFixture.WaitFor(() => program.Control<bool>("isWriteButton"));
            // прибор принял время, первый блок записи, и пропадает с шины посреди записи
            program.AnswerMessageBox("Дата и время успешно установлены");
            StaticData.usbObject.Usb.Dispose();

            Form box = program.WaitMessageBox("Конфигурация не была загружена");
            // The failure box must belong to the UI thread, which InvokeRequired being false there
            // shows.
            Assert.False(program.OnUi(() => box.InvokeRequired));
            program.AnswerMessageBox("Конфигурация не была загружена");
            // The program has to reconnect and enable reading again, which also leaves a working
            // link for the tests that follow.
            ProgramFixture.WaitFor(() => StaticData.usbObject.IsConnect && program.OnUi(() => program.Control<Button>("btRead").Enabled));
        }

        [Fact]
        public void SavesToAFileAndLoadsItBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".saap");
            program.OnUi(() => StaticData.Pribor.Zones[6].Description = "Офис");
            program.ClickMenu(EnTypeItemsMenu.SaveConfig);
            program.AnswerFileDialog(path);
            program.AnswerMessageBox("Запись конфигурации в файл успешно завершена");
            // Once the zone name is cleared after saving, it can only come back from the loaded
            // file.
            program.OnUi(() => StaticData.Pribor.Zones[6].Description = "");

            // файл открыт другой программой только для чтения: его можно прочитать, но не записать
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The load succeeds only if the program opens the file with read access and
                // sharing that tolerates the other read handle.
                program.ClickMenu(EnTypeItemsMenu.LoadConfig);
                program.AnswerFileDialog(path);
                program.AnswerMessageBox("Конфигурация успешно загружена");
            }

            Assert.Equal("Офис", StaticData.Pribor.Zones[6].Description);
            Assert.Equal(enSourceConfig.File, StaticData.Pribor.sourceConfig);
        }

        [Fact]
        public void SetsThePanelTime()
        {
            program.ClickMenu(EnTypeItemsMenu.SetDateTime);

            program.AnswerMessageBox("Дата и время успешно установлены");
            // The first four bytes of block 1 hold Unix seconds. DateTimeOffset.DateTime drops the
            // offset, so the value is compared with DateTime.Now as wall-clock time, allowing 5 s
            // ahead and 30 s of delay.
            DateTime panelTime = DateTimeOffset.FromUnixTimeSeconds(BitConverter.ToInt32(program.Panel.Block(1), 0)).DateTime;
            Assert.InRange((DateTime.Now - panelTime).TotalSeconds, -5, 30);
        }

        [Fact]
        public void FactoryResetWritesDefaults()
        {
            int restarts = program.Panel.RestartCount;
            // A nonzero byte in device 9's record makes the all-zero check below prove the reset
            // cleared it.
            program.Panel.Block(151 + 9)[5] = 0x6E;

            program.Click("btResetConfig_Click", program.Control<Button>("btResetConfig"));
            program.AnswerMessageBox("заводским установкам", DialogResult.Yes);

            program.WaitRestart(restarts);
            // Range(151, 200) covers blocks 151 to 350, and each of them must be 58 zero bytes.
            Assert.All(Enumerable.Range(151, 200), x => Assert.Equal(new byte[58], program.Panel.Block(x)));
        }

        [Fact]
        public void WritesTheChosenFireAlgorithm()
        {
            int restarts = program.Panel.RestartCount;
            // Index 2 of the combo box must end up as AlgoritmC in byte 3 of block 53.
            program.OnUi(() => program.Control<ComboBox>("cbAlgoritmFire").SelectedIndex = 2);

            program.Click("btWrite_Click", program.Control<Button>("btWrite"));

            program.WaitRestart(restarts);
            Assert.Equal((byte)PriborObj.enAlgoritmFire.AlgoritmC, program.Panel.Block(53)[3]);
        }

        [Fact]
        public void ClosingLeavesProgrammingModeAndCancelReturnsToIt()
        {
            program.WaitLinkQuiet();
            // The test uses BeginInvoke because Close shows a modal confirmation box, and Invoke
            // would block the test until that box closed.
            program.Form.BeginInvoke(new Action(program.Form.Close));
            program.WaitMessageBox("Вы действительно хотите закрыть программу?");
            // The program leaves programming mode while the question is still open, before any
            // answer is given.
            ProgramFixture.WaitFor(() => !program.Panel.ModeProgramming, 10000);

            program.AnswerMessageBox("Вы действительно хотите закрыть программу?", DialogResult.Cancel);
            // Cancel keeps the form open and returns the panel to programming mode; the quiet wait
            // that follows hands the next test an idle link.
            ProgramFixture.WaitFor(() => program.Panel.ModeProgramming, 10000);
            Assert.True(program.OnUi(() => program.Form.Visible));
            program.WaitLinkQuiet();
        }

        [Fact]
        public void OpensEachDialog()
        {
            program.ClickMenu(EnTypeItemsMenu.Journal);
            Form journal = program.WaitForm<PelreNor.DialogForm.FJournal>();
            program.OnUi(journal.Close);

            program.ClickMenu(EnTypeItemsMenu.State);
            Form state = program.WaitForm<FSelectState>();
            program.OnUi(state.Close);

            program.Click("llAbout_LinkClicked", program.Control<LinkLabel>("llAbout"));
            Form about = program.WaitForm<About>();
            // The About window must show the panel's firmware version; joining the texts of all
            // its controls keeps the check independent of which control holds the version.
            Assert.Contains("Версия прошивки прибора: 1.3", program.OnUi(() => string.Join(" ", about.Controls.Cast<Control>().Select(x => x.Text))));
            program.OnUi(about.Close);
        }
    }
}
