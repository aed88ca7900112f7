/*
 * Keeps the configuration window in step with the connected panel. It shows the connection state
 * and device info read over USB, rebuilds the zone, device, key, relay and tactic views from the
 * Pribor model, and filters those lists by the zone selection in UsPanelZone1. A zone selection
 * reaches the Filter* methods as a byte mask or as a zone number, and each method calls its list
 * control's visibility and activation methods according to that block's SwitchView.
 * UpdateInterficeSettings is the full rebuild path, and several update methods go through Invoke
 * or BeginInvoke so they can be called from a worker thread. SetBlockInterfice and the SetImage*
 * methods toggle enabled state and icons while commands run.
 */
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Sytatia.MyControls.DeviceList;
using Sytatia.MyControls.KeyList;
using Sytatia.MyControls.Menu;
using Sytatia.MyControls.PanelZone;
using Sytatia.MyControls.ReleList;
using Sytatia.Properties;
using static LibraryVMV.Classes.StaticData;
using static Sytatia.MyControls.ContentBlock;

namespace Sytatia
{
    public partial class Form1 : Form
    {
        #region ==========  Key ==========

        /// <summary>
        /// Returns a new list of the keys whose IsDelete() is false, so callers can change it
        /// without touching Pribor.Keys; when every key is marked deleted the list is empty.
        /// </summary>
        private List<Key> GetListKeyExist()
        {
            return Pribor.Keys.Where(x => !x.IsDelete()).ToList();
        }

        #endregion ==========  Key ==========
        #region ==========  Interfice ContentBlock  ==========
        /// <summary>
        /// Checks the blocks in a fixed order: Device, Key, Tactics, Relay, Zone. The first block
        /// with SelectBlock set is returned, so if two are selected the earlier one wins. None is
        /// returned when no block is selected.
        /// </summary>
        private TypeBlocksInterfice GetActiveBlock()
        {
            if (contentBlockDevice.SelectBlock)
            {
                return TypeBlocksInterfice.Device;
            }
            else if (contentBlockKey.SelectBlock)
            {
                return TypeBlocksInterfice.Key;
            }
            else if (contentBlockTaktic.SelectBlock)
            {
                return TypeBlocksInterfice.Tactiks;
            }
            else if (contentBlockRele.SelectBlock)
            {
                return TypeBlocksInterfice.Rele;
            }
            else if (contentBlockZone.SelectBlock)
            {
                return TypeBlocksInterfice.Zone;
            }
            return TypeBlocksInterfice.None;
        }
        #endregion ==========  Interfice ContentBlock  ==========
        #region ==========  Filter Interfice By Switch  ==========

        /// <summary>
        /// Filters the device list for one zone number. In All view every item stays visible, the
        /// selection is cleared and the items of numberZone are activated. In Zone view the
        /// selection is cleared and only that zone's items stay visible. Any other switch value
        /// leaves the list unchanged.
        /// </summary>
        private void FilterDeviceBlock(int numberZone)
        {
            switch (contentBlockDevice.SwitchView)
            {
                case TypeSwitchViewList.All:
                    {
                        usDeviceList1.VisibliAll();
                        usDeviceList1.DeSelectAll();
                        usDeviceList1.ActivationItemsByNumber(numberZone);
                    }
                    break;
                case TypeSwitchViewList.Zone:
                    {
                        usDeviceList1.DeSelectAll();
                        usDeviceList1.VisibliOnlyNumberZone(numberZone);
                    }
                    break;
            }
        }

        /// <summary>
        /// This overload takes the zone selection from UsPanelZone1 as a byte mask, so items of
        /// several selected zones can be handled together. Unlike the numbered overload it never
        /// clears the current selection.
        /// </summary>
        private void FilterDeviceBlock()
        {
            byte[] maskZone = UsPanelZone1.GetSelectMaskZone();
            switch (contentBlockDevice.SwitchView)
            {
                case TypeSwitchViewList.All:
                    {
                        // While the device block is in edit mode, visibility is not reset to all
                        // items; activation by mask still runs.
                        if (!contentBlockDevice.IsEditControl())
                            usDeviceList1.VisibliAll();
                        usDeviceList1.ActivationItemsMask(maskZone);
                    }
                    break;
                case TypeSwitchViewList.Zone:
                    // Zone view only narrows visibility to the masked zones and leaves selection
                    // and activation as they are.
                    usDeviceList1.VisibliOnlyMaskZone(maskZone);
                    break;
            }
        }

        /// <summary>
        /// Key-list counterpart of the mask-based device filter. In All view all keys are shown and
        /// the masked ones activated. deSelect matters only in Zone view: when it is true, the
        /// selection is cleared and the masked keys are reactivated before the list is narrowed to
        /// the selected zones.
        /// </summary>
        private void FilterKeyBlock(bool deSelect = false)
        {
            byte[] maskZone = UsPanelZone1.GetSelectMaskZone();
            switch (contentBlockKey.SwitchView)
            {
                case TypeSwitchViewList.All:
                    {
                        usKeyList1.VisibliAll();
                        usKeyList1.ActivationItemsMask(maskZone);
                    }
                    break;
                case TypeSwitchViewList.Zone:
                    if (deSelect)
                    {
                        usKeyList1.DeSelectAll();
                        usKeyList1.ActivationItemsMask(maskZone);
                    }
                    usKeyList1.VisibliOnlyMaskZone(maskZone);
                    break;
            }
        }

        /// <summary>
        /// Relay-list filter. Only All view changes the list: every relay is shown and the ones
        /// matching the zone mask are activated, while Zone view leaves the list as drawn. It
        /// always ends with SetBlockInterfice(false), so any call also re-enables the whole
        /// interface.
        /// </summary>
        private void FilterReleBlock()
        {
            byte[] maskZone = UsPanelZone1.GetSelectMaskZone();
            switch (contentBlockRele.SwitchView)
            {
                case TypeSwitchViewList.All:
                    {
                        usReleList1.VisibliAll();
                        usReleList1.ActivationItemsMask(maskZone);
                    }
                    break;
                case TypeSwitchViewList.Zone:
                    break;
            }
            SetBlockInterfice(false);
        }

        #endregion ==========  Filter Interfice By Switch  ==========

        /// <summary>
        /// Draws the tactic panel for the first selected zone only; a null or empty selection draws
        /// the panel with null.
        /// </summary>
        private void TakticDrawSettings()
        {
            var selectZone = UsPanelZone1.GetSelectListZone();
            if (selectZone == null || selectZone.Count == 0)
            {
                UsTakticaPanel1.DrawForm(null);
                return;
            }
            UsTakticaPanel1.DrawForm(selectZone[0]);
        }

        private void DeactivateAddDevice()
        {
            contentBlockDevice.DeEditControl();
        }

        private void DeactivateAddKey()
        {
            contentBlockKey.DeEditControl();
        }

        /// <summary>
        /// The return value tells whether closing should be cancelled: true keeps the form open,
        /// false lets it close. With isQueryClose the user confirms in a dialog; OK stops the
        /// search thread and returns false, and Cancel returns true. Without the query the thread
        /// is stopped and false is returned at once.
        /// </summary>
        private bool exitForm(bool isQueryClose)
        {
            if (isQueryClose)
            {
                var x = MessageBox.Show("Вы действительно хотите закрыть программу?", "Закрытие программы", MessageBoxButtons.OKCancel);
                if (x == DialogResult.OK)
                {
                    StopThreadExit();
                    return false;
                }
            }
            else
            {
                StopThreadExit();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pumps pending window messages, then calls Abort on threadFind again and again until
        /// IsAlive reports false. The method returns only after that thread has ended.
        /// </summary>
        private void StopThreadExit()
        {
            Application.DoEvents();
            while (threadFind.IsAlive)
            {
                threadFind.Abort();
            }
        }

        /// <summary>
        /// After a write, compares the device list from a file with Pribor.Devices slot by slot. A
        /// count mismatch returns 1 straight away; otherwise the file list is adjusted in place and
        /// 0 is returned. A slot mismatches when either side is deleted or the zone, type or serial
        /// number differ. Example: file slot 3 and device slot 5 hold serial S with the same type,
        /// in zones 2 and 4; the file entry for S gets isChange set.
        /// </summary>
        private int CompareListDevicesAfterWrite(List<Device> listDeviceFile)
        {
            if (Pribor.Devices.Count != listDeviceFile.Count)
            {
                return 1;
            }
            for (int i = 0; i < Pribor.Devices.Count; i++)
            {
                if (listDeviceFile[i].IsDelete() ||
                    Pribor.Devices[i].IsDelete() ||
                    (Pribor.Devices[i].NumberZone != listDeviceFile[i].NumberZone) ||
                    (Pribor.Devices[i].Type != listDeviceFile[i].Type) ||
                    !ArrayOperation.CompareTwoArray(Pribor.Devices[i].SerNumber, listDeviceFile[i].SerNumber))
                {
                    // The file entry is live, so the same serial is looked up anywhere on the
                    // device side and as the first file entry holding it.
                    if (!listDeviceFile[i].IsDelete())
                    {
                        var deviceFromPribor = Pribor.Devices.FirstOrDefault(xx => ArrayOperation.CompareTwoArray(xx.SerNumber, listDeviceFile[i].SerNumber));
                        var deviceFromFile = listDeviceFile.FirstOrDefault(xx => ArrayOperation.CompareTwoArray(xx.SerNumber, listDeviceFile[i].SerNumber));
                        // If the serial exists on the device side, a type difference marks the
                        // file entry deleted and a zone-only difference flags it as changed. Equal
                        // type and zone leave it alone.
                        if (deviceFromPribor != null)
                        {
                            if (deviceFromPribor != null && deviceFromFile != null)
                            {
                                if (deviceFromPribor.Type != deviceFromFile.Type)
                                {
                                    deviceFromFile.DeleteDevice(false);
                                }
                                else if (deviceFromPribor.NumberZone != deviceFromFile.NumberZone)
                                {
                                    deviceFromFile.isChange = true;
                                }
                            }
                        }
                        else
                        {
                            // The serial is absent on the device side, so the file entry is marked
                            // deleted and the loop moves to the next slot.
                            listDeviceFile[i].DeleteDevice(false);
                            continue;
                        }
                    }
                    else
                    {
                        // The file slot is deleted. The file slot's serial is looked up on the
                        // device side, and the device slot's serial in the file list. When the
                        // first lookup finds nothing but the second finds a file entry, that entry
                        // is marked deleted.
                        var deviceFromPribor = Pribor.Devices.FirstOrDefault(xx => ArrayOperation.CompareTwoArray(xx.SerNumber, listDeviceFile[i].SerNumber));
                        var deviceFromFile = listDeviceFile.FirstOrDefault(xx => ArrayOperation.CompareTwoArray(xx.SerNumber, Pribor.Devices[i].SerNumber));
                        if (deviceFromPribor == null && deviceFromFile != null)
                        {
                            deviceFromFile.DeleteDevice(false);
                            continue;
                        }
                    }
                }
            }
            return 0;
        }
        #region ==========  Interfice  ==========
        /// <summary>
        /// Switches the indicator and info labels by usbObject.IsConnect, and a null usbObject
        /// counts as disconnected. The early return keeps controls from being touched before the
        /// window handle exists or after disposal.
        /// </summary>
        private void DrawConnection()
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            if (usbObject != null && usbObject.IsConnect)
            {
                Connect();
                LabInfoVisible(true);
            }
            else
            {
                DisConnect();
                LabInfoVisible(false);
            }
        }

        private void Connect()
        {
            panelIndicatorConnect.BackgroundImage = Resources.CircleGreen;
            labIndicatorConnect.Text = "Прибор подключен";
            panelIndicatorConnect.Refresh();
        }

        private void DisConnect()
        {
            // Losing the connection also hides the progress bar.
            progressBar1.Visible = false;
            panelIndicatorConnect.BackgroundImage = Resources.CircleRed;
            labIndicatorConnect.Text = "Поиск прибора";
            panelIndicatorConnect.Refresh();
        }

        /// <summary>
        /// Enables or disables all editing panels and lists together. When blocking, both DKP
        /// buttons are disabled. When unblocking, they follow Pribor.Blocks: btDkp41 or btDkp42 is
        /// enabled only if no non-deleted PanelExtension block sits at address 41 or 42.
        /// </summary>
        private void SetBlockInterfice(bool block)
        {
            if (block)
            {
                panelAlgoritm.Enabled = false;
                contentBlockDevice.Enabled = false;
                usDeviceList1.Enabled = false;
                contentBlockKey.Enabled = false;
                usKeyList1.Enabled = false;
                contentBlockTaktic.Enabled = false;
                UsTakticaPanel1.Enabled = false;
                contentBlockRele.Enabled = false;
                usReleList1.Enabled = false;
                panelZone.Enabled = false;
                btDkp41.Enabled = false;
                btDkp42.Enabled = false;
            }
            else
            {
                panelAlgoritm.Enabled = true;
                contentBlockDevice.Enabled = true;
                usDeviceList1.Enabled = true;
                contentBlockKey.Enabled = true;
                usKeyList1.Enabled = true;
                contentBlockTaktic.Enabled = true;
                UsTakticaPanel1.Enabled = true;
                contentBlockRele.Enabled = true;
                usReleList1.Enabled = true;
                panelZone.Enabled = true;

                var dkp1 = Pribor.Blocks.Find(x => x.Address == 41 && x.Type == BlockExtension.EnTypeBlockExtension.PanelExtension && !x.IsDelete());
                var dkp2 = Pribor.Blocks.Find(x => x.Address == 42 && x.Type == BlockExtension.EnTypeBlockExtension.PanelExtension && !x.IsDelete());
                btDkp41.Enabled = dkp1 == null;
                btDkp42.Enabled = dkp2 == null;
            }
        }

        //  После прочтения данных от прибора, вывести все что читается
        private void UpdateInfoPribor(byte[] data)
        {
            // Parses the info packet, which must hold at least 11 bytes. Bytes 0-3 are the
            // identifier, 4 the type, 5 the subtype and 6 the zone count plus one. Bytes 7-8 give
            // VersSW and 9-10 give VersFW, each written as the higher byte, a dot, then the lower
            // byte; for example data[7]=3 and data[8]=1 give VersSW "1.3".
            byte[] newidentificator = new byte[4];
            Array.Copy(data, 0, newidentificator, 0, newidentificator.Length);
            Pribor.TypePriborByte = data[4];
            Pribor.SubTypePriborByte = data[5];
            // CountZone is one less than the byte value; for example data[6]=51 gives 50, which
            // selects the larger set of limits below.
            CountZone = data[6] - 1;
            
            Pribor.VersSW = data[8].ToString()+"."+data[7].ToString();
            Pribor.VersFW = data[10].ToString()+"."+ data[9].ToString();

            labInfoSoftWare.Text = "Версия прошивки: " + Pribor.VersSW;
            labInfoFirmWare.Text = "Версия платы: " + Pribor.VersFW;
            // Only zone counts of 50 and 20 set the device, block and channel limits and the relay
            // button visibility. Any other count keeps the previous CountDevice, CountBlock,
            // CountChannel and ZoneNotificationNumber.
            if (CountZone == 50)
            {
                CountDevice = 200;
                CountBlock = 10;
                CountChannel = 28;
                ZoneNotificationNumber = 50;
                contentBlockRele.VisibleButtonAdd = true;
                contentBlockRele.VisibleButtonMove = true;
                contentBlockRele.VisibleButtonDel = true;
            }
            if (CountZone == 20)
            {
                CountDevice = 140;
                CountBlock = 0;
                CountChannel = 4;
                ZoneNotificationNumber = 20;
                contentBlockRele.VisibleButtonAdd = false;
                contentBlockRele.VisibleButtonMove = true;
                contentBlockRele.VisibleButtonDel = false;
            }
            // Queued with BeginInvoke, so the numeric controls are refreshed after this method
            // returns rather than during it.
            this.BeginInvoke(new Action(() => { InvokeUpdateCountDeviceNudControl(); }));

            // Button visibility is applied again only outside edit mode, so the buttons shown
            // during an edit are left as they are.
            if (!contentBlockRele.IsEditControl())
            {
                contentBlockRele.UpdateVisibleButton();
            }

            // A full configuration read starts only when the identifier differs from the stored
            // one, so repeated info packets from the same device do not start it again.
            // Identificator is updated and shown first. Invoke then waits until ReadData has run
            // on the UI thread.
            if (!ArrayOperation.CompareTwoArray(newidentificator, Pribor.Identificator))
            {
                Array.Copy(data, 0, Pribor.Identificator, 0, Pribor.Identificator.Length);
                labInfoIdentificator.Text = "ID прибора: " + BitConverter.ToString(Pribor.Identificator);
                this.Invoke(new Action(() => { ReadData(); }));
            }
        }

        private void LabInfoVisible(bool visible)
        {
            labInfoIdentificator.Visible = visible;
            labInfoSoftWare.Visible = visible;
            labInfoFirmWare.Visible = visible;
        }

        //Снять выдленение со всех прямоугольников
        private void DeActivationZoneToPanel()
        {
            UsPanelZone1.DeActivationAll();
        }

        //Получить Зону соответствующую активной панели
        private Zone GetPanelZoneByZone()
        {
            // Returns null when no zone panel is selected.
            var panelZone = UsPanelZone1.GetSelectZone();
            return panelZone != null ? panelZone.CurrentZone : null;
        }

        private byte[] GetMaskZonePanel()
        {
            return UsPanelZone1.GetSelectMaskZone();
        }

        /// <summary>
        /// Full rebuild from Pribor.DataPriborSett behind the splash. isDelete is set on every
        /// device both before and after CreateLists and FillObject. With allDeviceIsDelete true,
        /// every device in the refilled list ends up marked deleted; with false, all are live.
        /// isReadConfig is set before the top buttons are unblocked.
        /// </summary>
        private void UpdateInterficeSettings(bool allDeviceIsDelete = false)
        {
            VisibleSplash(true, "Построение конфигурации");
            panelContainerCenter.Visible = false;
            foreach (var item in Pribor.Devices)
            {
                item.isDelete = allDeviceIsDelete;
            }
            WriteLog.WriteText("UpdateInterficeSettings()");
            Pribor.CreateLists();
            Pribor.FillObject(Pribor.DataPriborSett);

            foreach (var item in Pribor.Devices)
            {
                item.isDelete = allDeviceIsDelete;
            }
            FillControlAlgoritm();
            usDeviceList1.DrawForm(Pribor.Devices);
            usKeyList1.DrawForm(Pribor.Keys);
            
            UpdateInteficeZones();
            DrawDateTimeToDisplay();
            UpdateInterficeTaktic();
            UpdateInterficeDevice();
            UpdateInterficeKey();
            UpdateInterficeRele();
            StaticData.isReadConfig = true;
            UpdateInterficeUnblockedButtons();
            WriteLog.WriteText("UpdateInterficeSettings() End");
            VisibleSplash(false, "");
        }

        /// <summary>
        /// Swaps between the splash panel and the main layout and puts the text on the splash
        /// label. The final DoEvents lets the change paint before the caller continues its long
        /// work on the UI thread.
        /// </summary>
        private void VisibleSplash(bool visible, string text)
        {
            labelLoadProgramms.Text = text;
            panelMenuTop.Visible = !visible;
            usMenu1.Visible = !visible;
            panelContainerCenter.Visible = !visible;
            panelSplash.Visible = visible;
            if (panelSplash.Visible)
            {
                panelSplash.BringToFront();
            }
            else
            {
                panelContainerCenter.BringToFront();
                usMenu1.BringToFront();
                panelMenuTop.BringToFront();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// The top buttons are unblocked only when the progress bar is hidden; while a command's
        /// progress is shown they stay as they are.
        /// </summary>
        private void UpdateInterficeUnblockedButtons()
        {
            if (!progressBar1.Visible)
            {
                UnBlockedPanelButtonTop();
            }
        }

        /// <summary>
        /// Redraws the zones in single-select mode and selects zone 1, so later filters and
        /// captions start from that zone.
        /// </summary>
        private void UpdateInteficeZones()
        {
            UsPanelZone1.MultySelect = false;
            UsPanelZone1.DrawForm(Pribor.Zones);
            UsPanelZone1.SetSelectZone(1);
            ChangeTextCaptionContentBlock(1);
        }

        private void DrawDateTimeToDisplay()
        {
            labTime.Text = Pribor.DisplayDateTime();
        }

        /// <summary>
        /// Draws tactics for the selected zone, or for null when none is selected; Invoke lets this
        /// be called from a worker thread.
        /// </summary>
        private void UpdateInterficeTaktic()
        {
            Invoke(new Action(() =>
            {UsTakticaPanel1.DrawForm(UsPanelZone1.GetSelectZone()?.CurrentZone);}));
        }

        /// <summary>
        /// Refreshes all device items and then applies the mask filter again. The two Invoke calls
        /// run in order, so the filter always sees the updated items.
        /// </summary>
        private void UpdateInterficeDevice(bool isNow = false)
        {
            this.Invoke(new Action(() =>
            { usDeviceList1.UpdateAllItems(isNow); }));
            this.Invoke(new Action(() => { FilterDeviceBlock(); }));
        }

        /// <summary>
        /// Activates the item with the given serial and then puts the selection into edit, both on
        /// the UI thread and in that order.
        /// </summary>
        private void SelectItemDeviceBySerialNumber(byte[] serialnumber)
        {
            this.Invoke(new Action(() => { usDeviceList1.ActivationItemsBySerialNumber(serialnumber); }));
            this.Invoke(new Action(() => { usDeviceList1.EditToSelect(); }));
        }

        private void UpdateInterficeKey()
        {
            this.Invoke(new Action(() =>
            { usKeyList1.UpdateAllItems();}));
            this.Invoke(new Action(() => { FilterKeyBlock(); }));
        }

        private void SelectItemKeyByIdentificator(byte[] identificator)
        {
            this.Invoke(new Action(() => { usKeyList1.ActivationItemsByIdentificator(identificator); }));
            this.Invoke(new Action(() => { usKeyList1.EditToSelect(); }));
        }

        /// <summary>
        /// An address of -1 means no relay block is refilled; any other value refreshes that block
        /// in Pribor first. The list is then redrawn and filtered, which also re-enables the
        /// interface, and CollapsedBlocks(false) is applied.
        /// </summary>
        private void UpdateInterficeRele(int address = -1)
        {
            if (address != -1)
            {
                Pribor.FillObjectReleByAddress(address);
            }
            usReleList1.DrawForm(Pribor.Blocks, Pribor.ChannelConnection);
            FilterReleBlock();
            usReleList1.CollapsedBlocks(false);
        }
        #endregion ==========  Interfice  ==========

        /// <summary>
        /// Drives the progress bar from the USB packet queue, measured against CountCMDforPercent.
        /// Once fewer than 6 packets remain, the bar is set to 100 and hidden and the counter goes
        /// back to 0. With a total of 6 or more, the bar shows 100 minus remaining/total*100; for
        /// example 20 with 5 left gives 75. Values outside 0..100 are skipped, and each shown value
        /// also blocks the panel buttons. While the journal is open, CountCMDforPercent counts its
        /// load, so the journal's time answers leave this window as it is.
        /// </summary>
        private void PercentChange()
        {
            if (journalForm != null && journalForm.Visible)
                return;
            if ((usbObject.CountPacketToList() < 6) && (CountCMDforPercent != 0))
            {
                CountCMDforPercent = 0;
                progressBar1.Value = 100;
                if (progressBar1.Visible)
                {
                    progressBar1.Visible = false;
                }
                Application.DoEvents();
            }
            if ((CountCMDforPercent >= 6))
            {
                if (!progressBar1.Visible)
                {
                    progressBar1.Visible = true;
                }
                if (CountCMDforPercent != 0)
                {
                    // Decimal arithmetic keeps the fraction, which integer division would drop;
                    // the int cast then truncates, so 20 with 7 left gives 65.
                    int procent = (int)(100 - ((decimal)usbObject.CountPacketToList() / (decimal)CountCMDforPercent * 100));
                    if (procent >= 0 && procent <= 100)
                    {
                        this.BeginInvoke(new Action(() => { progressBar1.Value = procent; }));
                        if (progressBar1.Visible)
                        {
                            this.BeginInvoke(new Action(() =>
                            {BlockPanelButtonInterfice(true);}));
                        }
                    }
                }
            }
        }




        private void panelBottom_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btCancelAddDevice_Click(object sender, EventArgs e)
        {
        }

        #region ==========  Меню. SetImage ==========

        /// <summary>
        /// Each SetImage* method switches a toolbar button and its matching menu item together
        /// between the normal and blocked images and enabled state. The menu item is found by its
        /// EnTypeItemsMenu value.
        /// </summary>
        private void SetImageReadData(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.ReadConfig);

            if (block)
            {
                btRead.BackgroundImage = Resources.ReadData_block;
                btRead.Enabled = false;
                item.ImageItem = Resources.ReadData_48_block;
                item.Enabled = false;
            }
            else
            {
                btRead.BackgroundImage = Resources.ReadData;
                btRead.Enabled = true;
                item.ImageItem = Resources.ReadData_48;
                item.Enabled = true;
            }
        }

        private void SetImageWriteData(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.WriteConfig);

            if (block)
            {
                btWrite.BackgroundImage = Resources.WriteData_block;
                btWrite.Enabled = false;
                item.ImageItem = Resources.WriteData_48_block;
                item.Enabled = false;
            }
            else
            {
                btWrite.BackgroundImage = Resources.WriteData;
                btWrite.Enabled = true;
                item.ImageItem = Resources.WriteData_48;
                item.Enabled = true;
            }
        }

        private void SetImageSaveData(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.SaveConfig);

            if (block)
            {
                btWriteFromFile.BackgroundImage = Resources.Write_file_block;
                btWriteFromFile.Enabled = false;
                item.ImageItem = Resources.Write_file_48_block;
                item.Enabled = false;
            }
            else
            {
                btWriteFromFile.BackgroundImage = Resources.Write_file;
                btWriteFromFile.Enabled = true;
                item.ImageItem = Resources.Write_file_48;
                item.Enabled = true;
            }
        }

        private void SetImageLoadData(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.LoadConfig);

            if (block)
            {
                btReadFromFile.BackgroundImage = Resources.Read_File_block;
                btReadFromFile.Enabled = false;
                item.ImageItem = Resources.Read_File_48_block;
                item.Enabled = false;
            }
            else
            {
                btReadFromFile.BackgroundImage = Resources.Read_File;
                btReadFromFile.Enabled = true;
                item.ImageItem = Resources.Read_File_48;
                item.Enabled = true;
            }
        }

        private void SetImageSetTime(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.SetDateTime);

            if (block)
            {
                btSetTime.BackgroundImage = Resources.SetTime_block;
                btSetTime.Enabled = false;
                item.ImageItem = Resources.SetTime_48_block;
                item.Enabled = false;
            }
            else
            {
                btSetTime.BackgroundImage = Resources.SetTime;
                btSetTime.Enabled = true;
                item.ImageItem = Resources.SetTime_48;
                item.Enabled = true;
            }
        }

        private void SetImageJournal(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.Journal);
            if (block)
            {
                btJournal.BackgroundImage = Resources.Event_block;
                btJournal.Enabled = false;
                item.ImageItem = Resources.Event_48_block;
                item.Enabled = false;
            }
            else
            {
                btJournal.BackgroundImage = Resources.Event;
                btJournal.Enabled = true;
                item.ImageItem = Resources.Event_48;
                item.Enabled = true;
            }
        }

        private void SetImageState(bool block)
        {
            var item = listItemsMenu.FirstOrDefault(x => x.ValueItem == EnTypeItemsMenu.State);
            if (block)
            {
                btState.BackgroundImage = Resources.State_block;
                btState.Enabled = false;
                item.ImageItem = Resources.State_48_block;
                item.Enabled = false;
            }
            else
            {
                btState.BackgroundImage = Resources.State;
                btState.Enabled = true;
                item.ImageItem = Resources.State_48;
                item.Enabled = true;
            }
        }

        private void SetImageWriteSoft(bool block)
        {
        }

        /// <summary>
        /// Only the enabled state changes here; the button image stays the same.
        /// </summary>
        private void SetImageResetConfig(bool block)
        {
            if (block)
            {
                btResetConfig.Enabled = false;
            }
            else
            {
                btResetConfig.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the RS485 button whatever value block has.
        /// </summary>
        private void SetImageRS485(bool block)
        {
            btRS485.Visible = false;
        }
        #endregion ==========  Меню. GetImage ==========

        /// <summary>
        /// Releases the components container when disposing and then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
