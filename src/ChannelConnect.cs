/*
 * Holds relay-output channels and extension blocks of the panel configuration, and packs each into
 * a fixed byte record for the device and back. A channel is keyed by a block address
 * (NumberModule) and a relay number (NumberToModule). The pair 0/0 marks a free slot, which Delete
 * produces and IsDelete, GetEmptyChannel and CreateChannels look for. A block counts as deleted
 * when its four-byte Identificator is all zero. SetTypeBlock, called directly or from FillObject,
 * creates four channels for a relay block or frees the channels of any other type, so the shared
 * channel list must be passed in.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using LibraryVMV.Classes;

namespace Sytatia
{
    /// <summary>
    /// A rule that switches one relay output on a condition of the zones selected in MaskZone, with
    /// a delay and a working time.
    /// </summary>
    public class ChannelConnect
    {
        /// <summary>
        /// These numeric values are written as byte 2 of the channel record; 7 has no member, so a
        /// record carrying 7 gives a Type with no description.
        /// </summary>
        public enum EnTypeChannelCommunication
        {
            // Тексты описаний менять нельзя! Они используются для выбора конкретных типов при конфигурировании

            [Description("Не назначено")]
            NoneUse = 0, // не используется

            [Description("Все назначенные зоны в состоянии ОХРАНА")]
            AllZoneDegurn = 1, // все назначенные зоны в ОХРАНЕ 

            [Description("Есть зоны в состоянии СНЯТ или ЗАДЕРЖКА ВЫХОДА")]
            ZoneSostSnat_Delay = 2, // есть зоны в состоянии СНЯТ или ЗАДЕРЖКА ВЫХОДА

            [Description("Есть зоны в состоянии ТРЕВОГА")]
            ZonSostAlarm = 3, //  есть зоны в состоянии ТРЕВОГА

            [Description("Есть зоны в состоянии ПОЖАР")]
            ZoneSostFire = 4, //  есть зоны в состоянии ПОЖАР

            [Description("Есть зоны в состоянии ВНИМАНИЕ")]
            ZoneSostVnoman = 5, //  есть зоны в состоянии ВНИМАНИЕ

            [Description("Нет зоны в состоянии НЕИСПРАВНОСТЬ")]
            ZoneNoSostFault = 6, //  нет зоны в состоянии НЕИСПРАВНОСТЬ


            [Description("Есть назначенные зоны в состоянии НЕ СНЯТЫ")]
            ZoneSostNoSnat = 8, // есть назначенные зоны в сотоянии НЕ СНЯТЫ

            [Description("Есть состояние ПУСК ОПОВЕЩЕНИЯ")]
            ZoneSostPuscNotificationOrFire = 9, //  есть состояние ПУСК ОПОВЕЩЕНИЯ
        }

        public int NumberModule { get; set; } // 4 бита
        public int NumberToModule { get; set; } // 4 бита 
        public EnTypeChannelCommunication Type { get; set; } // 2 байта
        public bool IsMaskZone { get; set; } // 1 бит
        /// <summary>
        /// One bit per zone: 6 bytes give 48 zones, and bit i of the whole array stands for zone i
        /// + 1.
        /// </summary>
        public byte[] MaskZone { get; set; } = new byte[6]; // 6 байт (48 бит на все зоны УО)

        /// <summary>
        /// GetBytes zeroes MaskZone when this is false; FillObject sets it true exactly when the
        /// read mask has a set bit.
        /// </summary>
        public bool RefToZone { get; set; } = true; // Если правда - то маска записывается в выбранный канал, 
        // Иначе ToMask в канале - 0, в FromZones присваиваем Mask усторйства 

        public int Delay
        {
            get { return delay; }
            set
            {
                delay = value;
            }
        }

        public int TimeWork
        {
            get { return timeWork; }
            set
            {
                timeWork = value;
            }
        }

        private int delay;
        private int timeWork;

        public ChannelConnect()
        {
            Type = EnTypeChannelCommunication.NoneUse;
        }

        /// <summary>
        /// Binds the channel to the given block and relay and clears the condition settings; Type
        /// is left as it was.
        /// </summary>
        public void FillFakeData(int numberModule, int numberRele)
        {
            NumberModule = numberModule;
            NumberToModule = numberRele;
            Delay = 0;
            TimeWork = 0;
            IsMaskZone = false;
            ArrayOperation.FillByteArrayValue(MaskZone, 0x00);
            RefToZone = true;
        }

        public void SetDefault()
        {
            // Only block address 0 has preset functions: relay 1 fire, relay 2 notification start,
            // relay 3 no zone fault, relay 4 alarm; every other relay and every other block gets
            // NoneUse.
            if (NumberModule == 0)
            {
                if (NumberToModule == 1)
                {
                    Type = EnTypeChannelCommunication.ZoneSostFire;
                }
                else
                {
                    if (NumberToModule == 2)
                    {
                        Type = EnTypeChannelCommunication.ZoneSostPuscNotificationOrFire;
                    }
                    else
                    {
                        if (NumberToModule == 3)
                        {
                            Type = EnTypeChannelCommunication.ZoneNoSostFault;
                        }
                        else
                        {
                            if (NumberToModule == 4)
                            {
                                Type = EnTypeChannelCommunication.ZonSostAlarm;
                            }
                            else
                            {
                                Type = EnTypeChannelCommunication.NoneUse;
                            }
                        }

                    }
                }
            }
            else
            {
                Type = EnTypeChannelCommunication.NoneUse;
            }

            IsMaskZone = false;
            ArrayOperation.FillByteArrayValue(MaskZone, 0x00);
            Delay = 0;
            TimeWork = 0;
            RefToZone = true;

        }

        /// <summary>
        /// Setting both numbers to 0 returns the object to the free-slot pool that IsDelete and
        /// GetEmptyChannel test.
        /// </summary>
        public void Delete()
        {
            NumberModule = 0;
            NumberToModule = 0;
            Type = EnTypeChannelCommunication.NoneUse;
            Delay = 0;
            TimeWork = 0;
            IsMaskZone = false;
            ArrayOperation.FillByteArrayValue(MaskZone, 0x00);
            RefToZone = true;
        }

        /// <summary>
        /// Looks the current Type up among the defined values and returns its Description text; a
        /// Type cast from an undefined byte matches nothing and gives an empty string.
        /// </summary>
        public string DisplayType()
        {
            foreach (var t in Enum.GetValues(typeof(EnTypeChannelCommunication)))
            {
                if ((EnTypeChannelCommunication)t == Type)
                {
                    return Extended.GetDescription((Enum)t);
                }
            }
            return "";
        }
        public string DisplayDelay()
        {
            return this.Delay.ToString();
        }
        public string DisplayTimeWork()
        {
            return this.TimeWork.ToString();
        }


        /// <summary>
        /// Lists the numbers of the zones whose bits are set. For example, with bits 0 and 2 of
        /// byte 0 set, the loop adds "1, " and "3, "; TrimEnd drops the trailing space and Remove
        /// drops the last comma, giving "1, 3". An all-zero mask gives an empty string.
        /// </summary>
        public string DisplayMaskZone(byte[] mask)
        {
            string str = "";
            for (int i = 0; i < mask.Length * 8; i++) // проходим по всем битам
            {
                int indByte = i / 8;
                int indbit = i - indByte * 8;
                if ((byte)BitOperation.GetValueFromByte(mask[indByte], indbit, 1) == 0x01) // добавляем для каждого ненулевого бита номер зоны
                {
                    str += (i + 1) + ", ";
                }
            }
            str = str.TrimEnd();
            if (str != "") str = str.Remove(str.Length - 1, 1);
            return str;
        }
        /// <summary>
        /// Unlike SetDefault, this sets Delay and TimeWork to 1 and leaves the block number, relay
        /// number and RefToZone unchanged.
        /// </summary>
        public void SetDefaultValue()
        {
            Type = EnTypeChannelCommunication.NoneUse;
            IsMaskZone = false;
            ArrayOperation.FillByteArrayValue(MaskZone, 0x00);
            Delay = 1;
            TimeWork = 1;
        }

        /// <summary>
        /// Only the pair 0/0 counts as free, so a channel on block 0, relay 1 to 4, is in use.
        /// </summary>
        public bool IsDelete()
        {
            return (NumberModule == 0 && NumberToModule == 0);
        }

        /// <summary>
        /// Scans only as many bytes as both arrays have. Stops at the first set bit of the given
        /// mask and answers whether the channel mask has that same bit; later bits of the given
        /// mask are never checked, and an all-zero mask gives false.
        /// </summary>
        public bool IsZoneToRele(byte[] maskZone)
        {
            for (int i = 0; i < Math.Min(maskZone.Length, MaskZone.Length) * 8; i++) // проходим по всем битам
            {
                int indByte = i / 8;
                int indbit = i - indByte * 8;
                if ((byte)BitOperation.GetValueFromByte(maskZone[indByte], indbit, 1) == 0x01) // находим первый ненулевой бит в посылаемой маске
                {
                    if ((byte)BitOperation.GetValueFromByte(MaskZone[indByte], indbit, 1) == 0x01) // проверяем день ли запрашимаего бита в маске канала замыкания реле
                    {
                        return true;
                    }
                    return false; // если бит не найден
                }

            }
            return false; // если зоны нет (долгий программный код!)
        }

        public bool IsZoneToRele(int zone)
        {
            // Zone is 1-based, so zone 9 becomes bit index 8, that is byte 1, bit 0; zones outside
            // 1 to 48 fall outside the 6-byte mask.
            zone--;
            int indByte = zone / 8;
            int indbit = zone - indByte * 8;
            if ((byte)BitOperation.GetValueFromByte(MaskZone[indByte], indbit, 1) == 0x01) // проверяем день ли запрашимаего бита в маске канала замыкания реле
            {
                return true;
            }
            return false; // если бит не найден
        }

        public void SetZoneToRele(int zone, bool value)
        {
            // Zone is 1-based, as in IsZoneToRele(int), so zone 9 sets byte 1, bit 0.
            zone--;
            int indByte = zone / 8;
            int indbit = zone - indByte * 8;
            this.MaskZone[indByte] = BitOperation.SetValueToByte(MaskZone[indByte], (value ? 1 : 0), indbit);
        }


        // 2v
        public byte[] GetBytes(BlockExtension block, byte[] data, bool isClearArray = true)
        {
            // Writes the channel record into data: byte 0 block, 1 relay, 2 type, 3 mask flag,
            // then delay, working time and the mask from byte 8, so data needs at least 14 bytes.
            // For a block of type None the whole buffer is zeroed, so channels of absent blocks go
            // out empty.
            if (block.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.None)
            {
                ArrayOperation.FillByteArrayValue(data, 0x00);
                return data;
            }
            if (isClearArray) ArrayOperation.FillByteArrayValue(data, 0x00);
            data[0] = (byte)NumberModule;
            data[1] = (byte)NumberToModule;
            data[2] = (byte)this.Type;
            // Flag 0x10 is set when the mask has any set bit. It is computed before the RefToZone
            // clearing below, so it reflects the mask as it was before clearing.
            data[3] = (!ArrayOperation.CompareTwoArray(this.MaskZone, new byte[this.MaskZone.Length]) ? (byte)0x10 : (byte)0);
            byte[] bytes = new byte[2];
            // BitConverter.GetBytes on an int returns four bytes, so this copy fills offsets 4–7.
            // The TimeWork copy then overwrites 6–9 and the mask copy overwrites from 8 onward,
            // which leaves the low two bytes of each value in place on a little-endian machine.
            // The three copies must stay in this order.
            bytes = BitConverter.GetBytes(Delay);
            Array.Copy(bytes, 0, data, 4, bytes.Length);
            bytes = new byte[2];
            bytes = BitConverter.GetBytes(TimeWork);
            Array.Copy(bytes, 0, data, 6, bytes.Length);
            // When false, the channel's own MaskZone is zeroed, not only the output, so the object
            // keeps no zones after serialising.
            if (RefToZone == false)
            {
                ArrayOperation.FillByteArrayValue(MaskZone, 0);
            }
            Array.Copy(MaskZone, 0, data, 8, MaskZone.Length);
            return data;
        }

        /// <summary>
        /// Reads the layout that GetBytes writes, so data needs at least 14 bytes. Delay and
        /// TimeWork come back as unsigned 16-bit values from 0 to 65535, and any nonzero flag byte
        /// sets IsMaskZone.
        /// </summary>
        public void FillObject(byte[] data)
        {
            NumberModule = data[0];
            NumberToModule = data[1];
            // This is a raw byte cast, so undefined values are kept as they are.
            Type = (EnTypeChannelCommunication)data[2];
            IsMaskZone = (data[3] == 0 ? false : true);
            UInt16 val = BitConverter.ToUInt16(data, 4);
            Delay = val;
            val = BitConverter.ToUInt16(data, 6);
            TimeWork = val;
            Array.Copy(data, 8, MaskZone, 0, MaskZone.Length);
            RefToZone = !ArrayOperation.CompareTwoArray(this.MaskZone, new byte[this.MaskZone.Length]);
        }

        public static class StaticBlock
        {
            /// <summary>
            /// Returns the first channel with that block address and relay number, or null.
            /// </summary>
            public static ChannelConnect GetChannelByAddress(int numberBlock, int numberRele, List<ChannelConnect> listChannel)
            {
                return listChannel.FirstOrDefault(x => x.NumberModule == numberBlock && x.NumberToModule == numberRele);
            }

            /// <summary>
            /// Uses the same test as IsDelete and returns the first free slot, or null.
            /// </summary>
            public static ChannelConnect GetEmptyChannel(List<ChannelConnect> listChannel)
            {
                return listChannel.FirstOrDefault(x => x.NumberModule == 0 && x.NumberToModule == 0);
            }
        }
    }



    /// <summary>
    /// Класс модуля расширения
    /// </summary>
    public class BlockExtension
    {
        /// <summary>
        /// These flags are cleared only here, by SetDefault and by Delete.
        /// </summary>
        public bool isNew { get; set; } = false;
        public bool isChange { get; set; } = false; // если блоку была присвоена другая функция


        /// <summary>
        /// The value goes into byte 0 of the block record.
        /// </summary>
        public enum EnTypeBlockExtension // 4 бита
        {
            [Description("Блок не существует")]
            None = 0x00,

            [Description("Дополнительная панель")]
            PanelExtension = 0x02,

            [Description("Блок реле")]
            BlockRele = 0x09,

            [Description("Блок электронных ключей")]
            BlockKey = 0x0A,

            [Description("УРС")]
            Pult = 0x0B,
            
            [Description("Коммуникатор ВЕТТА-МК")]
            ModemMK = 0x0C,
        }

        public EnTypeBlockExtension Type { get; set; } // 4 бита - тип устройства (00 - блок не существует)
        public int Address { get; set; } // 8 бит - 

        public int FlagsNetwork { get; set; }   // 8 бит - Свойство Host (управляющий модуль)

        public int ServiceField { get; set; }

        /// <summary>
        /// All zeros means the block is deleted (see IsDelete). FillObject sets every byte to 0x01
        /// for address 0, so that block always counts as present.
        /// </summary>
        public byte[] Identificator { get; set; } = new byte[4]; // serial number или какое-то уникальное значение

        public bool IsAdd { get; set; }
        public int SubType { get; set; }

        // 16v
        public bool ControlLineAdress { get; set; } // 1 бит - указывает что есть контроль в ШС - адрес конфликтует
        public bool ControlLineTM { get; set; } // 1 бит - указывает что есть контроль в ШС - трешбаттон - нажата

        public OutDKP OutDKP { get; set; } = new OutDKP();


        /// <summary>
        /// A relay block claims channels, and any other type frees the channels registered for this
        /// block's Address, so Address must be set before this call.
        /// </summary>
        public void SetTypeBlock(EnTypeBlockExtension newType, List<ChannelConnect> listChannels)
        {
            Type = newType;
            if (Type != EnTypeBlockExtension.BlockRele)
            {
                ClearChannel(listChannels);
            }
            else
            {
                CreateChannels(listChannels);
            }
        }

        public EnTypeBlockExtension GetTypeBlock()
        {
            return Type;
        }

        /// <summary>
        /// Addresses 41 and 42 become extra panels, 50 becomes no block, and every other address,
        /// including 0, becomes a relay block. Only Type and Address are set.
        /// </summary>
        public void FillFakeData(int address)
        {
            if (address >= 41 && address <= 42)
            {
                Type = EnTypeBlockExtension.PanelExtension;
            }
            else
            {
                if (address == 50)
                {
                    Type = EnTypeBlockExtension.None;
                }
                else
                {
                    if (address == 0x00)
                    {
                        Type = EnTypeBlockExtension.BlockRele;
                    }
                    else
                    {
                        Type = EnTypeBlockExtension.BlockRele;
                    }
                }
            }
            Address = address;
        }

        /// <summary>
        /// For relays 1 to 4, reuses the channel already bound to this address and relay, or else
        /// takes the first free slot. When the list has no free slot, that relay gets no channel
        /// and nothing reports it.
        /// </summary>
        public void CreateChannels(List<ChannelConnect> listChannels)
        {
            for (int i = 1; i <= 4; i++)
            {
                var item = listChannels.Find(c => c.NumberModule == Address && c.NumberToModule == i);
                if (item == null)
                {
                    // есть ли свободный слот
                    item = listChannels.Find(c => c.IsDelete());
                }
                if (item != null)
                {
                    item.FillFakeData(Address, i);
                }
            }
        }

        public void ClearChannel(List<ChannelConnect> listChannels)
        {
            // чистим все каналы этого блока
            var listTempChannels = listChannels.FindAll(x => (x.NumberModule == Address) && (x.NumberToModule != 0));
            foreach (var item in listTempChannels)
            {
                item.Delete();
            }
        }

        // 2v
        public byte[] GetBytes(byte[] data, bool isClearArray = true)
        {
            // Deleted blocks and blocks of type None are sent as an all-zero record, the same as a
            // block that does not exist.
            if ((IsDelete() == true) || (Type == EnTypeBlockExtension.None))
            {
                ArrayOperation.FillByteArrayValue(data, 0x00);
                return data;
            }

            // Layout: byte 0 type, 1 address, 2 network flags, 3 subtype, 4–7 identifier. data
            // needs at least 8 bytes, and the remaining bytes are not written.
            if (isClearArray) ArrayOperation.FillByteArrayValue(data, 0x00);
            data[0] = (byte)this.Type;
            data[1] = (byte)this.Address;
            data[2] = (byte)FlagsNetwork;
            data[3] = (byte)SubType;
            Array.Copy(Identificator, 0, data, 4, Identificator.Length);

            return data;
        }

        public void FillObject(byte[] data, List<ChannelConnect> listChannels)
        {
            Type = (EnTypeBlockExtension)data[0];
            Address = data[1];
            // Runs before the address-0 override below, so creating or clearing channels follows
            // the type byte from data even when Address is 0.
            SetTypeBlock(Type, listChannels);
            FlagsNetwork = data[2];
            SubType = data[3];
            Array.Copy(data, 4, Identificator, 0, Identificator.Length);
            // Block 0 is always treated as a relay block with a nonzero identifier, whatever the
            // record says, so IsDelete never reports it as deleted.
            if (Address == 0)
            {
                Type = EnTypeBlockExtension.BlockRele;
                ArrayOperation.FillByteArrayValue(Identificator, 0x01);
            }
        }

        /// <summary>
        /// Resets the settings but keeps Type.
        /// </summary>
        public void SetDefault()
        {
            isNew = false;
            isChange = false;
            this.Address = 0;
            this.FlagsNetwork = 0;
            this.ServiceField = 0;
            ArrayOperation.FillByteArrayValue(Identificator, 0x00);
            IsAdd = false;
            this.SubType = 0;
            ControlLineAdress = false;
            ControlLineTM = false;
            this.OutDKP.SetDefault();
        }

        /// <summary>
        /// Keeps Address, so the emptied block stays at its place and FindEmptyBlock can hand it
        /// out again; zeroing Identificator is what marks it deleted.
        /// </summary>
        public void Delete()
        {
            isNew = false;
            isChange = false;
            this.Type = BlockExtension.EnTypeBlockExtension.None;
            this.FlagsNetwork = 0;
            this.ServiceField = 0;
            ArrayOperation.FillByteArrayValue(Identificator, 0x00);
        }

        public bool IsDelete()
        {
            return ArrayOperation.CompareTwoArray(this.Identificator, new byte[this.Identificator.Length]);
        }

        private void IdentificatorClear()
        {
            ArrayOperation.FillByteArrayValue(Identificator, 0x00);
        }

        public static class StaticBlock
        {
            /// <summary>
            /// Extension panels take free slots at addresses 41 to 43, and every other type takes a
            /// free slot above 43; returns null if none is left.
            /// </summary>
            public static BlockExtension FindEmptyBlock(List<BlockExtension> list, EnTypeBlockExtension type)
            {
                BlockExtension block;
                if (type == EnTypeBlockExtension.PanelExtension)
                {
                    block = list.FirstOrDefault(x => x.IsDelete() && x.Address >= 41 && x.Address <= 43);
                }
                else
                {
                    block = list.FirstOrDefault(x => x.IsDelete() && x.Address > 43);
                }
                return block;
            }

            /// <summary>
            /// Compares all identifier bytes for an exact match, and the first match wins; returns
            /// null if no block matches.
            /// </summary>
            public static BlockExtension GetBlockBySerialNumber(List<BlockExtension> listBlock, byte[] identificator)
            {
                foreach (var block in listBlock)
                {
                    if (ArrayOperation.CompareTwoArray(block.Identificator, identificator))
                    {
                        return block;
                    }
                }

                return null;
            }

            public static BlockExtension GetBlockByAddress(List<BlockExtension> listBlock, int address)
            {
                return listBlock.FirstOrDefault(x => x.Address == address);

            }

            /// <summary>
            /// True while fewer than six key blocks with a nonzero address are in use.
            /// </summary>
            public static bool IsFreePlaceBlock(List<BlockExtension> listBlock)
            {
                return listBlock.FindAll(x => (!x.IsDelete()) && (x.Type == BlockExtension.EnTypeBlockExtension.BlockKey) && (x.Address > 0)).Count < 6;
            }
        }
    }

    /// <summary>
    /// Three output flags; SetDefault switches all of them on and is called by
    /// BlockExtension.SetDefault.
    /// </summary>
    public class OutDKP
    {
        public bool Out1 { get; set; }
        public bool Out2 { get; set; }
        public bool Out3 { get; set; }

        public void SetDefault()
        {
            this.Out1 = true;
            this.Out2 = true;
            this.Out3 = true;
        }
    }

    /// <summary>
    /// Bus settings held as plain values; only isUse, TimeBorderFaultBlock (30) and
    /// RepeatSendFaultBlock (5) start nonzero.
    /// </summary>
    public class RS485
    {
        public bool Crypto { get; set; } // использование криптографической подписи
        public int MaxLengthTransaction { get; set; }

        public bool isUse { get; set; } = true; // использовать ли RS485

        public int TimeBorderFaultBlock { get; set; } = 30; // время, после которого блок получим статус неисправности
        public int RepeatSendFaultBlock { get; set; } = 5;  // количество запросов, после которых блок получим статус неисправности
        public int PeriodSendCmd { get; set; } // какие посылки не слать - или все сразу передавать, что не слать - номер таймслота
        public int SizePause { get; set; }/// размер паузы между передачей запроса от ДКП и ответом устройства
        public int AddressLinePult { get; set; } //  адрес линии управляющего пульта
    }
}
