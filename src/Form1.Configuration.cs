/*
 * Handles the relay-block editing mode, activation of the content blocks, and the USB packet
 * traffic for reading, writing and enrolling equipment, all working on the configuration held in
 * StaticData.Pribor. Reading queues one parameter-get packet for each address of each block range.
 * Writing queues parameter-set packets cut from the configuration's byte image, then apply packets
 * for changed and deleted devices, then a flash restart. Key, detector and relay-block add
 * handlers take an incoming packet whose serial number starts at data offset 1 and whose type byte
 * sits at offset 5. They check it against the configuration and the selected zones, then either
 * fill a free slot or queue an add command. Relay edits run as a mode: a click handler stores the
 * action in ClickButtonAction and locks the other blocks, and the OK or cancel handler commits or
 * undoes it, resets the action to None and unlocks the toolbar.
 */
using UsbObjectHid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using Sytatia.MyControls;
using Sytatia.MyControls.PanelZone;
using Sytatia.MyControls.KeyList;
using LibraryVMV.Classes;
using Sytatia.MyControls.TakticaPanel;
using System.Drawing.Imaging;
using Sytatia.MyControls.DeviceList;
using LibraryVMV;

namespace Sytatia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Starts relay delete mode. Only the relay block stays active, the device and key blocks
        /// are switched off, and the toolbar and relay list stay locked until the OK or cancel
        /// handler runs.
        /// </summary>
        private void contentBlockRele_ClickDelEvent(object sender)
        {
            ActivationBlockRele();
            // The OK and cancel handlers read this value back to decide what to commit or undo,
            // and both reset it to None.
            ClickButtonAction = (int)StateClickButton.DelRele;
            contentBlockRele.ActivateControl();
            DrawNameCaption(contentBlockRele, EnTypeMode.Del);
            contentBlockRele.TextInfo = StaticText.PanelDelRele;
            DeactivateAddDevice();
            DeactivateAddKey();
            usDeviceList1.NoEditToSelect();
            usKeyList1.NoEditToSelect();
            contentBlockDevice.DeActivateControl();
            contentBlockKey.DeActivateControl();
            contentBlockRele.EditControl();
            BlockPanelButtonInterfice();
            // The list stays disabled while the delete is pending; the OK and cancel handlers both
            // set Enabled back to true.
            usReleList1.Enabled = false;
        }

        /// <summary>
        /// Leaves relay mode without keeping its changes. The finally block restores the list, the
        /// USB queue, the caption and the toolbar even if the undo step throws.
        /// </summary>
        private void contentBlockRele_ClickCancelEvent(object sender)
        {
            UsPanelZone1.BlockedClick = false;
            contentBlockRele.DeActivateControl();
            try
            {
                // Drops packets queued during the mode so none of them reach the panel after the
                // cancel.
                StaticData.usbObject.ClearQueue();
                DrawNameCaption(contentBlockRele, EnTypeMode.None);

                usReleList1.Enabled = true;
                usReleList1.NoEditToSelect();
                switch (ClickButtonAction)
                {
                    case (int)StateClickButton.AddRele:
                        #region NEW_RELAY
                        // For an add, every block still flagged isNew is deleted, which removes
                        // blocks created during this mode; with two such blocks, both are removed.
                        List<BlockExtension> blocks = StaticData.Pribor.Blocks.FindAll(x => x.isNew == true);
                        foreach (BlockExtension block in blocks)
                        {
                            block.Delete();
                        }
                        #endregion
                        break;
                    case (int)StateClickButton.EditRele:
                        // For an edit, the list rolls back its own pending changes. A delete needs
                        // no undo because blocks are removed only in the OK handler.
                        usReleList1.CancelAll();
                        break;
                    case (int)StateClickButton.DelRele:
                        break;
                }
                // Reset so a later OK or cancel finds no pending action.
                ClickButtonAction = (int)StateClickButton.None;
                contentBlockRele.DeEditControl();
                FilterReleBlock();
            }
            finally
            {
                usReleList1.Enabled = true;
                usReleList1.NoEditToSelect();
                StaticData.usbObject.ClearQueue();
                // The caption takes the number of the selected zone, or 0 when no zone is
                // selected.
                Sytatia.MyControls.PanelZone.UsPanelZoneItem tmpUsPanelItem = UsPanelZone1.GetSelectZone();
                if (tmpUsPanelItem != null)
                    ChangeTextCaptionContentBlock(tmpUsPanelItem.CurrentZone.Number);
                else
                    ChangeTextCaptionContentBlock(0);
                UnBlockedPanelButtonTop();
            }
        }

        /// <summary>
        /// Commits the pending relay action, re-filters all three lists and unlocks the toolbar.
        /// Unlike the cancel path, a failure here leaves the toolbar locked, because there is no
        /// finally block.
        /// </summary>
        private void contentBlockRele_ClickOkEvent(object sender)
        {
            UsPanelZone1.BlockedClick = false;
            contentBlockRele.DeActivateControl();
            StaticData.usbObject.ClearQueue();
            DrawNameCaption(contentBlockRele, EnTypeMode.None);
            usReleList1.Enabled = true;
            usReleList1.NoEditToSelect();
            switch (ClickButtonAction)
            {
                case (int)StateClickButton.EditRele:
                    // Edit writes the zone mask currently selected in the zone panel into the
                    // relay blocks.
                    ChangeZoneToRele(UsPanelZone1.GetSelectMaskZone());
                    break;
                case (int)StateClickButton.DelRele:
                    // Delete removes the blocks selected in the relay list; add makes no further
                    // change at this step.
                    usReleList1.DeleteSelectBlocks();
                    break;
                case (int)StateClickButton.AddRele:
                    break;
            }
            ClickButtonAction = (int)StateClickButton.None;
            contentBlockRele.DeEditControl();
            // The device, key and relay lists are all re-filtered after the change, so each one
            // reflects the updated configuration.
            FilterDeviceBlock();
            FilterKeyBlock();
            FilterReleBlock();
            usReleList1.CollapsedBlocks();
            Sytatia.MyControls.PanelZone.UsPanelZoneItem tmpUsPanelItem = UsPanelZone1.GetSelectZone();
            if (tmpUsPanelItem != null)
                ChangeTextCaptionContentBlock(tmpUsPanelItem.CurrentZone.Number);
            else
                ChangeTextCaptionContentBlock(0);
            UnBlockedPanelButtonTop();
        }

        /// <summary>
        /// Applies the pending relay action from the add-relay button row and resets
        /// ClickButtonAction. Unlike contentBlockRele_ClickOkEvent, it does not re-filter the
        /// device and key lists, change the captions through DrawNameCaption, or unlock the
        /// toolbar.
        /// </summary>
        private void btApplyAddRele_Click(object sender, EventArgs e)
        {
            StaticData.usbObject.ClearQueue();
            contentBlockRele.TextCaption = StaticText.NameCaptionDopBlocks;
            usReleList1.Enabled = true;
            usReleList1.NoEditToSelect();
            switch (ClickButtonAction)
            {
                case (int)StateClickButton.EditRele:
                    ChangeZoneToRele(UsPanelZone1.GetSelectMaskZone());
                    break;
                case (int)StateClickButton.DelRele:
                    usReleList1.DeleteSelectBlocks();
                    break;
                case (int)StateClickButton.AddRele:
                    break;
            }
            ClickButtonAction = (int)StateClickButton.None;
            FilterReleBlock();
        }

        /// <summary>
        /// Cancels from the add-relay button row. It only resets the action and the list, and it
        /// does not delete blocks flagged isNew the way contentBlockRele_ClickCancelEvent does.
        /// </summary>
        private void btCancelAddRele_Click(object sender, EventArgs e)
        {
            try
            {
                StaticData.usbObject.ClearQueue();
                contentBlockRele.TextCaption = StaticText.NameCaptionDopBlocks;
                usReleList1.Enabled = true;
                usReleList1.NoEditToSelect();
                ClickButtonAction = (int)StateClickButton.None;
                FilterReleBlock();
            }
            finally
            {
                usReleList1.Enabled = true;
                usReleList1.NoEditToSelect();
                StaticData.usbObject.ClearQueue();
            }
        }

        /// <summary>
        /// Makes the relay block the only active content block and takes the device, key and tactic
        /// blocks out of edit mode.
        /// </summary>
        private void ActivationBlockRele()
        {
            contentBlockKey.DeActivateControl();
            contentBlockTaktic.DeActivateControl();
            contentBlockDevice.DeActivateControl();

            contentBlockRele.ActivateControl();

            contentBlockDevice.DeEditControl();
            contentBlockKey.DeEditControl();
            contentBlockTaktic.DeEditControl();
        }

        /// <summary>
        /// All three buttons are cleared and then set again from the item count. Below 9 items, all
        /// three are enabled. At 9 or more, only edit and delete are enabled, because the
        /// count-of-0-or-1 test cannot also hold. For example, 3 items enable all three buttons,
        /// while 9 items leave add disabled.
        /// </summary>
        private void usReleList1_ChangeCountItems(int countItems)
        {
            contentBlockRele.EnableButtonAdd = false;
            contentBlockRele.EnableButtonEdit = false;
            contentBlockRele.EnableButtonDel = false;
            if (countItems == 1 || countItems == 0)
                contentBlockRele.EnableButtonAdd = true;
            if (countItems >= 9)
            {
                contentBlockRele.EnableButtonEdit = true;
                contentBlockRele.EnableButtonDel = true;
            }
            else
            {
                contentBlockRele.EnableButtonAdd = true;
                contentBlockRele.EnableButtonEdit = true;
                contentBlockRele.EnableButtonDel = true;
            }
        }

        /// <summary>
        /// The byte sent cycles through 41 and 42. With counterDKP at 42, it sends 42 and becomes
        /// 43. The next call resets it to 41 before sending.
        /// </summary>
        private void SendPacketDKP()
        {
            if (counterDKP >= 43)
                counterDKP = 41;
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV, new byte[] { counterDKP }, false);
            counterDKP++;
        }

        /// <summary>
        /// Sets StaticData.IsDcpRead and queues the same add-device command with the fixed byte 41;
        /// the next handler does the same with 42.
        /// </summary>
        private void btDkp41_Click(object sender, EventArgs e)
        {
            StaticData.IsDcpRead = true;
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV, new byte[] { 41 }, false);
        }

        private void btDkp42_Click(object sender, EventArgs e)
        {
            StaticData.IsDcpRead = true;
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV, new byte[] { 42 }, false);
        }

        /// <summary>
        /// Подписка на события
        /// </summary>
        private void SubscribeEvent()
        {
            #region SUBSCRIBE CONTENT BLOCK(BPNA) EVENT
            // Every content block shares the same two handlers, which tell the senders apart by
            // their control Name.
            contentBlockDevice.ActivationControlEvent += ContentBlock_ActivationControlEvent;
            contentBlockDevice.DeActivationControlEvent += ContentBlock_DeActivationControlEvent;

            contentBlockKey.ActivationControlEvent += ContentBlock_ActivationControlEvent;
            contentBlockKey.DeActivationControlEvent += ContentBlock_DeActivationControlEvent;

            contentBlockTaktic.ActivationControlEvent += ContentBlock_ActivationControlEvent;
            contentBlockTaktic.DeActivationControlEvent += ContentBlock_DeActivationControlEvent;

            contentBlockZone.ActivationControlEvent += ContentBlock_ActivationControlEvent;
            contentBlockZone.DeActivationControlEvent += ContentBlock_DeActivationControlEvent;

            contentBlockRele.ActivationControlEvent += ContentBlock_ActivationControlEvent;
            contentBlockRele.DeActivationControlEvent += ContentBlock_DeActivationControlEvent;
            #endregion
        }

        /// <summary>
        /// Событие активации
        /// </summary>
        private void ContentBlock_ActivationControlEvent(object sender)
        {
            // flagActivation stays raised only while the switch below runs and is lowered at the
            // end.
            flagActivation = true;
            // The dispatch depends on the designer Name, so a block whose Name matches no case
            // gets no activation work.
            string name = ((UserControl)sender).Name;
            switch (name)
            {
                #region USER_CONTROL_Devices_ACTIVATE
                case "contentBlockDevice":
                    // Devices allow a single zone because a device stores one NumberZone. Keys and
                    // relays turn on multi-select because they take a zone mask.
                    UsPanelZone1.MultySelect = false;
                    UsTakticaPanel1.BlockedControls(true);
                    CollapsedBlocks();
                    break;
                #endregion
                #region USER_CONTROL_KEYS_ACTIVATE
                case "contentBlockKey":
                    UsPanelZone1.MultySelect = true;
                    UsTakticaPanel1.BlockedControls(true);
                    CollapsedBlocks();
                    break;
                #endregion
                #region USER_CONTROL_TAKTIC_ACTIVATE
                case "contentBlockTaktic":
                    UsPanelZone1.MultySelect = false;
                    // Tactic activation enables every UsTakticaPanel inside panelTaktic, while the
                    // other cases only lock UsTakticaPanel1.
                    foreach (UsTakticaPanel usTakticaPanel in panelTaktic.Controls.OfType<UsTakticaPanel>())
                    {
                        usTakticaPanel.ActivationControl();
                    }
                    CollapsedBlocks();
                    break;
                #endregion
                #region USER_CONTROL_ZONE_ACTIVATE
                case "contentBlockZone":
                    llClearZone.BackColor = StaticData.ColorsProgramm.ActivationCaption;
                    llSelectAllZone.BackColor = StaticData.ColorsProgramm.ActivationCaption;
                    // Zone activation forces zone 1 as the selection and re-filters the device and
                    // key lists to it.
                    UsPanelZone1.SetSelectZone(1);
                    UsPanelZone1.MultySelect = false;
                    FilterDeviceBlock();
                    FilterKeyBlock();
                    UsTakticaPanel1.BlockedControls(true);
                    CollapsedBlocks();
                    break;
                #endregion
                #region USER_CONTROL_RELE_ACTIVATE
                case "contentBlockRele":
                    UsPanelZone1.MultySelect = true;
                    UsTakticaPanel1.BlockedControls(true);
                    // Relay activation leaves the relay blocks expanded, unlike the other cases,
                    // and takes the tactic block out of edit mode.
                    contentBlockTaktic.DeEditControl();
                    break;
                    #endregion
            }
            flagActivation = false;
        }

        /// <summary>
        /// Событие деактивации
        /// </summary>
        private void ContentBlock_DeActivationControlEvent(object sender)
        {
            // Mirrors the activation switch. Every case switches off the tactic panels, and each
            // list is deactivated only if it exists.
            switch (((UserControl)sender).Name)
            {
                #region USER_CONTROL_Devices_DEACTIVATE
                case "contentBlockDevice":
                    if (usDeviceList1 != null)
                        usDeviceList1.DeActivate();
                    DeactivateTacktics();
                    break;
                #endregion
                #region USER_CONTROL_KEYS_DEACTIVATE
                case "contentBlockKey":
                    if(usKeyList1!=null)
                        usKeyList1.DeActivate();
                    DeactivateTacktics();
                    break;
                #endregion
                #region USER_CONTROL_TAKTIC_DEACTIVATE
                case "contentBlockTaktic":
                    DeactivateTacktics();
                    break;
                #endregion
                #region USER_CONTROL_ZONE_DEACTIVATE
                case "contentBlockZone":
                    llClearZone.BackColor = StaticData.ColorsProgramm.DeActivationCaption;
                    llSelectAllZone.BackColor = StaticData.ColorsProgramm.DeActivationCaption;
                    DeactivateTacktics();
                    break;
                #endregion
                #region USER_CONTROL_RELE_DEACTIVATE
                case "contentBlockRele":
                    DeactivateTacktics();
                    if (usReleList1 != null)
                        usReleList1.DeActivate();
                    break;
                #endregion
            }
        }

        private void CollapsedBlocks()
        {
            if (usReleList1 != null)
                usReleList1.CollapsedBlocks();
        }

        private void DeactivateTacktics()
        {
            foreach (UsTakticaPanel usTakticaPanel in panelTaktic.Controls.OfType<UsTakticaPanel>())
            {
                usTakticaPanel.DeActivationControl();
            }
        }

        /// <summary>
        /// The device panel takes a quarter of the form width, and the center panel gets what
        /// remains after two such widths. For a 1200-pixel form, panelDevice is 300 and panelCenter
        /// is 600. The heights are fixed.
        /// </summary>
        private void ResizePanelContent()
        {
            panelDevice.Width = this.Width / 4;
            panelCenter.Width = this.Width - panelDevice.Width * 2;
            panelTaktic.Height = 180;
            panelZone.Height = 320;
        }

        /// <summary>
        /// All four captions are reset to their base text first, so only the given block shows a
        /// mode suffix. None leaves every caption at its base. For example, Del on the relay block
        /// gives NameCaptionDopBlocks, a space, then ModeDelete. The zone block's caption is not
        /// touched.
        /// </summary>
        private void DrawNameCaption(ContentBlock contentBlock, EnTypeMode mode)
        {
            contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;
            contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
            contentBlockTaktic.TextCaption = StaticText.NameCaptionTaktics;
            contentBlockRele.TextCaption = StaticText.NameCaptionDopBlocks;
            switch (mode)
            {
                case EnTypeMode.Add:
                    {
                        contentBlock.TextCaption = contentBlock.TextCaption + " " + StaticText.ModeAdd;
                        break;
                    }
                case EnTypeMode.Edit:
                    {
                        contentBlock.TextCaption = contentBlock.TextCaption + " " + StaticText.ModeEdit;
                        break;
                    }
                case EnTypeMode.Del:
                    {
                        contentBlock.TextCaption = contentBlock.TextCaption + " " + StaticText.ModeDelete;
                        break;
                    }
            }
        }

        /// <summary>
        /// A zone with no devices gets a full default reset. Otherwise, fire parameters are reset
        /// when the zone has no fire-type device, and secure parameters when it has no secure-type
        /// device. A zone holding only secure detectors therefore gets fire defaults. The nullable
        /// flags only record whether a type was seen.
        /// </summary>
        private void SetZoneParammDefaultNoDevice()
        {
            foreach (Zone zone in StaticData.Pribor.Zones)
            {
                var devices = StaticData.Pribor.Devices.FindAll(x => x.NumberZone == zone.Number);
                if (devices.Count == 0)
                {
                    zone.SetDefaultParammFull();
                    continue;
                }
                var hasSecure = new bool?();
                var hasFire = new bool?();
                foreach (Device device in devices)
                {
                    switch (Device.StaticDevice.GetTypeZoneByDevice(device.Type))
                    {
                        case Zone.EnTypeZone.Fire:
                            hasFire = true;
                            break;
                        case Zone.EnTypeZone.Secure:
                            hasSecure = true;
                            break;
                    }
                }
                if (hasFire == null)
                    zone.SetDefaultParammFire();
                if (hasSecure == null)
                    zone.SetDefaultParammSecure();
            }
        }

        /// <summary>
        /// Записывает данные в файл
        /// </summary>
        /// <param name="path"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private bool writeFileDataDir(string path, byte[] b)
        {
            // FileMode.Create overwrites any existing file. Any exception is logged and makes the
            // method return false; it returns true only after the write, flush and close all
            // succeed.
            bool f = false;
            try
            {
                using var file = new FileStream(path, System.IO.FileMode.Create,System.IO.FileAccess.ReadWrite);
                file.Write(b, 0, b.Length);
                file.Flush();
                file.Close();
                f = true;
            }
            catch(Exception ex)
            {
                LibraryVMV.Classes.WriteLog.ConsoleWriteLine(ex.ToString(), true);
            }
            return f;
        }

        private void SetTimePribor()
        {
            // The model clock is set from the PC before the bytes are taken. The packet carries
            // bytes 1 and 0 ahead of the time bytes, matching the two-byte little-endian address
            // that ParamSet packets carry in WriteData, so the target address is 1.
            StaticData.Pribor.SetDateTimePC();
            byte[] data = StaticData.Pribor.GetTimeToArray();
            byte[] newData = new byte[data.Length + 2];
            newData[0] = 1;
            newData[1] = 0;
            Array.Copy(data, 0, newData, 2, data.Length);
            // Clearing the queue first means the time packet is not sent behind stale packets.
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.ParamSet, newData, false);
        }

        private void ClearMaskPanelZonesIfNoItemsSelected()
        {
            // The zone panel selection is cleared only when the device list, the key list and the
            // relay list all have nothing selected.
            if (usDeviceList1.GetSelectItemFirst() == null && usKeyList1.GetSelectItemFirst() == null && usReleList1.GetSelectItemAll().Count == 0)
                UsPanelZone1.DeActivationAll();
        }

        private void ChangeModeProgramming()
        {
            // The queue is cleared, then the begin-programming function and an identification
            // request are queued in that order.
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_FUNC, new byte[] { (byte)UsbObjectHid.UsbPacket.EnTypePacketModeFunctionAKP.FMACRO_PRG_BEG }, false);
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.IdentGet, null, false);
        }

        private void ChangeModeNoProgramming()
        {
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_FUNC, new byte[] { (byte)UsbObjectHid.UsbPacket.EnTypePacketModeFunctionAKP.FMACRO_PRG_END }, false);
        }

        private void BlockPanelButtonInterfice(bool isFull = false)
        {
            // The whole interface is blocked only when isFull is true. Most toolbar images get
            // true, while the journal image always gets false. The load-data image gets true only
            // while progressBar1 is visible.
            if(isFull)
                SetBlockInterfice(true);
            SetImageReadData(true);
            SetImageWriteData(true);
            SetImageSaveData(true);
            if (!progressBar1.Visible)
                SetImageLoadData(false);
            else
                SetImageLoadData(true);
            SetImageSetTime(true);
            SetImageJournal(false);
            SetImageState(true);
            SetImageWriteSoft(true);
            SetImageRS485(true);
            SetImageResetConfig(true);
        }

        private void UnBlockedPanelButtonTop()
        {
            // Passes false to every setter, including SetBlockInterfice, which undoes both the
            // partial and the full form of BlockPanelButtonInterfice.
            SetBlockInterfice(false);
            SetImageReadData(false);
            SetImageWriteData(false);
            SetImageSaveData(false);
            SetImageLoadData(false);
            SetImageSetTime(false);
            SetImageJournal(false);
            SetImageState(false);
            SetImageWriteSoft(false);
            SetImageRS485(false);
            SetImageResetConfig(false);
        }

        private void ReadData()
        {
            // IsDcpRead is cleared so a read does not carry the flag set by the fixed-address
            // buttons.
            StaticData.IsDcpRead = false;
            try
            {
                BlockPanelButtonInterfice(true);
                StaticData.usbObject.ClearQueue();
                #region CLEAR DATA FROM SOURCE
                // Clears every device's delete mark before the configuration is reloaded from the
                // panel.
                foreach (Device device in StaticData.Pribor.Devices)
                    device.isDelete = false;
                #endregion
                foreach (BlockSetting blockSetting in StaticData.Pribor.ListBlocksSetting)
                {
                    // The address range is inclusive. For a range of 3 to 5, three packets
                    // carrying [3,0], [4,0] and [5,0] are queued.
                    for (int i = blockSetting.AddressLeft; i <= blockSetting.AddressRight; i++)
                    {
                        // BitConverter gives the low byte first on Windows. Only two bytes are
                        // kept, so the address is taken modulo 65536.
                        byte[] add = BitConverter.GetBytes(i);
                        // LastPackedForUpdateInterfice ends up holding the last packet queued.
                        LastPackedForUpdateInterfice = StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.ParamGet, new byte[] { add[0], add[1] }, false);
                        System.Console.WriteLine(i);
                    }
                }
                // The queue length after queuing becomes the total that
                // StaticData.CountCMDforPercent counts progress against.
                StaticData.CountCMDforPercent = StaticData.usbObject.CountPacketToList();
            }
            catch
            {
                // Any failure while queuing unblocks the toolbar, so the form does not stay
                // locked.
                UpdateInterficeUnblockedButtons();
            }
        }

        /// <summary>
        /// Выполняется запись настроек устройства
        /// </summary>
        private void WriteData()
        {
            try
            {
                // Zones lacking a kind of device get defaults before the byte image is built.
                SetZoneParammDefaultNoDevice();
                StaticData.Pribor.ListNoApplyDevice.Clear();
                BlockPanelButtonInterfice(true);
                StaticData.usbObject.ClearQueue();
                #region CLEAR
                StaticData.usbObject.ClearQueue();
                StaticData.usbObject.ClearQueue();
                #endregion

                // The begin-programming function is queued before all parameter packets.
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_FUNC, new byte[] { (byte)UsbObjectHid.UsbPacket.EnTypePacketModeFunctionAKP.FMACRO_PRG_BEG }, false);
                StaticData.Pribor.GetBytes(null);
                #region BLOCKS

                foreach (BlockSetting blockSetting in StaticData.Pribor.ListBlocksSetting)
                {
                    // Blocks whose type is Null are skipped when writing, although ReadData reads
                    // every range.
                    if (blockSetting.TypeBlock != BlockSetting.EnTypeBlock.Null)
                    {
                        byte[] arrayRead = StaticData.Pribor.GetArrayByteBlock(blockSetting.TypeBlock);
                        for (int i = blockSetting.AddressLeft; i <= blockSetting.AddressRight; i++)
                        {
                            byte[] add = BitConverter.GetBytes(i);
                            byte[] mess = new byte[StaticData.usbObject.SizeBlockDataNoAddress + 2];
                            Array.Copy(add, 0, mess, 0, 2);
                            // Each address sends its own slice of the block array, starting at (i
                            // - AddressLeft) * SizeBlockDataNoAddress. With a size of 32,
                            // AddressLeft 10 and i 12, bytes 64 to 95 go out behind the address
                            // [12,0]. If the array is too short, Array.Copy throws and the catch
                            // unblocks the toolbar.
                            Array.Copy(arrayRead, (i - blockSetting.AddressLeft) * StaticData.usbObject.SizeBlockDataNoAddress, mess, 2, StaticData.usbObject.SizeBlockDataNoAddress);
                            LastPackedForUpdateInterfice = StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.ParamSet, mess, false);
                            System.Console.WriteLine(i);
                        }
                    }
                }
                #endregion

                // For a configuration loaded from a file, every device is marked changed, so each
                // one that is not deleted gets an apply packet.
                if (StaticData.Pribor.sourceConfig == enSourceConfig.File)
                {
                    #region set change device from isChange != false
                    foreach (Device device in StaticData.Pribor.Devices)
                    {
                        device.isChange = true;
                    }
                    #endregion
                }

                #region DEVICES APPLY

                foreach (Device device in StaticData.Pribor.Devices)
                {
                    if (device.isChange && !device.IsDelete())
                    {
                        // The device number is cast to a byte, so only numbers from 0 to 255 reach
                        // the panel unchanged.
                        LastPackedForUpdateInterfice = StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_APPLY, new byte[] { (byte)device.NumberDevice }, false);
                    }
                }

                #endregion

                #region DEVICES DELETE

                foreach (Device device in StaticData.Pribor.Devices)
                {
                    if (device.isDelete)
                    {
                        // Deleted devices are sent the same apply command, queued after all the
                        // changed devices.
                        LastPackedForUpdateInterfice = StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_APPLY, new byte[] { (byte)device.NumberDevice }, false);
                    }
                }

                #endregion
                // The flash restart is the last packet queued. The progress total is taken after
                // it, and isWriteButton marks that a write was started.
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.FlashRestart, null, false);
                StaticData.CountCMDforPercent = StaticData.usbObject.CountPacketToList();
                isWriteButton = true;
            }
            catch
            {
                UpdateInterficeUnblockedButtons();
            }
        }

        private void AddKey(UsbObjectHid.UsbPacket packet)
        {
            // Outside add-key mode, the pending OK packet is removed and the incoming key is
            // ignored.
            if (!isAddKey)
            {
                PacketOkDelete();
                return;
            }
            var key = Key.StaticKey.FindEmptyKey(StaticData.Pribor.Keys);
            if (key == null)
            {
                MessageBox.Show("Достигнуто максимальное количество ключей.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Six identifier bytes are read from data offset 1 into a buffer sized to the key's
            // identifier. A duplicate identifier selects the existing key and stops the add.
            byte[] identificator = new byte[key.Identificator.Length];
            Array.Copy(packet.Data, 1, identificator, 0, 6);
            var newKey = Key.StaticKey.GetKeyByIdentificator(StaticData.Pribor.Keys, identificator);
            if (newKey != null)
            {
                SelectItemKeyByIdentificator(identificator);
                MessageBox.Show("Данный идентификатор уже имеется в системе.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region GET ZONE
            byte[] notificationZones = GetMaskZonePanel();
            // Zone N is tested at byte (N - 1) / 8, bit (N - 1) % 8; for zone 10 that is byte 1,
            // bit 1. A key is rejected if the notification zone is in the selected mask.
            int numberByte = (StaticData.ZoneNotificationNumber - 1) / 8;
            int numberBit = StaticData.ZoneNotificationNumber - 1 - numberByte * 8;
            if (BitOperation.GetValueFromByte(notificationZones[numberByte], numberBit, 1) == 1)
            {
                MessageBox.Show("Добавление ключей в зону оповещения запрещено.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #endregion
            #region SET PARAMMS KEY
            Array.Copy(identificator, 0, key.Identificator, 0, 6);
            // Only as many mask bytes as both arrays hold are copied, so neither array is overrun.
            if (key.MaskZone.Length <= notificationZones.Length)
                Array.Copy(notificationZones, 0, key.MaskZone, 0, key.MaskZone.Length);
            else
                Array.Copy(notificationZones, 0, key.MaskZone, 0, notificationZones.Length);

            key.isNew = true;
            // Invoke runs the list update on the UI thread and waits for it to finish.
            this.Invoke(new Action(() => { usKeyList1.ActivateModeEditBySerNumber(key.Identificator); }));
            #endregion
        }

        private void DelKey()
        {
            // Each selected key is deleted in the model and its row repainted; the list itself is
            // not rebuilt here.
            var usKeyListSelected = usKeyList1.GetSelectItemAll();
            foreach (UsItemKeyList currentKey in usKeyListSelected)
            {
                currentKey.CurrentKey.DeleteKey();
                currentKey.Invalidate();
            }
        }

        /// <summary>
        /// Добавление нового устройства в конфигурацию
        /// </summary>
        /// <param name="packet"></param>
        private void AddDevice(UsbPacket packet)
        {
            // Outside add-device mode, the pending OK packet is removed and the incoming device is
            // ignored.
            if (!isAddDevice)
            {
                PacketOkDelete();
                return;
            }
            Device newDevice;
            // A nonzero NumberDevice in the device block asks for that exact address. If the
            // address holds a device that is not deleted, the add is rejected as a repeat. If the
            // lookup finds nothing, or no address was chosen, the first empty slot is used.
            if (contentBlockDevice.NumberDevice != 0)
            {
                newDevice = Device.StaticDevice.GetDeviceByAddress(StaticData.Pribor.Devices, contentBlockDevice.NumberDevice, true);
                if (newDevice != null)
                {
                    if (!newDevice.IsDelete())
                    {
                        addMessage = "repeat";
                        BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                        PacketOkDelete();
                        // Every rejection follows the same pattern: set addMessage, show it
                        // through BeginInvoke, remove the pending OK packet, and queue an add
                        // command with two zero bytes.
                        StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2]);
                        return;
                    }
                }
                else
                {
                    newDevice = Device.StaticDevice.FindEmptyDevice(StaticData.Pribor.Devices);
                }
            }
            else
            {
                newDevice = Device.StaticDevice.FindEmptyDevice(StaticData.Pribor.Devices);
            }
            if (newDevice == null)
            {
                addMessage = "maxDevice";
                BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                PacketOkDelete();
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2], false);
                return;
            }

            byte[] serNumber = new byte[newDevice.SerNumber.Length];
            // Four serial-number bytes are read from data offset 1. If the serial number is
            // already in the configuration, the existing device is selected and the add is
            // rejected.
            Array.Copy(packet.Data, 1, serNumber, 0, 4);
            if (Device.StaticDevice.GetDeviceBySerialNumber(StaticData.Pribor.Devices, serNumber) != null)
            {
                SelectItemDeviceBySerialNumber(serNumber);
                addMessage = "repeatSerNumber";
                BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                PacketOkDelete();
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2], false);
                return;
            }

            Zone panelZone = GetPanelZoneByZone();
            if (panelZone != null)
            {
                bool isNotificationType = false;
                // A type byte from 120 to 129 inclusive counts as a notification type. Such a
                // device is accepted only in the zone numbered StaticData.ZoneNotificationNumber,
                // and that zone accepts only such devices.
                if (packet.Data[5] >= 120 && packet.Data[5] <= 129)
                    isNotificationType = true;

                if (panelZone.Number == StaticData.ZoneNotificationNumber && !isNotificationType)
                {
                    addMessage = "NotifNeedNotif";
                    BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                    PacketOkDelete();
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2], false);
                    return;
                }
                else if (panelZone.Number != StaticData.ZoneNotificationNumber && isNotificationType)
                {
                    addMessage = "NotifNeedNotif2";
                    BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                    PacketOkDelete();
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2], false);
                    return;
                }

                Zone.EnTypeZone typeZone = Device.StaticDevice.GetTypeZoneByDevice((Device.EnTypeDevice)packet.Data[5]);
                // The zone type comes from the devices already in the zone; None means no type is
                // fixed yet, so the first device is always accepted. For example, a zone holding
                // fire detectors rejects a secure device with SecureNeedSecure.
                Zone.EnTypeZone staticTypeZone = Zone.ZoneStaticClass.GetTypeZone(StaticData.Pribor.Devices, panelZone.Number);
                if (staticTypeZone != Zone.EnTypeZone.None && staticTypeZone != typeZone)
                {
                    if (typeZone == Zone.EnTypeZone.Secure)
                    {
                        addMessage = "SecureNeedSecure";
                    }
                    else if (typeZone == Zone.EnTypeZone.Fire)
                    {
                        addMessage = "FireNeedFire";
                    }
                    else
                    {
                        addMessage = "";
                    }
                    BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                    PacketOkDelete();
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2], false);
                    return;
                }
                // The slot is filled with the serial number, zone, type and subtype from the
                // packet, and flagged new and changed so WriteData sends an apply packet for it.
                newDevice.isNew = true;
                newDevice.isChange = true;
                Array.Copy(serNumber, 0, newDevice.SerNumber, 0, newDevice.SerNumber.Length);
                newDevice.NumberZone = panelZone.Number;
                newDevice.Type = (Device.EnTypeDevice)packet.Data[5];
                newDevice.SubType = (byte)packet.Data[6];
                StaticData.usbObject.SetSleepResend(2000);
                if (isAddDevice)
                {
                    PacketOkDelete();
                    // On success, the add command carries the zone and device numbers, unlike the
                    // two zero bytes sent on rejection.
                    StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[] { (byte)newDevice.NumberZone, (byte)newDevice.NumberDevice });
                }
                else
                {
                    PacketOkDelete();
                }
                // The count update runs through BeginInvoke without waiting, while Invoke blocks
                // until the new device's row is in edit mode.
                BeginInvoke(new Action(() => { InvokeUpdateCountDeviceNudControl(); }));
                Invoke(new Action(() => { usDeviceList1.ActivateModeEditBySerNumber(newDevice.SerNumber); }));
            }
            else
            {
                // If no zone is selected in the panel, the device is rejected with nullZone.
                addMessage = "nullZone";
                BeginInvoke(new Action(() => { InvokeAddDeviceMessage(); }));
                PacketOkDelete();
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD, new byte[2]);
            }
        }

        private void DelDevice()
        {
            // Each selected device is deleted through DeleteDevice(true) and its row repainted.
            var usDeviceListSelected = usDeviceList1.GetSelectItemAll();
            foreach (UsItemDeviceList currentDevice in usDeviceListSelected)
            {
                currentDevice.CurrentDevice.DeleteDevice(true);
                currentDevice.Invalidate();
            }
        }

        private void AddBlock(UsbPacket packet)
        {
            #region ADD BLOCK
            // For type byte 10, a separate check for free block places runs before the free-slot
            // search for that type.
            if ((BlockExtension.EnTypeBlockExtension)packet.Data[5] == BlockExtension.EnTypeBlockExtension.BlockKey && !BlockExtension.StaticBlock.IsFreePlaceBlock(StaticData.Pribor.Blocks))
            {
                MessageBox.Show("Достигнуто максимальное количество БР.", StaticData.NameProgramm);
                return;
            }
            var block = BlockExtension.StaticBlock.FindEmptyBlock(StaticData.Pribor.Blocks, (BlockExtension.EnTypeBlockExtension)packet.Data[5]);
            if (block == null)
            {
                MessageBox.Show("Достигнуто максимальное количество устройств.", StaticData.NameProgramm);
                return;
            }
            byte[] serNumber = new byte[block.Identificator.Length];
            // The serial number length comes from the block's identifier array and is read from
            // data offset 1. A duplicate clears the queue, sends CodeClear, cancels the block add
            // and shows a message.
            Array.Copy(packet.Data, 1, serNumber, 0, serNumber.Length);
            if(BlockExtension.StaticBlock.GetBlockBySerialNumber(StaticData.Pribor.Blocks,serNumber)!=null)
            {
                StaticData.usbObject.ClearQueue();
                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.CodeClear, null, true);
                InvokeCanselAddBlocks();
                MessageBox.Show("Данный блок уже имеется в системе", StaticData.NameProgramm);
                return;
            }
            Array.Copy(serNumber, 0, block.Identificator, 0, block.Identificator.Length);
            block.SetTypeBlock((BlockExtension.EnTypeBlockExtension)packet.Data[5], StaticData.Pribor.ChannelConnection);
            block.SubType = packet.Data[6];
            // IsAdd is set only while the add command is queued and the relay interface is
            // updated, and is cleared right after.
            block.IsAdd = true;
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.AKP, UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV, new byte[] { (byte)block.Address },true);
            UpdateInterficeRele();
            block.IsAdd = false;
            StaticData.usbObject.ClearQueue();
            // The block's parameter address is its address plus 60; a block at address 3 is read
            // back from [63,0].
            byte[] add = BitConverter.GetBytes(block.Address + 60);
            LastPackedForUpdateInterfice = StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.ParamGet, new byte[] { add[0], add[1] },false);
            #endregion
        }

        private List<Device> GetListDeviceExist()
        {
            // Builds a new list of the devices that are not deleted. The devices themselves are
            // shared with the configuration, so changes to them change the configuration.
            return (from x in StaticData.Pribor.Devices where !x.IsDelete() select x).ToList();
        }
    }
}
