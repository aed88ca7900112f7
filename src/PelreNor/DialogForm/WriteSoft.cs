/*
 * Writes a firmware file into the panel: Write erases the panel's flash (FlashErase); when the
 * panel reports the erase done, Form1 calls CreateListPackets, which queues the file as flash
 * write packets (a 4-byte address and up to SizeBlockSoft bytes each) and then FlashRestart.
 * Each FlashResp moves the progress through UpdaatePercent.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LibraryVMV.Classes;
using UsbObjectHid;

namespace PelreNor.DialogForm
{
    public partial class WriteSoft : Form
    {
        /// <summary>
        /// Байт прошивки в одном пакете записи
        /// </summary>
        public const int SizeBlockSoft = 56;

        byte[] dataSoft;

        public WriteSoft()
        {
            InitializeComponent();
            Text = StaticData.NameProgramm;
        }

        private void btOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Прошивка (*.bin)|*.bin|Все файлы (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    tbFile.Text = dialog.FileName;
            }
        }

        private void btWrite_Click(object sender, EventArgs e)
        {
            try
            {
                dataSoft = File.ReadAllBytes(tbFile.Text);
            }
            catch (Exception ex)
            {
                WriteLog.ConsoleWriteLine(ex.Message, true);
                MessageBox.Show(this, "Не удалось открыть файл прошивки.", StaticData.NameProgramm);
                return;
            }
            progressBar1.Value = 0;
            labInfo.Text = "Стирание памяти прибора";
            btWrite.Enabled = false;
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.FlashErase, null);
        }

        /// <summary>
        /// Память стерта: поставить в очередь запись файла и перезапуск прибора
        /// </summary>
        public void CreateListPackets()
        {
            if (dataSoft == null)
                return;
            labInfo.Text = "Запись прошивки";
            StaticData.usbObject.ClearQueue();
            for (int address = 0; address < dataSoft.Length; address += SizeBlockSoft)
            {
                int length = Math.Min(SizeBlockSoft, dataSoft.Length - address);
                byte[] data = new byte[4 + length];
                BitConverter.GetBytes(address).CopyTo(data, 0);
                Array.Copy(dataSoft, address, data, 4, length);
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.FlashWrite, data);
            }
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.FlashRestart, null);
        }

        /// <summary>
        /// Записан блок с адресом address4
        /// </summary>
        public void UpdaatePercent(int address4)
        {
            if (dataSoft == null || dataSoft.Length == 0)
                return;
            int percent = (int)Math.Min(100, (long)(address4 + SizeBlockSoft) * 100 / dataSoft.Length);
            progressBar1.Value = Math.Max(percent, 0);
            if (percent == 100)
            {
                labInfo.Text = "Прошивка записана";
                btWrite.Enabled = true;
            }
        }
    }
}
