/*
 * One HID report of the exchange with the panel. Layout (64 bytes): [0] report id 0, [1] length
 * of the data that follows the command, [2] command, [3..] data; for AKP packets [3] is the
 * sub-command and the payload starts at [4].
 */
using System;

namespace UsbObjectHid
{
    public class UsbPacket
    {
        public const int SizeReport = 64;

        public enum EnTypePacket : byte
        {
            Ok = 0x01,
            Error = 0x02,
            IdentGet = 0x10,
            IdentResp = 0x11,
            ParamGet = 0x12,
            ParamSet = 0x13,
            ParamResp = 0x14,
            CodeGet = 0x15,
            CodeSet = 0x16,
            CodeClear = 0x17,
            LogGet = 0x18,
            LogResp = 0x19,
            AKP = 0x1E,
            FlashErase = 0xC8,
            FlashEraseResp = 0xC9,
            FlashResp = 0xCA,
            /// <summary>
            /// Запись блока прошивки: адрес (4 байта) и данные
            /// </summary>
            FlashWrite = 0xCB,
            FlashRestart = 0xCC,
        }

        public enum EnTypePacketCommand : byte
        {
            CMD_AKP_APPLY = 0x01,
            CMD_AKP_ADD = 0x02,
            CMD_AKP_ADD_DEV = 0x03,
            CMD_AKP_FUNC = 0x04,
            CMD_AKP_MSR = 0x05,
            CMD_AKP_READB = 0x06,
            CMD_AKP_APPLY_RESP = 0x81,
            CMD_AKP_MSR_RESP = 0x85,
            CMD_AKP_READB_RESP = 0x86,
        }

        public enum EnTypePacketModeFunctionAKP : byte
        {
            /// <summary>
            /// Начало программирования
            /// </summary>
            FMACRO_PRG_BEG = 0x01,
            /// <summary>
            /// Конец программирования
            /// </summary>
            FMACRO_PRG_END = 0x02,
        }

        public EnTypePacket Cmd { get; private set; }
        public EnTypePacketCommand CmdCommand { get; private set; }
        /// <summary>
        /// Данные пакета (для AKP - после подкоманды)
        /// </summary>
        public byte[] Data { get; private set; }
        /// <summary>
        /// Весь отчет HID
        /// </summary>
        public byte[] DataPacket { get; private set; }

        public int Length
        {
            get { return Data.Length; }
        }

        public int Address
        {
            get { return Data.Length < 2 ? 0 : Data[0] | (Data[1] << 8); }
        }

        public int Address4
        {
            get { return Data.Length < 4 ? 0 : BitConverter.ToInt32(Data, 0); }
        }

        /// <summary>
        /// Разбор принятого отчета
        /// </summary>
        public UsbPacket(byte[] raw)
        {
            DataPacket = raw;
            Cmd = (EnTypePacket)raw[2];
            int start = 3;
            int length = Math.Min(raw[1], raw.Length - start);
            if (Cmd == EnTypePacket.AKP && length > 0)
            {
                CmdCommand = (EnTypePacketCommand)raw[3];
                start = 4;
                length--;
            }
            Data = new byte[Math.Max(length, 0)];
            Array.Copy(raw, start, Data, 0, Data.Length);
        }

        /// <summary>
        /// Пакет для отправки
        /// </summary>
        public UsbPacket(EnTypePacket cmd, byte[] data)
        {
            Cmd = cmd;
            Data = data ?? new byte[0];
            DataPacket = new byte[SizeReport];
            DataPacket[1] = (byte)Data.Length;
            DataPacket[2] = (byte)cmd;
            Array.Copy(Data, 0, DataPacket, 3, Data.Length);
        }

        public UsbPacket(EnTypePacket cmd, EnTypePacketCommand command, byte[] data)
        {
            Cmd = cmd;
            CmdCommand = command;
            Data = data ?? new byte[0];
            DataPacket = new byte[SizeReport];
            DataPacket[1] = (byte)(Data.Length + 1);
            DataPacket[2] = (byte)cmd;
            DataPacket[3] = (byte)command;
            Array.Copy(Data, 0, DataPacket, 4, Data.Length);
        }
    }
}
