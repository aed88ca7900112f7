/*
 * Drives the alarm panel's configuration screen through four content blocks: devices, keys, relays
 * and zone tactics. Each block goes through the same cycle. An Add, Move or Delete click makes
 * that block the only active one, clears selection in the other lists, stores a mode code in
 * ClickButtonAction and blocks the top buttons. OK then applies the change (a zone assignment or a
 * deletion), and Cancel rolls back items still flagged isNew. Both OK and Cancel refilter the
 * lists, redraw the caption for the selected zone and unblock the buttons. Add modes empty the
 * shared USB queue and queue a CodeClear packet. A list click mirrors the clicked item's zone, or
 * its zone mask, onto the zone panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sytatia.MyControls;
using Sytatia.MyControls.DeviceList;
using Sytatia.MyControls.KeyList;
using Sytatia.MyControls.PanelZone;
using Sytatia.MyControls.ReleList;
using Sytatia.MyControls.TakticaPanel;

namespace Sytatia
{
    public partial class Form1 : Form
    {
        #region События

        #region Режим работы с комплектами

        /// <summary>
        /// Applies one zone mask to every selected relay item, then saves and repaints it. The
        /// visible extra relay items are then saved and repainted with no mask change. Their state
        /// is written back to the model and the list redraws in one pass.
        /// </summary>
        private void ChangeZoneToRele(byte[] mask)
        {
            List<UsItemReleList> listItems = usReleList1.GetItemAllSelectBlock();
            foreach (UsItemReleList Item in listItems)
            {
                // Copies into the relay's existing MaskZone array instead of replacing it, so the
                // array keeps its length. The mask must be at least MaskZone.Length bytes long, or
                // Array.Copy throws ArgumentException before any later relay is touched.
                Array.Copy(mask, 0, Item.CurrentRele.MaskZone, 0, Item.CurrentRele.MaskZone.Length);
                Item.SaveData();
                Item.Invalidate();
            }

            List<UsItemReleDop> Items = usReleList1.GetVisibleItemDopAll();
            foreach (UsItemReleDop Item in Items)
            {
                Item.SaveData();
                Item.Invalidate();
            }
        }

        /// <summary>
        /// Redraws the tactics panel for the given zone item through Invoke, so the drawing runs on
        /// the UI thread and the caller waits until it finishes. Called from the UI thread itself,
        /// Invoke runs the delegate directly.
        /// </summary>
        private void ChangeZoneToTaktics(UsPanelZoneItem item)
        {
            this.Invoke((Action)(() =>
            {
                UsTakticaPanel1.DrawForm(item.CurrentZone);
            }));
        }
        #endregion


        /// <summary>
        /// Reapplies the filters of all three lists in a fixed order: devices, then keys, then
        /// relays.
        /// </summary>
        private void FilterOtherBlocksToZone()
        {
            FilterDeviceBlock();
            FilterKeyBlock();
            FilterReleBlock();

        }
        /// <summary>
        /// Makes the device block the only active, editable block. Key and relay selections are
        /// cleared, but the device selection is kept, because the Move and Delete handlers call
        /// this first and then count the selected devices.
        /// </summary>
        private void ActivationContentBlockDevice()
        {
            contentBlockDevice.ActivateControl();
            usKeyList1.DeSelectAll();
            usReleList1.DeSelectAll();
            contentBlockKey.DeActivateControl();
            contentBlockTaktic.DeActivateControl();
            contentBlockRele.DeActivateControl();
            contentBlockKey.DeEditControl();
            contentBlockTaktic.DeEditControl();
            contentBlockRele.DeEditControl();
            usDeviceList1.Activate();
        }
        private void UsDeviceList1_ClickFon(object sender)
        {

        }
        /// <summary>
        /// Runs when a device is clicked. It clears key and relay selection, locks the tactics
        /// panel and mirrors the device's zone onto the zone panel, but only when the Device or
        /// Zone block is active. A device has one NumberZone. With one device selected whose
        /// NumberZone is 3, only zone 3 is highlighted. With two or more selected, no zone is
        /// highlighted, since they may belong to different zones.
        /// </summary>
        private void UsDeviceList1_ClickItem(UsItemDeviceList sender)
        {
            usKeyList1.DeSelectAll();
            usReleList1.DeSelectAll();
            contentBlockKey.DeActivateControl();
            contentBlockTaktic.DeActivateControl();
            contentBlockRele.DeActivateControl();
            usDeviceList1.Enabled = true;
            UsTakticaPanel1.BlockedControls(true);

            #region Устанавливаем режим работы между устройством и зоной

            switch (GetActiveBlock())
            {
                case ContentBlock.TypeBlocksInterfice.Device:
                    UsPanelZone1.DeActivationAll();
                    if (usDeviceList1.GetSelectItemAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemNumber(sender.CurrentDevice.NumberZone);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.Zone:
                    UsPanelZone1.DeActivationAll();
                    if (usDeviceList1.GetSelectItemAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemNumber(sender.CurrentDevice.NumberZone);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.None:
                    break;
                case ContentBlock.TypeBlocksInterfice.Rele:
                    break;
            }
            #endregion

            // Remembers the first selected device. The OK and Apply handlers test it for null to
            // decide whether to auto-select the first list item.
            StaticData.OldClickDevice = usDeviceList1.GetSelectItemFirst();
        }
        /// <summary>
        /// Enters add-device mode, mode code 11. The count control refresh is posted with
        /// BeginInvoke, so it runs from the message loop after this handler returns, not in the
        /// middle of the state changes below.
        /// </summary>
        private void contentBlockDevice_ClickAddEvent(object sender)
        {
            this.BeginInvoke((Action)(() => 
            {
                InvokeUpdateCountDeviceNudControl();
            }));

            ActivationContentBlockDevice();
            // Mode codes use the tens digit for the block and the units digit for the action: 11,
            // 12 and 13 mean add, move and delete devices; 21 to 23 do the same for keys; 31 and
            // 32 are relays; 42 is tactic editing.
            ClickButtonAction = 11;
            contentBlockDevice.ActivateControl();
            DrawNameCaption(contentBlockDevice, EnTypeMode.Add);
            contentBlockDevice.TextInfo = StaticText.PanelAddDevice;
            usKeyList1.DeSelectAll();
            contentBlockKey.DeActivateControl();
            usKeyList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            contentBlockDevice.EditControl();
            contentBlockDevice.ActivationYesNo();
            contentBlockDevice.ActivatePanelSetZone();
            contentBlockDevice.ActivatePanelInfo();
            usDeviceList1.HideAll();
            UsPanelZone1.ActivationFirstSelect();
            // ActivationFirstSelect can leave no zone selected. Zone 1 is then forced, so the OK
            // handler always has a target zone for new devices.
            if (UsPanelZone1.GetSelectZone() == null)
            {
                UsPanelZone1.SetSelectZone(1);
            }

           

            // The queue is emptied before CodeClear is added, so no packet left over from an
            // earlier action is sent ahead of it.
            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.CodeClear, null);

            BlockPanelButtonInterfice(false);
            // isAddDevice is set only here. Every other device handler resets it to false.
            isAddDevice = true;
        }
        /// <summary>
        /// Enters move-device mode, mode code 12. The other blocks are deactivated before the
        /// selection check. If no device is selected, a message is shown, the block's link view is
        /// reset and the mode code stays unchanged.
        /// </summary>
        private void contentBlockDevice_ClickMoveEvent(object sender)
        {
            isAddDevice = false;
            ActivationContentBlockDevice();
            usDeviceList1.IsEdit = true;
            if (usDeviceList1.GetSelectItemAll().Count == 0)
            {
                MessageBox.Show("Необходимо выбрать хотя бы одно адресное устройство.", StaticData.NameProgramm);
                contentBlockDevice.ResetStateLinkView(true);
                return;
            }

            ClickButtonAction = 12;
            contentBlockDevice.ActivateControl();
            DrawNameCaption(contentBlockDevice, EnTypeMode.Edit);
            contentBlockDevice.TextInfo = StaticText.PanelMoveDevice;
            DeactivateAddKey();
            usKeyList1.DeSelectAll();
            contentBlockKey.DeActivateControl();
            usKeyList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            contentBlockDevice.EditControl();
            // Narrows the list to the selected devices and makes them editable. The zone chosen on
            // the zone panel is applied to them on OK through ChangeZoneToDevice.
            usDeviceList1.VisibliOnlySelect();
            usDeviceList1.EditToSelect();
            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Enters delete-device mode, mode code 13, with the same precondition of at least one
        /// selected device. The list is disabled so the selection cannot change before OK passes it
        /// to DelDevice.
        /// </summary>
        private void contentBlockDevice_ClickDelEvent(object sender)
        {
            isAddDevice = false;
            ActivationContentBlockDevice();

            if (usDeviceList1.GetSelectItemAll().Count == 0)
            {
                MessageBox.Show("Необходимо выбрать хотя бы одно адресное устройство.", StaticData.NameProgramm);
                contentBlockDevice.ResetStateLinkView(true);
                return;
            }

            ClickButtonAction = 13;
            contentBlockDevice.ActivateControl();
            DrawNameCaption(contentBlockDevice, EnTypeMode.Del);
            contentBlockDevice.TextInfo = StaticText.PanelDelDevice;
            DeactivateAddKey();
            usKeyList1.DeSelectAll();
            contentBlockKey.DeActivateControl();
            usKeyList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            contentBlockDevice.EditControl();
            usDeviceList1.VisibliOnlySelect();
            usDeviceList1.Enabled = false;
            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Leaves device editing without applying it. In mode 11 every device still flagged isNew
        /// is deleted. Modes 12 and 13 take no action in the switch. The finally block restores the
        /// lists, the caption and the top buttons even if a deletion throws.
        /// </summary>
        private void contentBlockDevice_ClickCancelEvent(object sender)
        {
            isAddDevice = false;
            usDeviceList1.IsEdit = false;

            try
            {

                PacketOkDelete();
                StaticData.usbObject.ClearQueue();

                #region Очищаем результат добавления

                StaticData.usbObject.ClearQueue();

                #endregion


                DrawNameCaption(contentBlockDevice, EnTypeMode.None);
                usDeviceList1.Enabled = true;
                usDeviceList1.NoEditToSelect();

                // The mode code is read into a local before the switch, and the field is reset to
                // 0 only after the rollback.
                int ClickAction = ClickButtonAction;
                switch (ClickAction)
                {
                    case 11: //Добавляем устройства

                        // FindAll returns a new list, so the loop does not enumerate
                        // Pribor.Devices itself while devices are being deleted.
                        List<Device> Devices = StaticData.Pribor.Devices.FindAll((x) => x.isNew);
                        foreach (Device Dev in Devices)
                        {
                            Dev.DeleteDevice(false);
                        }

                        break;
                    case 12: //Перемещаем устройства
                        break;
                    case 13: //Удаляем устройства
                        break;
                }


                ClickButtonAction = 0;
                // After the rollback, the isNew and isChange flags are cleared on the visible
                // device items so they no longer draw as pending.
                CanseledDevice();
                contentBlockDevice.DeActivatePanelSetZone();
                contentBlockDevice.DeEditControl();

                FilterDeviceBlock();
            }
            finally
            {
                usKeyList1.Enabled = true;
                usDeviceList1.NoEditToSelect();
                StaticData.usbObject.ClearQueue();
                // The caption shows the number of the selected zone, or 0 when no zone is
                // selected.
                UsPanelZoneItem ZoneItem = UsPanelZone1.GetSelectZone();
                if(ZoneItem != null)
                {
                    ChangeTextCaptionContentBlock(ZoneItem.CurrentZone.Number);
                }
                else
                {
                    ChangeTextCaptionContentBlock(0);
                }
                contentBlockDevice.DeActivateControl();
                usDeviceList1.DeActivate();
                UnBlockedPanelButtonTop();
            }


        }
        /// <summary>
        /// Commits device editing. The queue is cleared first and the new flags are dropped on all
        /// items. Selected items are then marked changed, so the panel can tell which devices to
        /// rewrite. After that the switch applies the mode: add and move assign the selected zone,
        /// and delete removes the devices.
        /// </summary>
        private void contentBlockDevice_ClickOkEvent(object sender)
        {
            isAddDevice = false;
            usDeviceList1.IsEdit = false;

            PacketOkDelete();
            StaticData.usbObject.ClearQueue();

            #region Очищаем результат добавления

            StaticData.usbObject.ClearQueue();
            usDeviceList1.UpdateFlagNewAllItems(false);
            usDeviceList1.SetSelectItemIsChange();
            StaticData.usbObject.ClearQueue();

            #endregion

            DrawNameCaption(contentBlockDevice, EnTypeMode.None);
            usDeviceList1.Enabled = true;
            usDeviceList1.NoEditToSelect();

            //Устанавливаем режим редактирования для ранее внесённых устройств
            switch (ClickButtonAction)
            {
                case 11: //Добавляем устройства
                    ChangeZoneToDevice(UsPanelZone1.GetSelectZone());
                    break;
                case 12: //Перемещаем устройства
                    ChangeZoneToDevice(UsPanelZone1.GetSelectZone());
                    break;
                case 13: //Удаляем устройства
                    DelDevice();
                    // Deferred like in the add handler, so the count control refreshes after the
                    // deleted devices are gone from the list.
                    this.BeginInvoke((Action)(() =>
                    {
                        InvokeUpdateCountDeviceNudControl();
                    }));
                    break;
            }

            ClickButtonAction = 0;
            contentBlockDevice.DeActivatePanelSetZone();
            contentBlockDevice.DeEditControl();
            // With no remembered device, the first list item and the first zone are activated. Any
            // exception from that path is swallowed and only hides the info panel, so the rest of
            // the cleanup still runs.
            try
            {
                if (StaticData.OldClickDevice == null)
                {
                    usDeviceList1.ActivationItemsFirst();
                    UsPanelZone1.ActivationFirstSelect();
                }
            }
            catch
            {
                contentBlockDevice.DeActivatePanelInfo();
            }

            // All three lists are refiltered, and the first selected device is then recorded again
            // as the new reference selection.
            FilterDeviceBlock();
            FilterKeyBlock();
            FilterReleBlock();
            StaticData.OldClickDevice = usDeviceList1.GetSelectItemFirst();
            UsPanelZoneItem ZoneItem = UsPanelZone1.GetSelectZone();
            if (ZoneItem != null)
            {
                ChangeTextCaptionContentBlock(ZoneItem.CurrentZone.Number);
            }
            else
            {
                ChangeTextCaptionContentBlock(0);
            }
            contentBlockDevice.DeActivateControl();
            usDeviceList1.DeActivate();
            // The queue is cleared once more at the end, so nothing queued during this edit
            // session is left waiting.
            PacketOkDelete();
            StaticData.usbObject.ClearQueue();
            UnBlockedPanelButtonTop();


        }
        /// <summary>
        /// A shorter apply path. Move assigns the selected zone and delete removes the selected
        /// devices, but add does nothing here. Unlike contentBlockDevice_ClickOkEvent, it leaves
        /// the isNew flags, the block activation and the top buttons as they are.
        /// </summary>
        private void btApplyAddDevice_Click(object sender, EventArgs e)
        {

            StaticData.usbObject.ClearQueue();

            contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;

            usDeviceList1.Enabled = true;
            usDeviceList1.NoEditToSelect();

            //Устанавливаем режим редактирования для ранее внесённых устройств
            switch (ClickButtonAction)
            {
                case 12: //Перемещаем устройства
                    ChangeZoneToDevice(UsPanelZone1.GetSelectZone());
                    break;
                case 13: //Удаляем устройства
                    DelDevice();
                    break;
                case 11: //Добавляем устройства
                    break;
            }

            ClickButtonAction = 0;
            contentBlockDevice.DeActivatePanelInfo();
            try
            {
                if (StaticData.OldClickDevice == null)
                {
                    usDeviceList1.ActivationItemsFirst();
                    if (usDeviceList1.GetSelectItemFirst() != null)
                    {
                        // When a first device is selected, zone 1 is highlighted, not that
                        // device's own zone.
                        UsPanelZone1.ActivationItemNumber(1);
                    }
                }
            }
            catch
            {
                contentBlockDevice.DeActivatePanelInfo();
            }

            FilterDeviceBlock();
        }
        /// <summary>
        /// A shorter cancel path. It resets the mode code and refilters, but it deletes no new
        /// devices. The finally block still re-enables the key list and empties the USB queue if
        /// the refilter throws.
        /// </summary>
        private void btCancelDevice_Click(object sender, EventArgs e)
        {
            try
            {
                StaticData.usbObject.ClearQueue();

                contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;

                usDeviceList1.Enabled = true;
                usDeviceList1.NoEditToSelect();
                ClickButtonAction = 0;
                contentBlockDevice.DeActivatePanelInfo();

                FilterDeviceBlock();
            }
            finally
            {

                usKeyList1.Enabled = true;
                usDeviceList1.NoEditToSelect();
                StaticData.usbObject.ClearQueue();
            }
        }
        /// <summary>
        /// Runs on any visibility change of the add panel. It restores the full device list and
        /// drops the mode code, but only when the device block is not in edit mode, so an edit in
        /// progress keeps its mode.
        /// </summary>
        private void panelAddDevice_VisibleChanged(object sender, EventArgs e)
        {
            if (!contentBlockDevice.IsEditControl())
            {
                usDeviceList1.Enabled = true;
                usDeviceList1.VisibliAll();
                ClickButtonAction = 0;
            }
        }
        /// <summary>
        /// Switching the device list view only needs a refilter. The chosen view is not used here.
        /// </summary>
        private void contentBlockDevice_ClickVisibleAll(object sender, ContentBlock.TypeSwitchViewList switchView)
        {
            FilterDeviceBlock();
        }

        private void chbAutoZoneNumber_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void nudZoneNumber_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Clears the pending flags only on items that are visible now. Devices hidden by the
        /// filter keep their isNew and isChange state.
        /// </summary>
        private void CanseledDevice()
        {
            foreach (UsItemDeviceList item in usDeviceList1.GetVisibleItems())
            {
                item.CurrentDevice.isNew = false;
                item.CurrentDevice.isChange = false;
                item.Invalidate();
            }
        }

        /// <summary>
        /// Edit and Delete are enabled only when at least one item is both selected and visible.
        /// Two selected devices that the filter hides leave both buttons disabled.
        /// </summary>
        private void usDeviceList1_ChangeSelectItem()
        {
            contentBlockDevice.EnableButtonEdit = usDeviceList1.GetSelectAndVisibleItemAll().Count != 0;
            contentBlockDevice.EnableButtonDel = usDeviceList1.GetSelectAndVisibleItemAll().Count != 0;
        }

        /// <summary>
        /// Makes the key block the only active, editable block. Device and relay selections are
        /// cleared and the key selection is kept, for the Move and Delete count checks.
        /// </summary>
        private void ActivationContentBlockKey()
        {
            usDeviceList1.DeSelectAll();
            usReleList1.DeSelectAll();
            contentBlockDevice.DeActivateControl();
            contentBlockTaktic.DeActivateControl();
            contentBlockRele.DeActivateControl();
            contentBlockKey.ActivateControl();
            contentBlockDevice.DeEditControl();
            contentBlockTaktic.DeEditControl();
            contentBlockRele.DeEditControl();
            usKeyList1.Activate();
        }
        private void UsKeyList1_ClickFon(UsKeyList sender)
        {

        }
        /// <summary>
        /// Runs when a key is clicked, while the Key or Zone block is active. A key carries a
        /// MaskZone rather than a single zone number, so a single selected key highlights every
        /// zone in its mask through ActivationItemMask. With several keys selected, nothing is
        /// highlighted.
        /// </summary>
        private void UsKeyList1_ClickItem(UsItemKeyList sender)
        {
            usKeyList1.Enabled = true;
            UsTakticaPanel1.BlockedControls(true);

            #region Устанавливаем режим работы между ключом и зоной

            switch (GetActiveBlock())
            {
                case ContentBlock.TypeBlocksInterfice.Key:
                    UsPanelZone1.DeActivationAll();
                    if (usKeyList1.GetSelectItemAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemMask(sender.CurrentKey.MaskZone);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.Zone:
                    UsPanelZone1.DeActivationAll();
                    if (usKeyList1.GetSelectItemAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemMask(sender.CurrentKey.MaskZone);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.None:
                    break;
                case ContentBlock.TypeBlocksInterfice.Device:
                    break;
                case ContentBlock.TypeBlocksInterfice.Rele:
                    break;
            }
            #endregion

            // Remembers the selected key the same way a clicked device is remembered.
            StaticData.OldClickKey = usKeyList1.GetSelectItemFirst();
        }
        /// <summary>
        /// Enters add-key mode, mode code 21. Unlike device adding, the zone-setting panel is
        /// turned off. The zones for new keys are taken on OK from the zone panel's selected mask.
        /// Zone 1 is forced when no zone is selected, and the USB queue is reset to a single
        /// CodeClear packet.
        /// </summary>
        private void contentBlockKey_ClickAddEvent(object sender)
        {
            ActivationContentBlockKey();
            ClickButtonAction = 21;
            contentBlockKey.ActivateControl();
            DrawNameCaption(contentBlockKey, EnTypeMode.Add);
            contentBlockKey.TextInfo = StaticText.PanelAddKey;
            DeactivateAddDevice();
            usKeyList1.DeSelectAll();
            contentBlockDevice.DeActivateControl();
            usDeviceList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            contentBlockKey.EditControl();

            contentBlockKey.ActivationYesNo();

            contentBlockKey.DeActivatePanelSetZone();
            contentBlockKey.ActivatePanelInfo();
            usKeyList1.HideAll();
            if(UsPanelZone1.GetSelectZone() == null)
            {
                UsPanelZone1.SetSelectZone(1);
            }

            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.CodeClear, null);

            isAddKey = true;

            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Enters move-key mode, mode code 22. It needs at least one selected key, otherwise it
        /// shows a message and resets the link view. Only the selected keys stay visible, and they
        /// become editable.
        /// </summary>
        private void contentBlockKey_ClickMoveEvent(object sender)
        {
            isAddKey = false;
            ActivationContentBlockKey();

            if (usKeyList1.GetSelectItemAll().Count == 0)
            {
                MessageBox.Show("Необходимо выбрать хотя бы один ключ.", StaticData.NameProgramm);
                contentBlockKey.ResetStateLinkView(true);
                return;
            }
            ClickButtonAction = 22;
            contentBlockKey.ActivateControl();
            DrawNameCaption(contentBlockKey, EnTypeMode.Edit);
            contentBlockKey.TextInfo = StaticText.PanelMoveKey;
            DeactivateAddDevice();
            usDeviceList1.DeSelectAll();
            contentBlockDevice.DeActivateControl();
            usDeviceList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            contentBlockKey.EditControl();
            usKeyList1.VisibliOnlySelect();
            usKeyList1.EditToSelect();

            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Enters delete-key mode, mode code 23, with the same selection check. The key list is
        /// disabled so the selection stays fixed until OK passes it to DelKey.
        /// </summary>
        private void contentBlockKey_ClickDelEvent(object sender)
        {
            isAddKey = false;
            ActivationContentBlockKey();

            if (usKeyList1.GetSelectItemAll().Count == 0)
            {
                MessageBox.Show("Необходимо выбрать хотя бы один ключ.", StaticData.NameProgramm);
                contentBlockKey.ResetStateLinkView(true);
                return;
            }

            ClickButtonAction = 23;
            contentBlockKey.ActivateControl();
            DrawNameCaption(contentBlockKey, EnTypeMode.Del);
            contentBlockKey.TextInfo = StaticText.PanelDelKey;
            DeactivateAddDevice();
            usDeviceList1.DeSelectAll();
            contentBlockDevice.DeActivateControl();
            usDeviceList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            contentBlockKey.EditControl();
            usKeyList1.VisibliOnlySelect();
            usKeyList1.Enabled = false;
            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Leaves key editing. In mode 21 every key still flagged isNew is deleted, using a FindAll
        /// snapshot. The finally block also takes the device block out of edit mode and restores
        /// the caption, the key list and the top buttons.
        /// </summary>
        private void contentBlockKey_ClickCancelEvent(object sender)
        {
            isAddKey = false;

            try
            {
                StaticData.usbObject.ClearQueue();
                DrawNameCaption(contentBlockKey, EnTypeMode.None);
                usKeyList1.Enabled = true;
                usKeyList1.NoEditToSelect();
                int ClickAction = ClickButtonAction;
                switch (ClickAction)
                {
                    case 21: //Добавляем ключи

                        List<Key> Keys = StaticData.Pribor.Keys.FindAll((x) => x.isNew);
                        foreach (Key Key in Keys)
                        {
                            Key.DeleteKey();
                        }

                        break;
                    case 22: //Перемещаем ключи
                        break;
                    case 23: //Удаляем ключи
                        break;
                }


                ClickButtonAction = 0;
                contentBlockKey.DeEditControl();

                FilterKeyBlock();
            }
            finally
            {
                contentBlockDevice.DeEditControl();
                usKeyList1.Enabled = true;
                usKeyList1.NoEditToSelect();
                StaticData.usbObject.ClearQueue();
                UsPanelZoneItem ZoneItem = UsPanelZone1.GetSelectZone();
                if (ZoneItem != null)
                {
                    ChangeTextCaptionContentBlock(ZoneItem.CurrentZone.Number);
                }
                else
                {
                    ChangeTextCaptionContentBlock(0);
                }
                contentBlockKey.DeActivateControl();
                usKeyList1.DeActivate();
                UnBlockedPanelButtonTop();
            }

        }
        //Нажата кнопка Да
        private void contentBlockKey_ClickOkEvent(object sender)
        {
            // Commits key editing. Every key loses isNew before the switch, so a later Cancel can
            // no longer delete them. Add and move then write the zone panel's selected mask into
            // the keys, and delete removes the selected keys.
            isAddKey = false;
            StaticData.usbObject.ClearQueue();

            DrawNameCaption(contentBlockKey, EnTypeMode.None);

            #region Цикл, устанавливащий для всех ключей, что они уже не новые

            foreach (Key Key in StaticData.Pribor.Keys)
            {
                Key.isNew = false;
            }

            #endregion

            switch (ClickButtonAction)
            {
                case 21: //Добавлд
                    ChangeZoneToKey(UsPanelZone1.GetSelectMaskZone());
                    break;
                case 22: //Перемещ
                    ChangeZoneToKey(UsPanelZone1.GetSelectMaskZone());
                    break;
                case 23: //Удалень
                    DelKey();
                    
                    break;

            }

            ClickButtonAction = 0;
            usKeyList1.Enabled = true;
            usKeyList1.NoEditToSelect();
            contentBlockKey.DeEditControl();
            try
            {
                // The null test is on the remembered key. When it is
                // null, the first key and the first zone are activated, and any exception there
                // only leaves edit mode.
                if (StaticData.OldClickKey == null)
                {
                    usKeyList1.ActivationItemsFirst();
                    UsPanelZone1.ActivationFirstSelect();
                }
            }
            catch
            {
                contentBlockKey.DeEditControl();
            }

            FilterDeviceBlock();
            FilterKeyBlock(true);
            FilterReleBlock();
            contentBlockDevice.DeEditControl();
            UsPanelZoneItem ZoneItem = UsPanelZone1.GetSelectZone();
            if (ZoneItem != null)
            {
                ChangeTextCaptionContentBlock(ZoneItem.CurrentZone.Number);
            }
            else
            {
                ChangeTextCaptionContentBlock(0);
            }

            contentBlockKey.DeActivateControl();
            usKeyList1.DeActivate();
            UnBlockedPanelButtonTop();
        }
        /// <summary>
        /// A shorter apply path for keys. Move writes the selected zone mask, delete removes the
        /// selected keys and add does nothing. Afterwards the first key is auto-selected with zone
        /// 1 highlighted when no device is remembered, and the key list is refiltered.
        /// </summary>
        private void btApplyAddKey_Click(object sender, EventArgs e)
        {
            StaticData.usbObject.ClearQueue();
            contentBlockKey.TextCaption = StaticText.NameCaptionKeys;

            usKeyList1.Enabled = true;
            usKeyList1.NoEditToSelect();
            switch (ClickButtonAction)
            {
                case 22: //Перемещаем ключи
                    ChangeZoneToKey(UsPanelZone1.GetSelectMaskZone());
                    break;
                case 23: //Удаляем ключи
                    DelKey();
                    break;
                case 21: //Добавляем ключи
                    break;
            }

            ClickButtonAction = 0;
            contentBlockKey.DeEditControl();
            try
            {
                if (StaticData.OldClickKey == null)
                {
                    usKeyList1.ActivationItemsFirst();
                    if (usKeyList1.GetSelectItemFirst() != null)
                    {
                        UsPanelZone1.ActivationItemNumber(1);
                    }
                }
            }
            catch
            {
                contentBlockKey.DeEditControl();
            }

            FilterKeyBlock();
        }
        /// <summary>
        /// A shorter cancel path for keys. It resets the mode and refilters but deletes no new
        /// keys. The finally block re-enables the key list and empties the USB queue even if the
        /// refilter throws.
        /// </summary>
        private void btCancelKey_Click(object sender, EventArgs e)
        {
            try
            {
                StaticData.usbObject.ClearQueue();
                contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
                usKeyList1.Enabled = true;
                usKeyList1.NoEditToSelect();
                ClickButtonAction = 0;
                contentBlockKey.DeEditControl();
                FilterKeyBlock();
            }
            finally
            {
                usKeyList1.Enabled = true;
                usKeyList1.NoEditToSelect();
                StaticData.usbObject.ClearQueue();
            }

        }
        private void panelAddKey_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void contentBlockKey_ClickVisibleAll(object sender, ContentBlock.TypeSwitchViewList switchView)
        {
            FilterKeyBlock();

        }
        /// <summary>
        /// Same rule as for devices: Edit and Delete need at least one key that is both selected
        /// and visible.
        /// </summary>
        private void usKeyList1_ChangeSelectItem()
        {
            contentBlockKey.EnableButtonEdit = usKeyList1.GetSelectAndVisibleItemAll().Count != 0;
            contentBlockKey.EnableButtonDel = usKeyList1.GetSelectAndVisibleItemAll().Count != 0;
        }

        #region Обработка тактик

        private void TakticBlockControls_Click(object sender, EventArgs e)
        {
        }


        private void UsTakticaPanel1_ClickBlock(UsTakticaPanel sender)
        {

        }
        /// <summary>
        /// Edit is allowed only when the tactics panel is shown with a zone loaded. A null sender
        /// or a null zone disables it.
        /// </summary>
        private void UsTakticaPanel1_ChangeZone(UsTakticaPanel sender)
        {
            if ((sender == null) || (sender.CurrentZone == null))
            {
                contentBlockTaktic.EnableButtonEdit = false;
                return;
            }
            contentBlockTaktic.EnableButtonEdit = true;
        }

        /// <summary>
        /// Makes the tactics block the active one. The other blocks lose edit mode; the device
        /// block keeps its activation state, but the key and relay blocks are deactivated.
        /// </summary>
        private void ActivationBlockTaktic()
        {
            contentBlockRele.DeActivateControl();
            contentBlockKey.DeActivateControl();
            contentBlockTaktic.ActivateControl();
            contentBlockDevice.DeEditControl();
            contentBlockKey.DeEditControl();
            contentBlockRele.DeEditControl();
        }
        /// <summary>
        /// Enters tactic editing, mode code 42. It needs at least one selected zone. Unlocking the
        /// tactics panel controls with BlockedControls(false) is what makes the panel editable;
        /// every other path locks them again.
        /// </summary>
        private void contentBlockTaktic_ClickMoveEvent(object sender)
        {
            ActivationBlockTaktic();
            if (UsPanelZone1.GetSelectListZone().Count == 0)
            {
                MessageBox.Show("Необходимо выбрать зону для редактирования.", StaticData.NameProgramm);
                return;
            }

            ClickButtonAction = 42;
            contentBlockTaktic.ActivateControl();
            DrawNameCaption(contentBlockTaktic, EnTypeMode.Edit);
            contentBlockTaktic.TextInfo = StaticText.PanelMoveTaktics;
            DeactivateAddDevice();
            DeactivateAddKey();
            usDeviceList1.NoEditToSelect();
            usKeyList1.NoEditToSelect();
            usReleList1.NoEditToSelect();
            UsTakticaPanel1.BlockedControls(false);
            contentBlockTaktic.EditControl();
            contentBlockTaktic.DeActivatePanelInfo();

            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Saves the tactic edits. Every device whose NumberZone is one of the selected zones is
        /// marked changed, since its zone's response changed. The panel's values are written with
        /// SaveData, then the panel is locked and the block deactivated. With no zone selected, a
        /// message is shown and nothing is saved.
        /// </summary>
        private void contentBlockTaktic_ClickOkEvent(object sender)
        {
            List<Zone> listZone = UsPanelZone1.GetSelectListZone();

            foreach(Zone z in listZone)
            {
                foreach(Device d in StaticData.Pribor.Devices.FindAll((x)=>x.NumberZone == z.Number))
                {
                    d.isChange = true;
                }
            }

            if (listZone.Count == 0)
            {
                MessageBox.Show("Необходимо выбрать хотя бы одну зону.");
                return;
            }
            UsTakticaPanel1.SaveData();
            ClickButtonAction = 0;
            DrawNameCaption(contentBlockTaktic, EnTypeMode.None);
            DeactivateTacktics();
            UsTakticaPanel1.BlockedControls(true);
            contentBlockTaktic.DeEditControl();
            ChangeTextCaptionContentBlock(UsPanelZone1.GetSelectZone().CurrentZone.Number);
            contentBlockTaktic.DeActivateControl();
            UnBlockedPanelButtonTop();
        }
        /// <summary>
        /// Throws away unsaved tactic edits by redrawing the panel from the selected zone's stored
        /// data. The null-conditional read skips the redraw when no zone is selected, and the
        /// caption then takes 0. The panel is then locked and the buttons unblocked.
        /// </summary>
        private void contentBlockTaktic_ClickCancelEvent(object sender)
        {
            Zone zone = UsPanelZone1.GetSelectZone()?.CurrentZone;
            if (zone != null)
            {
                UsTakticaPanel1.DrawForm(zone);
            }

            DrawNameCaption(contentBlockTaktic, EnTypeMode.None);
            UsTakticaPanel1.BlockedControls(true);
            ClickButtonAction = 0;
            DeactivateTacktics();
            contentBlockTaktic.DeEditControl();
            ChangeTextCaptionContentBlock(zone?.Number ?? 0);
            contentBlockTaktic.DeActivateControl();
            UnBlockedPanelButtonTop();
        }
        #endregion

        /// <summary>
        /// While res is true, clicks on the zone panel are blocked and every zone highlight is
        /// cleared. When res is false, only the click lock is lifted.
        /// </summary>
        private void UsReleList1_BlockedPanelZone(UsItemReleList sender, bool res)
        {
            UsPanelZone1.BlockedClick = res;
            if (res)
            {
                UsPanelZone1.DeActivationAll();
            }
        }
        private void UsReleList1_ClickListFon(UsReleList sender)
        {

        }
        private void UsReleList1_ClickBlock(UsBlockItemRele sender)
        {

        }
        /// <summary>
        /// Runs when a relay is clicked. In the Rele block the highlight comes from the item's
        /// MaskZoneTemp; in the Zone block it comes from the relay's stored MaskZone. As with keys,
        /// only a single selected relay is mirrored onto the zone panel.
        /// </summary>
        private void UsReleList1_ClickItem(UsItemReleList sender)
        {
            usReleList1.Enabled = true;
            UsTakticaPanel1.BlockedControls(true);

            #region Устанавливаем режим работы между устройством и зоной

            switch (GetActiveBlock())
            {
                case ContentBlock.TypeBlocksInterfice.Rele:
                    UsPanelZone1.DeActivationAll();
                    if (usReleList1.GetSelectItemAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemMask(sender.MaskZoneTemp);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.Zone:
                    UsPanelZone1.DeActivationAll();
                    if (usReleList1.GetSelectItemAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemMask(sender.CurrentRele.MaskZone);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.None:
                    break;
                case ContentBlock.TypeBlocksInterfice.Device:
                    break;
                case ContentBlock.TypeBlocksInterfice.Key:
                    break;
                case ContentBlock.TypeBlocksInterfice.Tactiks:
                    break;
            }
            #endregion

            // Records the device list's first selection, as the device click handler does.
            StaticData.OldClickDevice = usDeviceList1.GetSelectItemFirst();
        }
        /// <summary>
        /// Runs when an extra relay item is clicked, and acts only in the Rele block. A single
        /// selected extra item passes a new zero-filled six-byte array to ActivationItemMask, not
        /// any relay's mask.
        /// </summary>
        private void UsReleList1_ClickItemDop(UsItemReleDop sender)
        {
            usReleList1.Enabled = true;

            #region Устанавливаем режим работы между устройством и зоной

            switch (GetActiveBlock())
            {
                case ContentBlock.TypeBlocksInterfice.Rele:
                    UsPanelZone1.DeActivationAll();
                    if (usReleList1.GetSelectItemDopAll().Count > 1)
                    {
                        UsPanelZone1.DeActivationAll();
                    }
                    else
                    {
                        UsPanelZone1.ActivationItemMask(new byte[6]);
                    }
                    break;
                case ContentBlock.TypeBlocksInterfice.None:
                    break;
                case ContentBlock.TypeBlocksInterfice.Device:
                    break;
                case ContentBlock.TypeBlocksInterfice.Key:
                    break;
                case ContentBlock.TypeBlocksInterfice.Tactiks:
                    break;
                case ContentBlock.TypeBlocksInterfice.Zone:
                    break;
            }
            #endregion

            StaticData.OldClickDevice = usDeviceList1.GetSelectItemFirst();
        }

        /// <summary>
        /// Enters add-relay mode, mode code 31. The block offers only a Yes button, and the relay
        /// list is disabled for the whole session. As in the other add modes, the USB queue is
        /// emptied and a single CodeClear packet is queued.
        /// </summary>
        private void contentBlockRele_ClickAddEvent(object sender)
        {
            ActivationBlockRele();
            ClickButtonAction = (int)StateClickButton.AddRele;
            contentBlockRele.ActivateControl();
            DrawNameCaption(contentBlockRele, EnTypeMode.Add);
            contentBlockRele.TextInfo = StaticText.PanelAddRele;
            DeactivateAddDevice();
            DeactivateAddKey();

            usDeviceList1.DeSelectAll();
            usKeyList1.DeSelectAll();

            contentBlockDevice.DeActivateControl();
            contentBlockKey.DeActivateControl();
            usDeviceList1.NoEditToSelect();
            usKeyList1.NoEditToSelect();
            contentBlockRele.EditControl();
            contentBlockRele.ActivationOnlyYes();
            contentBlockRele.DeActivatePanelSetZone();
            contentBlockRele.ActivatePanelInfo();
            usReleList1.Enabled = false;

            StaticData.usbObject.ClearQueue();
            StaticData.usbObject.AddPacket(UsbObjectHid.UsbPacket.EnTypePacket.CodeClear, null);

            BlockPanelButtonInterfice(false);
        }
        /// <summary>
        /// Enters relay edit mode, mode code 32. The null test comes first, and short-circuiting
        /// means Count is never read on a null ListBlocks. With no blocks, an information message
        /// is shown and the link view is reset.
        /// </summary>
        private void contentBlockRele_ClickMoveEvent(object sender)
        {
            ActivationBlockRele();
            if (usReleList1.ListBlocks == null || usReleList1.ListBlocks.Count == 0)
            {
                MessageBox.Show("Нет блоков для редактирования.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Information);
                contentBlockRele.ResetStateLinkView(true);
                return;
            }
            ClickButtonAction = (int)StateClickButton.EditRele;
            contentBlockRele.ActivateControl();
            DrawNameCaption(contentBlockRele, EnTypeMode.Edit);
            contentBlockRele.TextInfo = StaticText.PanelMoveRele;
            DeactivateAddKey();
            DeactivateAddDevice();
            usKeyList1.DeSelectAll();
            usDeviceList1.DeSelectAll();
            contentBlockKey.DeActivateControl();
            contentBlockDevice.DeActivateControl();
            contentBlockRele.EditControl();
            contentBlockKey.DeEditControl();
            contentBlockDevice.DeEditControl();
            usDeviceList1.NoEditToSelect();
            usKeyList1.NoEditToSelect();
            // The relay list's selection becomes editable, while the device and key lists are kept
            // out of edit mode.
            usReleList1.EditToSelect();
            BlockPanelButtonInterfice(false);
        }
    }
}
