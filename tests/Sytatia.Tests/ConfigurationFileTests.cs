/*
 * Checks that a PriborObj configuration survives its byte image. The tests set zones, devices,
 * keys, an extension block, its channel links, RS485 parameters and the fire algorithm.
 * GetBytesForFile turns them into an array, and LoadDataForFile fills a new PriborObj from it, so
 * every compared value can only come from those bytes. Each test that uses StaticData.Pribor first
 * assigns it a new PriborObj. The assembly attribute makes xUnit run the tests one at a time, so
 * no two of them share that static state at once.
 */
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
            // Bit 2 of the first mask byte, 0x04, is read back after loading as zone 3 through
            // IsZoneToKey(3). The channel mask further down uses the same bit and is read through
            // IsZoneToRele(3).
            key.MaskZone[0] = 0x04;
            key.Description = "Ключ сторожа";
            // The block is found by its address, 43, not by index. After SetTypeBlock has been
            // given the channel list, the lookup below expects a link for module 43, output 2 in
            // that list, and First throws if there is none.
            BlockExtension block = pribor.Blocks.First(x => x.Address == 43);
            block.Identificator = new byte[] { 0x11, 0x22, 0x33, 0x44 };
            block.SetTypeBlock(BlockExtension.EnTypeBlockExtension.BlockRele, pribor.ChannelConnection);
            ChannelConnect channel = pribor.ChannelConnection.First(x => x.NumberModule == 43 && x.NumberToModule == 2);
            channel.Type = ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm;
            channel.Delay = 5;
            channel.MaskZone[0] = 0x04;
            pribor.RS485Paramm.AddressLinePult = 7;
            pribor.AlgoritmFire = PriborObj.enAlgoritmFire.AlgoritmC;

            // The image is taken, then a new PriborObj replaces StaticData.Pribor before
            // LoadDataForFile, so none of the values set above is still in memory when the checks
            // run.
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

        /// <summary>
        /// A link to a module that has no block is not saved; the slots at the end that the links
        /// after it leave free hold no link from an earlier save
        /// </summary>
        [Fact]
        public void SkippedLinkLeavesNoOldLinkInTheSavedFile()
        {
            StaticData.Pribor = new PriborObj();
            PriborObj pribor = StaticData.Pribor;
            BlockExtension block = pribor.Blocks.First(x => x.Address == 43);
            block.Identificator = new byte[] { 0x11, 0x22, 0x33, 0x44 };
            block.SetTypeBlock(BlockExtension.EnTypeBlockExtension.BlockRele, pribor.ChannelConnection);
            // the link of relay 2 at the end of the list
            ChannelConnect channel = pribor.ChannelConnection.First(x => x.NumberModule == 43 && x.NumberToModule == 2);
            // Remove followed by Add moves this link to the end of ChannelConnection, so it fills
            // the last slot of the saved links.
            pribor.ChannelConnection.Remove(channel);
            pribor.ChannelConnection.Add(channel);
            channel.Delay = 5;
            // This first save, with Delay 5, has its returned array dropped.
            pribor.GetBytesForFile();

            // Module 60 has no block set up in this test, so this link is not saved. Every link
            // after it moves one slot forward, leaving the last slot free.
            pribor.ChannelConnection[0].NumberModule = 60;
            // The new delay, 7, tells the second save's copy of the moved link apart from the
            // first save's copy with 5.
            channel.Delay = 7;
            byte[] file = pribor.GetBytesForFile();
            StaticData.Pribor = new PriborObj();
            StaticData.Pribor.LoadDataForFile(file);

            // Only 7 passes. A 5 here would mean the loaded link came from what the first save
            // left in the slot.
            Assert.Equal(7, StaticData.Pribor.ChannelConnection.First(x => x.NumberModule == 43 && x.NumberToModule == 2).Delay);
        }

        /// <summary>
        /// The extension block at address 41 is refilled from its own slot of the image
        /// </summary>
        [Fact]
        public void ExtensionBlockIsReloadedFromItsOwnSlot()
        {
            StaticData.Pribor = new PriborObj();
            PriborObj pribor = StaticData.Pribor;
            BlockExtension dkp41 = pribor.Blocks.Single(x => x.Address == 41);
            BlockExtension dkp42 = pribor.Blocks.Single(x => x.Address == 42);
            dkp41.Identificator = new byte[] { 1, 1, 1, 1 };
            dkp42.Identificator = new byte[] { 2, 2, 2, 2 };
            // GetBytes(null) builds the image that FillObjectReleByAddress reads later. The
            // distinct identifiers 1,1,1,1 and 2,2,2,2 make a read from the neighbouring slot
            // visible.
            pribor.GetBytes(null);
            // 41's identifier is changed only in memory, so 1,1,1,1 can come back only from the
            // image.
            dkp41.Identificator = new byte[] { 9, 9, 9, 9 };

            pribor.FillObjectReleByAddress(41);

            Assert.Equal(new byte[] { 1, 1, 1, 1 }, dkp41.Identificator);
            // Block 42 keeps its value: the refill for address 41 touches no other block.
            Assert.Equal(new byte[] { 2, 2, 2, 2 }, dkp42.Identificator);
        }

        [Fact]
        public void PanelRelaysKeepTheirPresetFunctions()
        {
            // A new object, not assigned to StaticData.Pribor, is enough, since the relay
            // functions are expected right after construction.
            PriborObj pribor = new PriborObj();

            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZoneSostFire, pribor.ChannelConnection[0].Type);
            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm, pribor.ChannelConnection[3].Type);
        }
    }
}
