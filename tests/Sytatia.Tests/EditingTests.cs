/*
 * Edits the configuration through the main window's content blocks for devices, keys, relays and
 * zone tactics, the way a user would. Clicks on the zone canvas choose what the lists show and
 * where items go. The Add, Move, Del, Ok, Cancel and Filter buttons are called by handler name,
 * and Enrol waits until what program.Panel reports from its line has reached the configuration.
 * Several tests answer the refusal messages the program shows for devices that do not fit a zone.
 * The write tests then compare what reached program.Panel after its restart.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LibraryVMV.Classes;
using Sytatia.MyControls;
using Sytatia.MyControls.DeviceList;
using Sytatia.MyControls.KeyList;
using Sytatia.MyControls.PanelZone;
using Sytatia.MyControls.ReleList;
using Sytatia.MyControls.TakticaPanel;
using Xunit;

namespace Sytatia.Tests
{
    /// <summary>
    /// Editing the configuration with the content blocks, enrolling what the stand-in has on its line.
    /// </summary>
    [Collection("Program")]
    public class EditingTests
    {
        readonly ProgramFixture program;

        public EditingTests(ProgramFixture program)
        {
            this.program = program;
            // ReadWithoutDevices is called, then every key is deleted, so each test starts with no
            // keys and the key lists hold only what the test adds.
            program.ReadWithoutDevices();
            program.OnUi(() =>
            {
                foreach (Key key in StaticData.Pribor.Keys)
                    key.DeleteKey();
            });
        }

        /// <summary>
        /// Щелчок по зоне на канве зон
        /// </summary>
        void ClickZone(int number)
        {
            UsPanelZone zones = program.Control<UsPanelZone>("UsPanelZone1");
            // The zone item is found by its zone number among the canvas's children, and its
            // handler is called with the item as sender.
            UsPanelZoneItem item = program.OnUi(() => zones.Controls.OfType<UsPanelZoneItem>().First(x => x.CurrentZone.Number == number));
            program.Click("PanelZone1_ClickItem", item);
            // An empty round trip to the UI thread lets what the click queued there run before the
            // test goes on. ClickBlock ends the same way.
            program.OnUi(() => { });
        }

        /// <summary>
        /// Кнопка блока (btAdd, btMove, btDel, btOk, btCancel)
        /// </summary>
        void ClickBlock(string block, string button)
        {
            // The handler name is the button name plus _Click: btAdd gives btAdd_Click. It is
            // called with a null sender on the named ContentBlock.
            program.Click(button + "_Click", null, program.Control<ContentBlock>(block));
            program.OnUi(() => { });
        }

        /// <summary>
        /// Добавление: когда обмен с прибором закончен, Add, затем ожидание того, что прибор сообщил
        /// </summary>
        void Enrol(string block, Func<bool> enrolled, Action afterAdd = null)
        {
            program.WaitLinkQuiet();
            ClickBlock(block, "btAdd");
            // afterAdd runs while the addition is open, for example to select another zone for a
            // key.
            afterAdd?.Invoke();
            // Allows 15 seconds for the panel's report to land in the configuration.
            ProgramFixture.WaitFor(enrolled, 15000);
            // прибор сообщает и остальное, что есть на линии (список блоков при этом
            // перерисовывается); дождаться, пока эти сообщения дойдут до окна
            ProgramFixture.WaitFor(() => !program.Panel.Reporting);
            // Half a second more, then a UI round trip, for messages already on their way to the
            // window.
            Thread.Sleep(500);
            program.OnUi(() => { });
        }

        /// <summary>
        /// Ответить на count отказов одного добавления, по сообщению на отказ. AddDevice показывает
        /// текст отказа, последнего к моменту показа, поэтому у каждого сообщения текст одного из них
        /// </summary>
        void AnswerRefusals(int count, params string[] refusals)
        {
            for (int i = 0; i < count; i++)
            {
                // Any message box whose text contains "зону" is answered and its text returned.
                // That text must contain one of the allowed refusals, and it also serves as the
                // failure message.
                string text = program.AnswerMessageBox("зону");
                Assert.True(refusals.Any(text.Contains), text);
            }
        }

        /// <summary>
        /// Устройства 1 и 2 - ДИП в зонах zone1 и zone2
        /// </summary>
        void PlaceTwoDetectors(int zone1, int zone2)
        {
            program.OnUi(() =>
            {
                StaticData.Pribor.Devices[0].Type = Device.EnTypeDevice.IP_D;
                StaticData.Pribor.Devices[0].NumberZone = zone1;
                StaticData.Pribor.Devices[1].Type = Device.EnTypeDevice.IP_D;
                StaticData.Pribor.Devices[1].NumberZone = zone2;
                // The device list is redrawn so it shows the new types and zones.
                program.Control<UsDeviceList>("usDeviceList1").UpdateAllItems(false);
            });
        }

        void WaitQueueEmpty()
        {
            // The queue counts as empty at one packet or fewer.
            ProgramFixture.WaitFor(() => StaticData.usbObject.CountPacketToList() <= 1);
        }

        [Fact]
        public void DevicesAreEnrolledIntoTheZoneAndAnswerTheWrite()
        {
            byte[] smoke = { 0x0A, 0x0B, 0x0C, 0x01 }, heat = { 0x0A, 0x0B, 0x0C, 0x04 };
            int restarts = program.Panel.RestartCount;
            // Zone 3 is selected before Add, and the wait ends when both the smoke and heat
            // serials are among the devices.
            ClickZone(3);
            Enrol("contentBlockDevice", () => StaticData.Pribor.Devices.Count(x => x.SerNumber.SequenceEqual(smoke) || x.SerNumber.SequenceEqual(heat)) == 2);

            // Two more of the reported devices are refused, each with its own box.
            AnswerRefusals(2, "В охранную зону можно поместить только охранные устройства", "Оповещатели необходимо добавлять только в зону оповещения");
            Device added = StaticData.Pribor.Devices.First(x => x.SerNumber.SequenceEqual(smoke));
            // The visible row of the added smoke detector, whose description is typed and then
            // stored by OK.
            UsItemDeviceList item = program.OnUi(() => program.Control<UsDeviceList>("usDeviceList1").GetVisibleItems().Single(x => x.CurrentDevice == added));
            program.OnUi(() => program.Control<TextBox>("tbDescription", item).Text = "Дымовой");
            ClickBlock("contentBlockDevice", "btOk");

            Assert.Equal(3, added.NumberZone);
            Assert.Equal(Device.EnTypeDevice.IP_D, added.Type);
            Assert.Equal("Дымовой", added.Description);
            // Only the two accepted devices count as not deleted.
            Assert.Equal(2, StaticData.Pribor.GetDeviceNoDelete().Count);

            // оба включенных устройства отвечают при записи: нет сообщения «не ответили»
            program.ClickMenu(EnTypeItemsMenu.WriteConfig);
            program.AnswerMessageBox("Конфигурация успешно загружена");
            program.WaitRestart(restarts);
            Assert.Empty(StaticData.Pribor.ListNoApplyDevice);
        }

        [Fact]
        public void SecureAndNotificationZonesRefuseOtherDevices()
        {
            byte[] secure = { 0x0A, 0x0B, 0x0C, 0x02 }, notification = { 0x0A, 0x0B, 0x0C, 0x03 };
            program.OnUi(() =>
            {
                // Device 1 is placed in zone 4 beforehand, so after one accepted enrolment two
                // devices are not deleted.
                Device device = StaticData.Pribor.Devices[0];
                device.Type = Device.EnTypeDevice.IO_MK;
                device.NumberZone = 4;
                device.SerNumber = new byte[] { 1, 2, 3, 4 };
            });
            ClickZone(4);
            Enrol("contentBlockDevice", () => StaticData.Pribor.Devices.Any(x => x.SerNumber.SequenceEqual(secure)));
            // In zone 4, three of the reported devices are refused and only the secure one is
            // taken, into zone 4.
            AnswerRefusals(3, "В пожарную зону можно поместить только пожарные устройства", "Оповещатели необходимо добавлять только в зону оповещения");
            Assert.Equal(4, StaticData.Pribor.Devices.Single(x => x.SerNumber.SequenceEqual(secure)).NumberZone);
            Assert.Equal(2, StaticData.Pribor.GetDeviceNoDelete().Count);
            // Cancel ends this addition before the notification zone is chosen.
            ClickBlock("contentBlockDevice", "btCancel");

            ClickZone(StaticData.ZoneNotificationNumber);
            Enrol("contentBlockDevice", () => StaticData.Pribor.Devices.Any(x => x.SerNumber.SequenceEqual(notification)));
            AnswerRefusals(3, "В зону оповещения можно добавлять только оповещатели");
            Assert.Equal(StaticData.ZoneNotificationNumber, StaticData.Pribor.Devices.Single(x => x.SerNumber.SequenceEqual(notification)).NumberZone);
            // Still two here: the preset device plus the notifier, so the secure device added
            // before Cancel is no longer counted.
            Assert.Equal(2, StaticData.Pribor.GetDeviceNoDelete().Count);
            ClickBlock("contentBlockDevice", "btCancel");
        }

        [Fact]
        public void SelectedDevicesAreMovedAndDeleted()
        {
            program.OnUi(() =>
            {
                Device device = StaticData.Pribor.Devices[0];
                device.Type = Device.EnTypeDevice.IO_MK;
                device.NumberZone = 2;
                device.SerNumber = new byte[] { 1, 2, 3, 4 };
                // Device 1 goes into zone 2 and the list is redrawn, so zone 2 shows exactly this
                // one row.
                program.Control<UsDeviceList>("usDeviceList1").UpdateAllItems(false);
            });
            ClickZone(2);
            UsItemDeviceList item = program.OnUi(() => program.Control<UsDeviceList>("usDeviceList1").GetVisibleItems().Single());
            // The row is selected before Move, and selected again in zone 4 before Del.
            program.Click("UsItemDeviceList_Click", null, item);

            ClickBlock("contentBlockDevice", "btMove");
            // In move mode the next zone click names the target zone, which OK applies.
            ClickZone(4);
            ClickBlock("contentBlockDevice", "btOk");
            Assert.Equal(4, StaticData.Pribor.Devices[0].NumberZone);

            ClickZone(4);
            program.Click("UsItemDeviceList_Click", null, item);
            ClickBlock("contentBlockDevice", "btDel");
            ClickBlock("contentBlockDevice", "btOk");
            // Del and OK mark the device as deleted, and it stays at index 0 of Devices.
            Assert.True(StaticData.Pribor.Devices[0].IsDelete());
        }

        [Fact]
        public void KeyIsEnrolledWithTheSelectedZones()
        {
            ClickZone(1);
            UsPanelZone zones = program.Control<UsPanelZone>("UsPanelZone1");
            // The key counts as enrolled once any key is not deleted. After Add, zone 2 is clicked
            // only if it is not already selected, since a click on a selected zone would unselect
            // it, so zones 1 and 2 both end up selected.
            Enrol("contentBlockKey", () => StaticData.Pribor.Keys.Any(x => !x.IsDelete()), () =>
            {
                if (!program.OnUi(() => zones.GetSelectListZone().Any(x => x.Number == 2)))
                    ClickZone(2);
            });
            WaitQueueEmpty();
            UsItemKeyList item = program.OnUi(() => program.Control<UsKeyList>("usKeyList1").GetVisibleItems().Single());
            program.OnUi(() => program.Control<TextBox>("tbDescription", item).Text = "Ключ охраны");
            ClickBlock("contentBlockKey", "btOk");

            Key key = StaticData.Pribor.Keys.Single(x => !x.IsDelete());
            // The identifier is the one the panel reported, and the key's zones are exactly 1 and
            // 2.
            Assert.Equal(new byte[] { 0xA1, 0xB2, 0xC3, 0xD4, 0xE5, 0xF6 }, key.Identificator);
            Assert.True(key.IsZoneToKey(1));
            Assert.True(key.IsZoneToKey(2));
            Assert.False(key.IsZoneToKey(3));
            Assert.Equal("Ключ охраны", key.Description);
        }

        /// <summary>
        /// Ключ в зоне 1, выбранный в списке ключей этой зоны
        /// </summary>
        Key SelectKeyInZone1()
        {
            Key key = StaticData.Pribor.Keys[0];
            program.OnUi(() =>
            {
                key.Identificator = new byte[] { 1, 2, 3, 4, 5, 6 };
                // Mask value 1 sets bit 0, which the key reads as zone 1.
                key.MaskZone[0] = 1;
            });
            ClickZone(1);
            // Zone 1 then lists this one key, and its row is clicked to select it.
            UsItemKeyList item = program.OnUi(() => program.Control<UsKeyList>("usKeyList1").GetVisibleItems().Single());
            program.Click("UsItemKeyList_Click", null, item);
            return key;
        }

        [Fact]
        public void KeyIsMovedToOtherZonesButNotIntoTheNotificationZone()
        {
            Key key = SelectKeyInZone1();
            ClickBlock("contentBlockKey", "btMove");
            // In move mode, clicking zone 1 removes it from the selection and clicking zone 3 adds
            // it.
            ClickZone(1);
            ClickZone(3);
            ClickBlock("contentBlockKey", "btOk");
            Assert.False(key.IsZoneToKey(1));
            Assert.True(key.IsZoneToKey(3));

            ClickZone(3);
            program.Click("UsItemKeyList_Click", null, program.OnUi(() => program.Control<UsKeyList>("usKeyList1").GetVisibleItems().Single()));
            ClickBlock("contentBlockKey", "btMove");
            ClickZone(StaticData.ZoneNotificationNumber);
            ClickBlock("contentBlockKey", "btOk");
            // The move into the notification zone is refused with a message, and the key keeps
            // zone 3.
            program.AnswerMessageBox("Добавление ключей в зону оповещения запрещено");
            Assert.False(key.IsZoneToKey(StaticData.ZoneNotificationNumber));
            Assert.True(key.IsZoneToKey(3));
        }

        [Fact]
        public void SelectedKeyIsDeleted()
        {
            Key key = SelectKeyInZone1();
            ClickBlock("contentBlockKey", "btDel");
            ClickBlock("contentBlockKey", "btOk");
            Assert.True(key.IsDelete());
        }

        [Fact]
        public void ExtensionBlockIsEnrolledAndWritten()
        {
            byte[] id = { 0x0B, 0x0C, 0x0D, 0x01 };
            // The block counts as enrolled once a block with identifier 0B 0C 0D 01 exists.
            Enrol("contentBlockRele", () => StaticData.Pribor.Blocks.Any(x => x.Identificator.SequenceEqual(id)));
            WaitQueueEmpty();
            ClickBlock("contentBlockRele", "btOk");

            BlockExtension block = StaticData.Pribor.Blocks.Single(x => x.Identificator.SequenceEqual(id));
            Assert.Equal(BlockExtension.EnTypeBlockExtension.BlockRele, block.Type);
            // As a relay block it owns four channel links that are not deleted.
            Assert.Equal(4, StaticData.Pribor.ChannelConnection.Count(x => x.NumberModule == block.Address && !x.IsDelete()));

            // запись передает блок в прибор вместе со всей конфигурацией
            int restarts = program.Panel.RestartCount;
            // The first 58 bytes of the panel's block at the block address plus 60 are cleared, so
            // the bytes checked after the write can only come from it. Address 43, for example,
            // would be Block(103).
            Array.Clear(program.Panel.Block(block.Address + 60), 0, 58);
            program.Click("btWrite_Click", program.Control<Button>("btWrite"));
            program.WaitRestart(restarts);
            // Byte 1 holds the block address and bytes 4 to 7 its identifier.
            Assert.Equal(new byte[] { 9, (byte)block.Address, 0, 10, 0x0B, 0x0C, 0x0D, 0x01 }, program.Panel.Block(block.Address + 60).Take(8).ToArray());
        }

        [Fact]
        public void PanelExtension41IsAdded()
        {
            // btDkp41 adds the block at address 41 with the identifier the panel reports, and the
            // button becomes disabled once the block exists.
            program.Click("btDkp41_Click", program.Control<Button>("btDkp41"));

            ProgramFixture.WaitFor(() => StaticData.Pribor.Blocks.Any(x => x.Address == 41 && !x.IsDelete()));
            BlockExtension block = StaticData.Pribor.Blocks.Single(x => x.Address == 41);
            Assert.Equal(BlockExtension.EnTypeBlockExtension.PanelExtension, block.Type);
            Assert.Equal(new byte[] { 0x0D, 0x0E, 0x0F, 0x41 }, block.Identificator);
            ProgramFixture.WaitFor(() => !program.OnUi(() => program.Control<Button>("btDkp41").Enabled));
        }

        [Fact]
        public void SelectedBlockIsDeletedWithItsChannels()
        {
            BlockExtension block = StaticData.Pribor.Blocks.Single(x => x.Address == 49);
            program.OnUi(() =>
            {
                block.Identificator = new byte[] { 4, 9, 4, 9 };
                // Block 49 becomes a relay block with identifier 4 9 4 9, and the relay list is
                // redrawn so there is a row to click.
                block.SetTypeBlock(BlockExtension.EnTypeBlockExtension.BlockRele, StaticData.Pribor.ChannelConnection);
                program.Control<UsReleList>("usReleList1").DrawForm(StaticData.Pribor.Blocks, StaticData.Pribor.ChannelConnection);
            });
            UsBlockItemRele item = program.OnUi(() => program.Control<UsReleList>("usReleList1").Controls.OfType<UsBlockItemRele>().Single(x => x.CurrentBlock == block));
            program.Click("UsBlockItemRele_Click", null, item);
            ClickBlock("contentBlockRele", "btDel");
            ClickBlock("contentBlockRele", "btOk");

            // Deleting the block also deletes every channel link of module 49, while the block at
            // address 0 keeps its relay type.
            Assert.True(block.IsDelete());
            Assert.DoesNotContain(StaticData.Pribor.ChannelConnection, x => x.NumberModule == 49 && !x.IsDelete());
            Assert.Equal(BlockExtension.EnTypeBlockExtension.BlockRele, StaticData.Pribor.Blocks.Single(x => x.Address == 0).Type);
        }

        [Fact]
        public void RelayChannelFunctionTimesAndZonesAreEdited()
        {
            ClickZone(1);
            UsReleList list = program.Control<UsReleList>("usReleList1");
            UsBlockItemRele panelBlock = program.OnUi(() => list.Controls.OfType<UsBlockItemRele>().First(x => x.CurrentBlock.Address == 0));
            // The block at address 0 is selected and put into edit mode with Move while zone 1 is
            // selected.
            program.Click("UsBlockItemRele_Click", null, panelBlock);
            ClickBlock("contentBlockRele", "btMove");
            // щелчок по настройкам АКП снимает выбор зон: у настроек зон нет
            UsItemReleDop settings = program.OnUi(() => panelBlock.Controls.OfType<UsItemReleDop>().Single());
            program.Click("UsItemReleDop_Click", null, settings);
            Assert.Empty(program.OnUi(() => program.Control<UsPanelZone>("UsPanelZone1").GetSelectListZone()));
            UsItemReleList row = program.OnUi(() => panelBlock.GetItemAll().First(x => x.CurrentRele.NumberToModule == 2));
            // щелчок по каналу показывает его зоны на канве; затем выбирается зона 3
            program.Click("UsItemReleList_Click", program.Control<Panel>("panelEdit", row), row);
            program.OnUi(() =>
            {
                ComboBox type = program.Control<ComboBox>("cbType", row);
                // The combo box holds NV wrappers, and the one whose Value is ZonSostAlarm is
                // selected.
                type.SelectedItem = type.Items.Cast<NV<ChannelConnect.EnTypeChannelCommunication>>().First(x => x.Value == ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm);
                program.Control<NumericUpDown>("nudDelay", row).Value = 12;
                program.Control<NumericUpDown>("nudTimeWork", row).Value = 30;
            });
            // Zone 3 is added to the channel's zones on the canvas.
            ClickZone(3);
            ClickBlock("contentBlockRele", "btOk");

            ChannelConnect channel = StaticData.Pribor.ChannelConnection.First(x => x.NumberModule == 0 && x.NumberToModule == 2);
            Assert.Equal(ChannelConnect.EnTypeChannelCommunication.ZonSostAlarm, channel.Type);
            Assert.Equal(12, channel.Delay);
            Assert.Equal(30, channel.TimeWork);
            // Zone 1, selected before Move, was not carried into the channel; only zone 3 was
            // added.
            Assert.False(channel.IsZoneToRele(1));
            Assert.True(channel.IsZoneToRele(3));
        }

        [Fact]
        public void ZoneTacticIsStoredOnOkAndRestoredOnCancel()
        {
            ClickZone(5);
            UsTakticaPanel panel = program.Control<UsTakticaPanel>("UsTakticaPanel1");
            // Move opens the tactic of zone 5 for editing.
            ClickBlock("contentBlockTaktic", "btMove");
            program.OnUi(() =>
            {
                program.Control<CheckBox>("chbAutoTake", panel).Checked = true;
                program.Control<NumericUpDown>("nudDelayOut", panel).Value = 30;
            });
            ClickBlock("contentBlockTaktic", "btOk");
            // Zones[4] is the zone clicked as number 5.
            Zone zone = StaticData.Pribor.Zones[4];
            Assert.True(zone.AutoTake);
            Assert.Equal(30, zone.DelayOut);

            ClickBlock("contentBlockTaktic", "btMove");
            program.OnUi(() => program.Control<NumericUpDown>("nudDelayOut", panel).Value = 99);
            // Cancel discards 99 and puts the stored 30 back, both in the zone and in the control.
            ClickBlock("contentBlockTaktic", "btCancel");
            Assert.Equal(30, zone.DelayOut);
            Assert.Equal(30, program.OnUi(() => program.Control<NumericUpDown>("nudDelayOut", panel).Value));

            // два устройства зоны выбраны (Ctrl+щелчок): зона снята, и Отмена при этом завершает изменение
            PlaceTwoDetectors(5, 5);
            ClickZone(5);
            ClickBlock("contentBlockTaktic", "btMove");
            UsItemDeviceList[] devices = program.OnUi(() => program.Control<UsDeviceList>("usDeviceList1").GetVisibleItems().ToArray());
            // The first row is clicked, then the second is activated and its click is raised on
            // the list, so two rows are selected.
            program.Click("UsItemDeviceList_Click", null, devices[0]);
            program.OnUi(() => devices[1].ActivateItem());
            program.Click("UsDeviceList1_ClickItem", devices[1]);
            program.OnUi(() => { });
            Assert.Empty(program.OnUi(() => program.Control<UsPanelZone>("UsPanelZone1").GetSelectListZone()));
            ClickBlock("contentBlockTaktic", "btCancel");
            // Cancel leaves edit mode even with no zone selected, and btResetConfig is enabled
            // again.
            Assert.False(program.OnUi(() => program.Control<ContentBlock>("contentBlockTaktic").IsEditControl()));
            Assert.True(program.OnUi(() => program.Control<Button>("btResetConfig").Enabled));
        }

        [Fact]
        public void ZoneClickFiltersTheListsAndAllZonesCanBeSelected()
        {
            // Device 1 goes in zone 6, device 2 in zone 7.
            PlaceTwoDetectors(6, 7);
            UsDeviceList list = program.Control<UsDeviceList>("usDeviceList1");

            ClickZone(7);
            Assert.Equal(new[] { 2 }, program.OnUi(() => list.GetVisibleItems().Select(x => x.CurrentDevice.NumberDevice).ToArray()));
            // кнопка "Зона"/"Все" показывает устройства всех зон
            ClickBlock("contentBlockDevice", "btFilter");
            int[] all = program.OnUi(() => list.GetVisibleItems().Select(x => x.CurrentDevice.NumberDevice).ToArray());
            // The second btFilter click switches back to the zone view before the checks.
            ClickBlock("contentBlockDevice", "btFilter");
            Assert.Contains(1, all);
            Assert.Contains(2, all);

            program.Click("llSelectAllZone_LinkClicked", null);
            UsPanelZone zones = program.Control<UsPanelZone>("UsPanelZone1");
            // Select all marks every zone item on the canvas.
            Assert.Equal(program.OnUi(() => zones.Controls.OfType<UsPanelZoneItem>().Count()), program.OnUi(() => zones.GetSelectListZone().Count));
            program.Click("llClearZone_LinkClicked", null);
            // Clearing leaves zone 1 selected rather than an empty selection.
            Assert.Equal(new[] { 1 }, program.OnUi(() => zones.GetSelectListZone().Select(x => x.Number).ToArray()));
        }
    }
}
