/*
 * Fault search: reads each device's parameters (AKP READB) and shows each device's state in a
 * UsListState, as FStatePusk does for the line measurement. Start queues a read of every
 * parameter of every device and the run ends with the answer for the last one. StartListLoad is
 * called by the USB thread whenever the queue is empty, so it only reads flags and queues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sytatia.MyControls.State;
using UsbObjectHid;

namespace Sytatia.FormIntegrated
{
    public partial class FState : Form
    {
        //состояние работы по кнопке
        bool isStartStop;

        //номера опрашиваемых устройств
        List<int> listDevice = new List<int>();

        public FState()
        {
            InitializeComponent();
            usListState1.DrawForm();
        }

        //получение состояния работы по кнопке
        public bool IsStartStop()
        {
            return isStartStop;
        }

        //повторный опрос, пока идет работа
        public void StartListLoad()
        {
            if (isStartStop)
            {
                StaticData.usbObject.ClearQueue();
                CreateListQueue();
            }
        }

        //запрос каждого параметра каждого устройства
        private void CreateListQueue()
        {
            foreach (int number in listDevice.ToList())
            {
                foreach (NV<int> paramm in StateDeviceFailt.ListParamm)
                {
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_READB,
                        new byte[] { (byte)number, (byte)paramm.Value }, false);
                }
            }
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            isStartStop = !isStartStop;
            if (isStartStop)
            {
                usListState1.DrawForm();
                usListState1.IsReadFalseAll();
                listDevice = usListState1.GetListReadDevice().Select(x => x.CurrentDevice.NumberDevice).ToList();
                labInfo.Text = "Ждите. Идет опрос устройств.";
                btStart.Text = "Остановить";
                StaticData.usbObject.ClearQueue();
                CreateListQueue();
            }
            else
            {
                labInfo.Text = "Опрос закончен.";
                btStart.Text = "Запустить";
                StaticData.usbObject.ClearQueue();
            }
        }

        /// <summary>
        /// Ответ на чтение параметра; при ошибке устройство и параметр берутся из запроса (lastData)
        /// </summary>
        public void UpdateItemFromListDeviceReadB(int address, int numberParamm, int value, byte[] lastData, bool error)
        {
            if (error)
            {
                address = lastData[0];
                numberParamm = lastData[1];
            }
            usListState1.UpdateItemReadB(address, numberParamm, value, lastData, error);
            // ответ на последний параметр последнего устройства завершает опрос
            if (isStartStop && listDevice.Count != 0 && address == listDevice[listDevice.Count - 1] &&
                numberParamm == StateDeviceFailt.ListParamm[StateDeviceFailt.ListParamm.Count - 1].Value)
                btStart_Click(btStart, null);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FState_FormClosing(object sender, FormClosingEventArgs e)
        {
            isStartStop = false;
            StaticData.usbObject.ClearQueue();
        }
    }
}
