/*
 * The link to the panel: two queues of packets (the force queue is sent first and survives
 * ClearQueue), one request outstanding at a time with a resend after SleepResend ms, and a thread
 * that reads the replies from the open transport and raises DataRecieved. The transport is a
 * System.IO.Stream: HidSharp's HidStream for the real device, or the stream of the panel stand-in
 * (stubs/PanelStandIn) when the environment variable PANEL_STANDIN names its data file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using HidSharp;

namespace UsbObjectHid
{
    public class UsbObject
    {
        readonly object lockQueue = new object();
        bool isWaitAnswer;
        bool isStop;
        DateTime lastSendTime;
        DateTime lastErrorTime;
        int sleepResend = 1000;
        int sleepCounterError;

        public Queue<UsbPacket> listPacked = new Queue<UsbPacket>();
        public Queue<UsbPacket> listPackedForce = new Queue<UsbPacket>();

        /// <summary>
        /// Размер блока данных конфигурации без адреса
        /// </summary>
        public int SizeBlockDataNoAddress { get; } = 58;
        public UsbPacket LastSendPacket { get; private set; }
        /// <summary>
        /// Открытый канал связи с прибором (null - нет связи)
        /// </summary>
        public Stream Usb { get; private set; }
        public bool IsConnect { get; private set; }
        /// <summary>
        /// Разрешает опрос прибора в простое
        /// </summary>
        public bool IsTestPacketSend { get; set; } = true;
        public DateTime RecievedTime { get; set; } = DateTime.Now;

        public event Action<byte[]> DataSend;
        public event Action<byte[]> DataRecieved;
        public event Action Connection;
        public event Action DisConnection;

        public UsbPacket AddPacket(UsbPacket.EnTypePacket type, byte[] data, bool force = false)
        {
            return Enqueue(new UsbPacket(type, data), force);
        }

        public UsbPacket AddPacket(UsbPacket.EnTypePacket type, UsbPacket.EnTypePacketCommand command, byte[] data, bool force = false)
        {
            return Enqueue(new UsbPacket(type, command, data), force);
        }

        UsbPacket Enqueue(UsbPacket packet, bool force)
        {
            lock (lockQueue)
                (force ? listPackedForce : listPacked).Enqueue(packet);
            return packet;
        }

        /// <summary>
        /// Очистить обычную очередь; очередь force остается, ответ на отправленный пакет ждем по-прежнему
        /// </summary>
        public void ClearQueue()
        {
            lock (lockQueue)
                listPacked.Clear();
        }

        public int CountPacketToList()
        {
            lock (lockQueue)
                return listPacked.Count + listPackedForce.Count;
        }

        /// <summary>
        /// Ответ на отправленный пакет получен: следующий можно отправлять сразу
        /// </summary>
        public void PacketOk()
        {
            lock (lockQueue)
                isWaitAnswer = false;
        }

        /// <summary>
        /// Удалить из очереди пакет, на который получен ответ (без связи - первый пакет очереди)
        /// </summary>
        public void DeletePacket()
        {
            lock (lockQueue)
            {
                if (listPackedForce.Count != 0 && listPackedForce.Peek() == LastSendPacket)
                    listPackedForce.Dequeue();
                else if (listPacked.Count != 0 && (listPacked.Peek() == LastSendPacket || Usb == null))
                    listPacked.Dequeue();
            }
        }

        public void DeleteLastItemForse()
        {
            lock (lockQueue)
            {
                if (listPackedForce.Count != 0)
                    listPackedForce.Dequeue();
            }
        }

        /// <summary>
        /// Отправить первый пакет очереди, если ответа не ждем или истекло время повтора
        /// </summary>
        public void SendPacket()
        {
            UsbPacket packet;
            Stream usb;
            lock (lockQueue)
            {
                usb = Usb;
                packet = listPackedForce.Count != 0 ? listPackedForce.Peek() : listPacked.Count != 0 ? listPacked.Peek() : null;
                if (isStop || usb == null || packet == null)
                    return;
                if (isWaitAnswer && (DateTime.Now - lastSendTime).TotalMilliseconds < sleepResend)
                    return;
                if ((DateTime.Now - lastErrorTime).TotalMilliseconds < sleepCounterError)
                    return;
                LastSendPacket = packet;
                isWaitAnswer = true;
                lastSendTime = DateTime.Now;
            }
            try
            {
                usb.Write(packet.DataPacket, 0, packet.DataPacket.Length);
            }
            catch (Exception)
            {
                Device_OnDisConnected(usb, EventArgs.Empty);
                return;
            }
            DataSend?.Invoke(packet.DataPacket);
        }

        public void SendStop()
        {
            isStop = true;
        }

        public void SendStart()
        {
            isStop = false;
        }

        public void SetSleepResend(int sleep)
        {
            sleepResend = sleep;
        }

        public int GetSleepResend()
        {
            return sleepResend;
        }

        /// <summary>
        /// Пауза перед следующей отправкой после ответа Error, мс
        /// </summary>
        public void SetSleepCounterError(int sleep)
        {
            sleepCounterError = sleep;
        }

        /// <summary>
        /// Подключиться к прибору; ошибки не выдаются, поток USB повторяет попытку
        /// </summary>
        public void ConnectionUsbObject(int vid, int pid)
        {
            if (Usb != null)
                return;
            Stream stream;
            try
            {
                string standIn = Environment.GetEnvironmentVariable("PANEL_STANDIN");
                stream = string.IsNullOrEmpty(standIn) ? OpenHid(vid, pid) : new PanelStandIn.PanelStream(standIn);
            }
            catch (Exception)
            {
                return;
            }
            if (stream == null)
                return;
            RecievedTime = DateTime.Now;
            lock (lockQueue)
            {
                isWaitAnswer = false;
                Usb = stream;
                IsConnect = true;
            }
            new Thread(() => ReadThread(stream)) { IsBackground = true }.Start();
            Connection?.Invoke();
        }

        static Stream OpenHid(int vid, int pid)
        {
            HidDevice device = DeviceList.Local.GetHidDeviceOrNull(vid, pid);
            if (device == null || !device.TryOpen(out HidStream hidStream))
                return null;
            hidStream.ReadTimeout = Timeout.Infinite;
            return hidStream;
        }

        void ReadThread(Stream stream)
        {
            try
            {
                while (true)
                {
                    byte[] buffer = new byte[UsbPacket.SizeReport];
                    if (stream.Read(buffer, 0, buffer.Length) <= 0)
                        break;
                    RecievedTime = DateTime.Now;
                    if (buffer[2] == (byte)UsbPacket.EnTypePacket.Error)
                        lastErrorTime = DateTime.Now;
                    DataRecieved?.Invoke(buffer);
                }
            }
            catch (Exception)
            {
            }
            Device_OnDisConnected(stream, EventArgs.Empty);
        }

        /// <summary>
        /// Закрыть канал связи и сообщить об отключении
        /// </summary>
        public void Device_OnDisConnected(object sender, EventArgs e)
        {
            Stream usb;
            lock (lockQueue)
            {
                usb = Usb;
                if (usb == null || (sender is Stream && sender != usb))
                    return;
                Usb = null;
                IsConnect = false;
            }
            try
            {
                usb.Close();
            }
            catch (Exception)
            {
            }
            DisConnection?.Invoke();
        }
    }
}
