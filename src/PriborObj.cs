/*
 * Keeps the panel's whole configuration as object lists and converts it to and from one flat byte
 * image, DataPriborSett, which is cut into fixed-size blocks. Each kind of content (time, power
 * outputs, RS485, zones, devices, keys, extension blocks, channel links, names) owns a range of
 * block addresses, registered in ListBlocksSetting by CreateBlockSettings. GetBytes walks these
 * ranges and overlays object fields onto the image, and FillObject reads them back into the
 * objects. GetArrayByteBlock and SetDataToByteArray do all slicing through StaticData.Pribor, so
 * the conversions act on that shared instance's image and settings. GetBytesForFile and
 * LoadDataForFile wrap the image in a 6-byte header for saving and loading.
 */
using LibraryVMV;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Sytatia
{
    /// <summary>
    /// The object lists are built once in the constructor with fixed counts from StaticData, and
    /// later code fills existing entries in place rather than adding or removing them, so the list
    /// order matches the order of the slots in the image.
    /// </summary>
    public class PriborObj
    {
        public List<Zone> Zones
        {
            get; set;
        } = new List<Zone>();
        public List<Device> Devices
        {
            get; set;
        } = new List<Device>();
        public List<Key> Keys
        {
            get; set;
        } = new List<Key>();
        public List<BlockExtension> Blocks
        {
            get; set;
        } = new List<BlockExtension>();
        public List<ChannelConnect> ChannelConnection
        {
            get; set;
        } = new List<ChannelConnect>();
        public RS485 RS485Paramm
        {
            get; set;
        } = new RS485();
        /// <summary>
        /// Property over the public identificator field; the constructor sets it to 4 bytes, which
        /// GetBytesForFile copies into header bytes 2 to 5.
        /// </summary>
        public byte[] Identificator
        { get { return identificator; } set { identificator = value; } }


        public List<int> ListNoApplyDevice = new List<int>();
        public byte[] identificator;
        /// <summary>
        /// Flat settings image of 100,000 bytes; block address N starts at byte N ×
        /// SizeBlockDataNoAddress. LoadDataForFile replaces it with an array as long as the loaded
        /// data.
        /// </summary>
        public byte[] DataPriborSett
        {
            get; set;
        } = new byte[0x186A0];
        public DateTime DTime
        {
            get; set;
        }
        public string VersSW;
        public string VersFW;

        /// <summary>
        /// Written as header byte 0 of a saved file, with SubTypePriborByte as byte 1;
        /// LoadDataForFile skips both without reading them.
        /// </summary>
        public byte TypePriborByte;
        public byte SubTypePriborByte;
        public enSourceConfig sourceConfig;

        /// <summary>
        /// Stored as a single byte at index 3 of the CB block; FillObject casts that byte straight
        /// back, so a value outside 0 to 2 gives an enum value with no name.
        /// </summary>
        public enum enAlgoritmFire
        {
            [Description("Алгоритм А")]
            AlgoritmA,
            [Description("Алгоритм В")]
            AlgoritmB,
            [Description("Алгоритм С")]
            AlgoritmC
        }
        public enAlgoritmFire AlgoritmFire;

        /// <summary>
        /// Sets up empty version strings and the 4-byte identifier, then the default object lists,
        /// then the block address table that every image conversion depends on.
        /// </summary>
        public PriborObj()
        {
            identificator = new byte[4];
            VersSW = "";
            VersFW = "";
            CreateLists();
            CreateBlockSettings();
        }
        public List<BlockSetting> ListBlocksSetting = new List<BlockSetting>();
        /// <summary>
        /// Finds the first device with this number; NUL characters in its name become spaces, so a
        /// name read from fixed-size bytes keeps its length. An unknown number gives an empty
        /// string.
        /// </summary>
        public string GetNameDeviceByNumber(int number)
        {
            Device device = Devices.Find(x => x.NumberDevice == number);
            if (device != null)
                return device.Description.Replace('\0', ' ');
            else return "";
        }
        public string GetNameZoneByNumber(int number)
        {
            Zone zone = Zones.Find(x => x.Number == number);
            if (zone != null)
                return zone.Description.Replace('\0', ' ');
            else return "";
        }
        public string GetNameKeyByNumber(int number)
        {
            Key key = Keys.Find(x => x.Number == number);
            if (key != null)
                return key.Description.Replace('\0', ' ');
            else return "";
        }
        /// <summary>
        /// Resets the fire algorithm to A and asks every zone, device, key, extension block and
        /// channel link to reset itself; the lists keep their entries and order.
        /// </summary>
        public void SetDefault()
		{
			AlgoritmFire = enAlgoritmFire.AlgoritmA;
            foreach (Zone zone in Zones)
                zone.SetDefault();
            foreach (Device device in Devices)
                device.SetDefault();
            foreach (Key key in Keys)
                key.SetDefault();
            foreach (BlockExtension blockExtension in Blocks)
                blockExtension.SetDefault();
            foreach (ChannelConnect channelConnect in ChannelConnection)
                channelConnect.SetDefault();
        }
        /// <summary>
        /// Reads the first 4 bytes as a signed Unix second count. FromUnixTimeSeconds gives a zero
        /// offset and ToOffset with that same offset keeps it, so DTime holds the UTC reading as a
        /// plain wall-clock time with no local shift, the reverse of GetTimeToArray.
        /// </summary>
        public void SetDateTime(byte[] data)
        {
            DateTimeOffset dateTimeOffset = DateTimeOffset.FromUnixTimeSeconds(BitConverter.ToInt32(data, 0));
            DTime = dateTimeOffset.ToOffset(dateTimeOffset.Offset).DateTime;
        }
        public void SetDateTimePC()
        {
            DTime = DateTime.Now;
        }
        /// <summary>
        /// Encodes DTime so that the panel's count of seconds matches the wall-clock reading. For
        /// example, at UTC+3 a DTime of 12:00 is first moved to 15:00 local, which is 12:00 UTC, so
        /// the seconds stand for 12:00. Only whole offset hours are added; offset minutes are
        /// dropped.
        /// </summary>
        public byte[] GetTimeToArray()
        {
            DateTimeOffset dtO;
            long time = 0;
            // If the conversion throws (a fresh DTime of 01.01.0001 moved east of Greenwich), the
            // time falls back to the start of 1971 so that a value can still be written.
            try
            {
                dtO = new DateTimeOffset(DTime);
                dtO = new DateTimeOffset(DTime.AddHours(dtO.Offset.Hours));
                time = dtO.ToUnixTimeSeconds();
            }
            catch
            {
                dtO = new DateTimeOffset(new DateTime(1971, 01, 01));
                time = dtO.ToUnixTimeSeconds();
            }
            // The long is cut to 32 bits and returned as 4 bytes in BitConverter's byte order,
            // which is the order SetDateTime reads.
            return BitConverter.GetBytes((int)time);
        }
        /// <summary>
        /// Builds the text as day.month.year hour:minute:second, with two-digit parts and the full
        /// year.
        /// </summary>
        public string DisplayDateTime()
        {
            return
                "Время прибора: " +
                DTime.Day.ToString("00") + "." + DTime.Month.ToString("00") + "." + DTime.Year.ToString() + " " +
                DTime.Hour.ToString("00") + ":" + DTime.Minute.ToString("00") + ":" + DTime.Second.ToString("00");
        }
        /// <summary>
        /// Returns a new list of the devices whose IsDelete is false; changes to that list do not
        /// affect Devices.
        /// </summary>
        public List<Device> GetDeviceNoDelete()
        {
            return Devices.Where(x => !x.IsDelete()).ToList();
        }
        public enum EnTypePartInterfice
        {
            None,
            Device,
            Key,
            Zone,
            Rele
        }
        /// <summary>
        /// Rebuilds every list from scratch: zones numbered from 1, devices and keys given their
        /// index, then the extension blocks and channel links.
        /// </summary>
        public void CreateLists()
        {
            Zones.Clear();
            for (int i = 0; i < StaticData.CountZone; i++)
            {
                Zone zone = new Zone() { Number = i + 1 };
                Zones.Add(zone);
            }

            Devices.Clear();
            for (int i = 0; i < StaticData.CountDevice; i++)
            {
                Device device = new Device(i);
                Devices.Add(device);
            }

            Keys.Clear();
            for (int i = 0; i < StaticData.CountKey; i++)
            {
                Key key = new Key(i);
                Keys.Add(key);
            }

            ChannelConnection.Clear();

            Blocks.Clear();
            // The loop runs to CountBlock inclusive, so it makes CountBlock + 1 blocks.
            // FillFakeData gets 0 for the first block and 41, 42 and so on for the rest.
            for (int i = 0; i <= StaticData.CountBlock; i++)
            {
                BlockExtension block = new BlockExtension();
                block.FillFakeData(i == 0 ? 0 : i + 40);
                Blocks.Add(block);
            }
            // The four relay channels on module 0 come first, and the loop below adds CountChannel
            // − 4 empty links, so the list holds CountChannel entries in total.
            CreateCannalChannelRelePribor();
            for (int i = 0; i < StaticData.CountChannel - 4; i++)
                ChannelConnection.Add(new ChannelConnect());
        }
        /// <summary>
        /// Registers the block address range for each content type. GetArrayByteBlock and
        /// SetDataToByteArray take the first setting of a type, so a type needs to be registered
        /// before any conversion, and only the first registration of a type is used.
        /// </summary>
        public void CreateBlockSettings()
        {
            AddBlocks(BlockSetting.EnTypeBlock.TimePribor, 1);
            AddBlocks(BlockSetting.EnTypeBlock.InPower, 2, 5);
            AddBlocks(BlockSetting.EnTypeBlock.RS485, 51, 52);
            AddBlocks(BlockSetting.EnTypeBlock.RS485_111, 111, 111);
            AddBlocks(BlockSetting.EnTypeBlock.CB, 53, 53);
            AddBlocks(BlockSetting.EnTypeBlock.ChannelCommutation, 61, 88);
            AddBlocks(BlockSetting.EnTypeBlock.DopBlocks, 101, 110);
            AddBlocks(BlockSetting.EnTypeBlock.Devices, 151, 350);
            AddBlocks(BlockSetting.EnTypeBlock.Zones, 351, 400);
            AddBlocks(BlockSetting.EnTypeBlock.Keys, 401, 655);
            AddBlocks(BlockSetting.EnTypeBlock.TextZone, 1024, 1071);
            AddBlocks(BlockSetting.EnTypeBlock.TextDevice, 1072, 1272);
            AddBlocks(BlockSetting.EnTypeBlock.TextKeys, 1272, 1526);
        }
        public void AddBlocks(BlockSetting.EnTypeBlock type, int address, int addressRight = 1)
        {
            BlockSetting blockSetting = new BlockSetting(type, address, addressRight);
            ListBlocksSetting.Add(blockSetting);
        }
        /// <summary>
        /// Output layout: byte 0 is the type, byte 1 the subtype, bytes 2 to 5 the identifier, and
        /// the rest is the image. GetBytes returns the shared DataPriborSett array itself, and
        /// Array.Copy copies it into the new buffer.
        /// </summary>
        public byte[] GetBytesForFile()
        {
            byte[] sett = GetBytes(null, false);
            byte[] loadData = new byte[sett.Length + 6];
            loadData[0] = TypePriborByte;
            loadData[1] = SubTypePriborByte;
            Array.Copy(Identificator, 0, loadData, 2, Identificator.Length);
            Array.Copy(sett, 0, loadData, 6, sett.Length);
            return loadData;
        }
        /// <summary>
        /// Drops the 6-byte header, places the rest as the new image of StaticData.Pribor and then
        /// fills that instance's objects from it. Data shorter than 6 bytes gives a negative array
        /// length, which throws.
        /// </summary>
        public void LoadDataForFile(byte[] LoadData)
        {
            // The image has to be in DataPriborSett before FillObject runs, because every section
            // except the time reads its block through GetArrayByteBlock from DataPriborSett.
            byte[] datesettings = new byte[LoadData.Length - 6];
            Array.Copy(LoadData, 6, datesettings, 0, datesettings.Length);
            StaticData.Pribor.DataPriborSett = new byte[datesettings.Length];
            Array.Copy(datesettings, 0, StaticData.Pribor.DataPriborSett, 0, datesettings.Length);
            StaticData.Pribor.FillObject(datesettings);
        }
        /// <summary>
        /// Writes the objects into StaticData.Pribor's image section by section and returns that
        /// array. Each section reads its current block, overwrites the bytes it owns and writes the
        /// block back, so bytes that no section sets keep their earlier values from the image.
        /// </summary>
        public byte[] GetBytes(byte[] data, bool isClearArray = true)
        {
            byte[] arrayBlock;
            int offset = 0;

            #region TimePribor=1

            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TimePribor);
            byte[] timeBA = GetTimeToArray();
            Array.Copy(timeBA, 0, arrayBlock, 0, timeBA.Length);
            // The time block is written first; only its first 4 bytes change.
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.TimePribor);
            #endregion

            #region InPower=2
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.InPower);
            if (arrayBlock.Length != 0)
            {
                // The relay block at address 0 holds output bytes 0 to 2. The panel extensions at
                // addresses 41, 42 and 43 hold bytes 58 to 60, 116 to 118 and 174 to 176. If a
                // block is missing, its bytes keep their old values.
                BlockExtension block = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && x.Address == 0);
                if (block != null)
                {
                    arrayBlock[0] = (byte)(block.OutDKP.Out1 ? 1 : 0);
                    arrayBlock[1] = (byte)(block.OutDKP.Out2 ? 1 : 0);
                    arrayBlock[2] = (byte)(block.OutDKP.Out3 ? 1 : 0);
                }

                BlockExtension block2 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension && x.Address == 41);
                if (block2 != null)
                {
                    arrayBlock[58] = (byte)(block2.OutDKP.Out1 ? 1 : 0);
                    arrayBlock[59] = (byte)(block2.OutDKP.Out2 ? 1 : 0);
                    arrayBlock[60] = (byte)(block2.OutDKP.Out3 ? 1 : 0);
                }

                BlockExtension block3 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension && x.Address == 42);
                if (block3 != null)
                {
                    arrayBlock[116] = (byte)(block3.OutDKP.Out1 ? 1 : 0);
                    arrayBlock[117] = (byte)(block3.OutDKP.Out2 ? 1 : 0);
                    arrayBlock[118] = (byte)(block3.OutDKP.Out3 ? 1 : 0);
                }

                BlockExtension block4 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension && x.Address == 43);
                if (block4 != null)
                {
                    arrayBlock[174] = (byte)(block4.OutDKP.Out1 ? 1 : 0);
                    arrayBlock[175] = (byte)(block4.OutDKP.Out2 ? 1 : 0);
                    arrayBlock[176] = (byte)(block4.OutDKP.Out3 ? 1 : 0);
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.InPower);
            #endregion

            #region RS485=51,52
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.RS485);
            if (arrayBlock.Length != 0)
            {
                // Byte 0 of the RS485 block is not written here, so it keeps what the image
                // already held.
                arrayBlock[1] = (byte)(RS485Paramm.Crypto ? 1 : 0);
                arrayBlock[2] = (byte)(RS485Paramm.MaxLengthTransaction);
                arrayBlock[3] = (byte)(RS485Paramm.TimeBorderFaultBlock);
                arrayBlock[4] = (byte)(RS485Paramm.RepeatSendFaultBlock);
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.RS485);
            #endregion

            #region RS485_111=111
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.RS485_111);
            if (arrayBlock.Length != 0)
            {
                arrayBlock[0] = (byte)(RS485Paramm.AddressLinePult);
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.RS485_111);
            #endregion

            #region CB=53
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.CB);
            // Assumes the relay block at address 0 exists; FillObject makes sure one does after
            // loading.
            BlockExtension block1 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && x.Address == 0);
            arrayBlock[1] = (byte)(block1.ControlLineTM ? 1 : 0);
            arrayBlock[2] = (byte)(block1.ControlLineAdress ? 1 : 0);
            arrayBlock[3] = (byte)AlgoritmFire;
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.CB);
            #endregion

            #region Zones=351,400
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.Zones);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Zone zone in Zones)
                {
                    // Only zones numbered 1 to 47 get a slot; the others are skipped without using
                    // up space.
                    if (zone.Number > 47) continue;
                    // Each zone writes into a fresh zeroed buffer of one block. It is also told
                    // whether any device of this zone is marked mixed, as judged from the whole
                    // device list.
                    byte[] zoneProp = zone.GetBytes(new byte[StaticData.usbObject.SizeBlockDataNoAddress], Zone.ZoneStaticClass.IsMixedDevice(Devices, zone.Number), true);
                    Array.Copy(zoneProp, 0, arrayBlock, offset, zoneProp.Length);
                    offset += zoneProp.Length;
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.Zones);
            #endregion

            #region Device=151,350
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.Devices);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Device device in Devices)
                {
                    // Every device is written in list order, one block each, so the device at
                    // index i lands at byte i × SizeBlockDataNoAddress of the range.
                    byte[] deviceProp = device.GetBytes(new byte[StaticData.usbObject.SizeBlockDataNoAddress], true);
                    Array.Copy(deviceProp, 0, arrayBlock, offset, deviceProp.Length);
                    offset += deviceProp.Length;
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.Devices);
            #endregion

            #region Keys=401,655
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.Keys);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Key key in Keys)
                {
                    byte[] keyProp = key.GetBytes(new byte[StaticData.usbObject.SizeBlockDataNoAddress], true);
                    Array.Copy(keyProp, 0, arrayBlock, offset, keyProp.Length);
                    offset += keyProp.Length;
                }

            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.Keys);
            #endregion

            #region DopBlocks=101,110
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.DopBlocks);
            // Unlike the other sections, this one starts from an all-zero buffer, so slots that no
            // block fills are cleared instead of keeping old content.
            arrayBlock = new byte[arrayBlock.Length];
            if (arrayBlock.Length != 0)//пополняю только не нулывой блок(релейный)
            {
                offset = 0;
                foreach (BlockExtension block in Blocks)
                {
                    // The relay block at address 0 gets no slot here; its settings go to the
                    // InPower and CB sections instead.
                    if (block.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && block.Address == 0)
                        continue;
                    byte[] blockProp = block.GetBytes(new byte[StaticData.usbObject.SizeBlockDataNoAddress], true);
                    Array.Copy(blockProp, 0, arrayBlock, offset, blockProp.Length);
                    offset += blockProp.Length;
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.DopBlocks);
            #endregion

            #region ChannelCommutation=61,88
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.ChannelCommutation);
            // As for DopBlocks, the buffer starts all-zero, so the slots left over at the end are
            // cleared instead of keeping old links.
            arrayBlock = new byte[arrayBlock.Length];
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (ChannelConnect channel in ChannelConnection)
                {
                    // A link is written only if some block has the link's NumberModule as its
                    // address. Links with no such block are skipped, and the links after them move
                    // up one slot.
                    BlockExtension block = Blocks.Find(x => x.Address == channel.NumberModule);
                    if (block != null)
                    {
                        byte[] channelProp = channel.GetBytes(block, new byte[StaticData.usbObject.SizeBlockDataNoAddress], true);
                        Array.Copy(channelProp, 0, arrayBlock, offset, channelProp.Length);
                        offset += channelProp.Length;
                    }
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.ChannelCommutation);
            #endregion

            #region TextZone=1024,1071
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TextZone);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Zone zone in Zones)
                {
                    if (zone.Number > 47) continue;
                    // Names use the same zone filter as the zone data, so name slot i belongs to
                    // the same zone as data slot i.
                    byte[] zoneProp = zone.GetBytesName(new byte[StaticData.usbObject.SizeBlockDataNoAddress]);
                    Array.Copy(zoneProp, 0, arrayBlock, offset, zoneProp.Length);
                    offset += zoneProp.Length;
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.TextZone);
            #endregion

            #region TextDevice=1072,1272
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TextDevice);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Device device in Devices)
                {
                    byte[] deviceProp = device.GetBytesName(new byte[StaticData.usbObject.SizeBlockDataNoAddress]);
                    Array.Copy(deviceProp, 0, arrayBlock, offset, deviceProp.Length);
                    offset += deviceProp.Length;
                }
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.TextDevice);
            #endregion

            #region TextKeys=1272,1526
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TextKeys);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Key key in Keys)
                {
                    byte[] keyProp = key.GetBytesName(new byte[StaticData.usbObject.SizeBlockDataNoAddress]);
                    Array.Copy(keyProp, 0, arrayBlock, offset, keyProp.Length);
                    offset += keyProp.Length;
                }

            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.TextKeys);
            #endregion

            // Returns StaticData.Pribor's image array itself, so later changes to the image show
            // through the returned reference.
            return StaticData.Pribor.DataPriborSett;
        }
        /// <summary>
        /// Reverse of GetBytes. The time comes from the data argument, but every other section
        /// reads StaticData.Pribor's DataPriborSett, so the caller must load the image there first.
        /// The order matters: extension blocks are rebuilt before the CB and InPower sections,
        /// which look blocks up by address.
        /// </summary>
        public void FillObject(byte[] data)
        {
            byte[] arrayBlock;
            int offset = 0;

            #region Time=1
            byte[] timeBA = new byte[4];
            // The time sits at block address 1, so it starts one block into the data.
            Array.Copy(data, StaticData.usbObject.SizeBlockDataNoAddress, timeBA, 0, timeBA.Length);
            SetDateTime(timeBA);
            #endregion

            #region RS485=51,52
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.RS485);
            if (arrayBlock.Length != 0)
            {
                RS485Paramm.Crypto = arrayBlock[1] == 0 ? false : true;
                RS485Paramm.MaxLengthTransaction = arrayBlock[2];
                RS485Paramm.TimeBorderFaultBlock = arrayBlock[3];
                RS485Paramm.RepeatSendFaultBlock = arrayBlock[4];
            }
            // Writes back the RS485 block it has just read, so the image stays the same.
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.RS485);
            #endregion

            #region RS485_111 = 111
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.RS485_111);
            if (arrayBlock.Length != 0)
            {
                RS485Paramm.AddressLinePult = arrayBlock[0];
            }
            SetDataToByteArray(arrayBlock, BlockSetting.EnTypeBlock.RS485_111);
            #endregion

            #region Zones=351,400
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.Zones);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Zone zone in Zones)
                {
                    // Uses the same filter as GetBytes so the zone slots line up.
                    if (zone.Number > 47) continue;
                    byte[] zoneArray = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, zoneArray, 0, zoneArray.Length);
                    zone.FillObject(zoneArray);
                    offset += zoneArray.Length;
                }
            }
            #endregion

            #region Devices=151,350
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.Devices);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Device device in Devices)
                {
                    byte[] deviceArray = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, deviceArray, 0, deviceArray.Length);
                    device.FillObject(deviceArray);
                    offset += deviceArray.Length;
                }
            }
            #endregion

            #region Keys=401,655
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.Keys);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                foreach (Key key in Keys)
                {
                    byte[] keyArray = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, keyArray, 0, keyArray.Length);
                    key.FillObject(keyArray);
                    offset += keyArray.Length;
                }
            }
            #endregion

            #region DopBlocks=101,110
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.DopBlocks);
            if (arrayBlock.Length != 0)
            {
                offset = 0;
                // Walks every one-block slot of the range in turn, whatever the length of the
                // Blocks list.
                while (offset < arrayBlock.Length)
                {
                    byte[] blockArray = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, blockArray, 0, blockArray.Length);
                    offset += blockArray.Length;
                    // A slot whose byte 0 or byte 1 is zero is treated as empty and skipped. Byte
                    // 1 is then used as the address to find the matching block in the list.
                    if (blockArray[0] == 0 || blockArray[1] == 0)
                        continue;

                    BlockExtension block1 = BlockExtension.StaticBlock.GetBlockByAddress(StaticData.Pribor.Blocks, blockArray[1]);
                    if (block1 != null)
                    {
                        // The block is cleared before it is filled, so no settings from its
                        // earlier type carry over.
                        block1.Delete();
                        block1.FillObject(blockArray, ChannelConnection);
                    }
                }
            }
            // Makes sure a relay block exists at address 0, because the CB section below and
            // GetBytes both use it. The first block of type None is turned into it; if there is
            // none, no relay block is created.
            if (!Blocks.Any(x => x.Address == 0 && x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele))
            {
                BlockExtension block1 = Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.None);
                if (block1 != null)
                {
                    block1.Address = 0;
                    block1.SetTypeBlock(BlockExtension.EnTypeBlockExtension.BlockRele, ChannelConnection);
                }
            }
            // Sorts blocks by address, so the list order after loading can differ from the order
            // of the slots in the image.
            Blocks.Sort((x, y) =>
            {
                return x.Address.CompareTo(y.Address);
            });
            #endregion

            #region CB=53

            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.CB);
            // This block's two control-line flags come from bytes 1 and 2 of the CB block; any
            // nonzero byte counts as true.
            BlockExtension block = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && x.Address == 0);
            block.ControlLineTM = Convert.ToBoolean(arrayBlock[1]);
            block.ControlLineAdress = Convert.ToBoolean(arrayBlock[2]);
            AlgoritmFire = (enAlgoritmFire)arrayBlock[3];
            #endregion

            #region InPower=2
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.InPower);
            if (arrayBlock.Length != 0)
            {
                BlockExtension block1 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && x.Address == 0);
                if (block1 != null)
                {
                    block1.OutDKP.Out1 = Convert.ToBoolean(arrayBlock[0]);
                    block1.OutDKP.Out2 = Convert.ToBoolean(arrayBlock[1]);
                    block1.OutDKP.Out3 = Convert.ToBoolean(arrayBlock[2]);
                }

                BlockExtension block2 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension && x.Address == 41);
                if (block2 != null)
                {
                    block2.OutDKP.Out1 = Convert.ToBoolean(arrayBlock[58]);
                    block2.OutDKP.Out2 = Convert.ToBoolean(arrayBlock[59]);
                    block2.OutDKP.Out3 = Convert.ToBoolean(arrayBlock[60]);
                }

                BlockExtension block3 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension && x.Address == 42);
                if (block3 != null)
                {
                    block3.OutDKP.Out1 = Convert.ToBoolean(arrayBlock[116]);
                    block3.OutDKP.Out2 = Convert.ToBoolean(arrayBlock[117]);
                    block3.OutDKP.Out3 = Convert.ToBoolean(arrayBlock[118]);
                }

                BlockExtension block4 = StaticData.Pribor.Blocks.FirstOrDefault(x => x.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.PanelExtension && x.Address == 43);
                if (block4 != null)
                {
                    block4.OutDKP.Out1 = Convert.ToBoolean(arrayBlock[174]);
                    block4.OutDKP.Out2 = Convert.ToBoolean(arrayBlock[175]);
                    block4.OutDKP.Out3 = Convert.ToBoolean(arrayBlock[176]);
                }
            }
            #endregion

            #region ChannelCommutation=61,88
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.ChannelCommutation);
            if (arrayBlock.Length != 0)
            {
                // Reads 28 slots, one block each. A temporary link parses the slot only to learn
                // its module and channel numbers; the existing link with those numbers is then
                // filled from the same bytes. Slots that match no link are dropped, and the list
                // never grows.
                for (int i = 0; i < 28; i++)
                {
                    offset = (i) * StaticData.usbObject.SizeBlockDataNoAddress;
                    ChannelConnect channel = new ChannelConnect();
                    byte[] channelArray = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, channelArray, 0, channelArray.Length);
                    channel.FillObject(channelArray);
                    ChannelConnect channel1 = ChannelConnect.StaticBlock.GetChannelByAddress(channel.NumberModule, channel.NumberToModule, StaticData.Pribor.ChannelConnection);
                    if (channel1 != null)
                    {
                        channel1.FillObject(channelArray);
                    }
                }
            }
            #endregion

            #region TextZone=1024,1071 
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TextZone);
            if (arrayBlock.Length != 0)
            {
                offset = 0;

                foreach (Zone zone in Zones)
                {
                    // Uses the same zone filter as the zone data, so the names line up with their
                    // zones.
                    if (zone.Number > 47) continue;
                    byte[] prop_array = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, prop_array, 0, prop_array.Length);

                    zone.FillObjectName(prop_array);
                    offset += prop_array.Length;
                }
            }
            #endregion

            #region TextDevice=1072,1272
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TextDevice);
            if (arrayBlock.Length != 0)
            {
                offset = 0;

                foreach (Device device in Devices)
                {
                    byte[] prop_array = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, prop_array, 0, prop_array.Length);
                    device.FillObjectName(prop_array);
                    offset += prop_array.Length;
                }
            }
            #endregion

            #region TextKeys=1272,1526
            arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.TextKeys);
            if (arrayBlock.Length != 0)
            {
                offset = 0;

                foreach (Key key in Keys)
                {
                    byte[] prop_array = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    Array.Copy(arrayBlock, offset, prop_array, 0, prop_array.Length);
                    key.FillObjectName(prop_array);
                    offset += prop_array.Length;
                }
            }
            #endregion
        }
        /// <summary>
        /// Reloads one extension block from the image. As in GetBytes, the relay block at address 0
        /// has no slot, and the offset moves one block for each other entry of Blocks, matched or
        /// not, so the block at list index i reads slot i - 1 of the range.
        /// </summary>
        public void FillObjectReleByAddress(int address)
        {
            byte[] arrayBlock = GetArrayByteBlock(BlockSetting.EnTypeBlock.DopBlocks);
            int offset = 0;

            #region DopBlocks=101,110
            if (arrayBlock.Length != 0)
            {
                offset = 0;

                foreach (BlockExtension block in Blocks)
                {
                    if (block.GetTypeBlock() == BlockExtension.EnTypeBlockExtension.BlockRele && block.Address == 0)
                        continue;
                    byte[] blockArray = new byte[StaticData.usbObject.SizeBlockDataNoAddress];
                    if (block.Address == address)
                    {
                        Array.Copy(arrayBlock, offset, blockArray, 0, blockArray.Length);
                        // A temporary block parses the slot only to get the address stored in it.
                        // The block found at that address is then cleared and refilled from the
                        // same bytes.
                        BlockExtension blockRead = new BlockExtension();
                        blockRead.FillObject(blockArray, ChannelConnection);
                        BlockExtension block1 = BlockExtension.StaticBlock.GetBlockByAddress(StaticData.Pribor.Blocks, blockRead.Address);
                        if (block1 != null)
                        {
                            block1.Delete();
                            block1.FillObject(blockArray, ChannelConnection);
                        }
                    }
                    offset += blockArray.Length;
                }
            }
            #endregion
        }
        /// <summary>
        /// Adds four links on module 0, channels 1 to 4, each with default values and then its own
        /// link type.
        /// </summary>
        private void CreateCannalChannelRelePribor()
        {
            ChannelConnection.Add(GetChannelConnectByParamm(0, 1, ChannelConnect.EnTypeChannelCommunication.ZoneSostFire));
            ChannelConnection.Add(GetChannelConnectByParamm(0, 2, ChannelConnect.EnTypeChannelCommunication.ZoneSostPuscNotificationOrFire));
            ChannelConnection.Add(GetChannelConnectByParamm(0, 3, ChannelConnect.EnTypeChannelCommunication.ZoneNoSostFault));
            ChannelConnection.Add(GetChannelConnectByParamm(0, 4, ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm));
        }
        private ChannelConnect GetChannelConnectByParamm(int numberModule, int NumberToModule, ChannelConnect.EnTypeChannelCommunication type)
        {
            ChannelConnect channel = new ChannelConnect() { NumberModule = numberModule, NumberToModule = NumberToModule };
            channel.SetDefaultValue();
            channel.Type = type;
            return channel;
        }
        /// <summary>
        /// Builds a block with the given address and type, and passes ChannelConnection so that
        /// setting the type can work on the channel links.
        /// </summary>
        private BlockExtension GetBlockByParamm(int address, BlockExtension.EnTypeBlockExtension type)
        {
            BlockExtension block = new BlockExtension() { Address = address };
            block.SetTypeBlock(type, ChannelConnection);
            return block;
        }
        /// <summary>
        /// Returns a copy of a block range. For a setting with AddressLeft 351 and AddressRight
        /// 400, and S bytes per block, it copies 50 × S bytes starting at byte 351 × S. If
        /// ListBlocksSetting is null it returns an empty array; a type with no registered setting
        /// ends in a NullReferenceException.
        /// </summary>
        public byte[] GetArrayByteBlock(BlockSetting.EnTypeBlock blockType)
        {
            byte[] data = new byte[0];
            if (StaticData.Pribor.ListBlocksSetting == null) return data;
            BlockSetting blockSetting = StaticData.Pribor.ListBlocksSetting.Where(x => x.TypeBlock == blockType).FirstOrDefault();
            int count = (blockSetting.AddressRight - blockSetting.AddressLeft + 1) * StaticData.usbObject.SizeBlockDataNoAddress;

            data = new byte[count];
            Array.Copy(StaticData.Pribor.DataPriborSett, blockSetting.AddressLeft * StaticData.usbObject.SizeBlockDataNoAddress, data, 0, count);
            return data;
        }
        /// <summary>
        /// Copies the whole array back to the range start of the type. Its length is not checked
        /// against the range, so the data must come from GetArrayByteBlock for the same type.
        /// </summary>
        public void SetDataToByteArray(byte[] data, BlockSetting.EnTypeBlock blockType)
        {
            BlockSetting blockSetting = StaticData.Pribor.ListBlocksSetting.Where(x => x.TypeBlock == blockType).FirstOrDefault();
            Array.Copy(data, 0, StaticData.Pribor.DataPriborSett, blockSetting.AddressLeft * StaticData.usbObject.SizeBlockDataNoAddress, data.Length);
        }
    }
}
