using System.Linq;
using LibraryVMV.Classes;
using Sytatia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sytatia.Tests
{
    public class ConfigurationFileTests
    {
        /// <summary>
        /// btWriteFromFile_Click writes GetBytesForFile, btReadFromFile_Click loads it back
        /// </summary>
        [Fact]
        public void SavedConfigurationLoadsBackTheSame()
        {
            StaticData.Pribor = new PriborObj();
            PriborObj pribor = StaticData.Pribor;
            pribor.Zones[2].Description = "Склад №3";
            pribor.Zones[2].AutoTake = true;
            pribor.Zones[2].DelayOut = 30;
            Device device = pribor.Devices[5];
            device.NumberZone = 3;
            device.Type = Device.EnTypeDevice.IP_D;
            device.SubType = 2;
            device.SerNumber = new byte[] { 1, 2, 3, 4 };
            device.Description = "Дымовой в коридоре";
            Key key = pribor.Keys[0];
            key.Identificator = new byte[] { 9, 8, 7, 6, 5, 4 };
            key.MaskZone[0] = 0x04;
            key.Description = "Ключ сторожа";
            BlockExtension block = pribor.Blocks.First(x => x.Address == 43);
            block.Identificator = new byte[] { 0x11, 0x22, 0x33, 0x44 };
            block.SetTypeBlock(BlockExtension.EnTypeBlockExtension.BlockRele, pribor.ChannelConnection);
            ChannelConnect channel = pribor.ChannelConnection.First(x => x.NumberModule == 43 && x.NumberToModule == 2);
            channel.Type = ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm;
            channel.Delay = 5;
            channel.MaskZone[0] = 0x04;
            pribor.RS485Paramm.AddressLinePult = 7;
            pribor.AlgoritmFire = PriborObj.enAlgoritmFire.AlgoritmC;

            byte[] file = pribor.GetBytesForFile();
            StaticData.Pribor = new PriborObj();
            StaticData.Pribor.LoadDataForFile(file);
            PriborObj loaded = StaticData.Pribor;

            Assert.Equal("Склад №3", loaded.Zones[2].Description);
            Assert.True(loaded.Zones[2].AutoTake);
            Assert.Equal(30, loaded.Zones[2].DelayOut);
            Device loadedDevice = loaded.Devices[5];
            Assert.Equal(3, loadedDevice.NumberZone);
            Assert.Equal(Device.EnTypeDevice.IP_D, loadedDevice.Type);
            Assert.Equal(2, loadedDevice.SubType);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, loadedDevice.SerNumber);
            Assert.Equal("Дымовой в коридоре", loadedDevice.Description);
            Assert.Equal(new byte[] { 9, 8, 7, 6, 5, 4 }, loaded.Keys[0].Identificator);
            Assert.True(loaded.Keys[0].IsZoneToKey(3));
            Assert.Equal("Ключ сторожа", loaded.Keys[0].Description);
            BlockExtension loadedBlock = loaded.Blocks.First(x => x.Address == 43);
            Assert.Equal(BlockExtension.EnTypeBlockExtension.BlockRele, loadedBlock.Type);
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 }, loadedBlock.Identificator);
            ChannelConnect loadedChannel = loaded.ChannelConnection.First(x => x.NumberModule == 43 && x.NumberToModule == 2);
            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm, loadedChannel.Type);
            Assert.Equal(5, loadedChannel.Delay);
            Assert.True(loadedChannel.IsZoneToRele(3));
            Assert.Equal(7, loaded.RS485Paramm.AddressLinePult);
            Assert.Equal(PriborObj.enAlgoritmFire.AlgoritmC, loaded.AlgoritmFire);
        }

        [Fact]
        public void PanelRelaysKeepTheirPresetFunctions()
        {
            PriborObj pribor = new PriborObj();

            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZoneSostFire, pribor.ChannelConnection[0].Type);
            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm, pribor.ChannelConnection[3].Type);
        }
    }
}
