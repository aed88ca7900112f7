/*
 * Dispatches each reply from the alarm panel by its packet type and updates the form, the shared
 * StaticData.Pribor model and the outgoing USB queue to match. MakeAction looks at
 * StaticData.usbObject.LastSendPacket to find which request a reply answers, then either only
 * acknowledges it with PacketOk or also removes it from the queue with PacketOkDelete. Often it
 * clears the queue and enqueues the next request (CodeGet, ParamGet, IdentGet, FlashErase), which
 * makes each reply drive the next step of a polling cycle. Screen work goes through Invoke or
 * BeginInvoke into the Invoke* helpers, which forward data to the journal, state and firmware
 * dialogs. The remaining handlers keep the zone canvas, the device, key and relay lists and the
 * zone rules in step.
 */
using PelreNor.DialogForm;
using PelreNor.UserControls.Journal;
using static Sytatia.Device;
using LibraryVMV;
using LibraryVMV.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UsbObjectHid;
using Sytatia.DialogForm;
using Sytatia.FormIntegrated;
using Sytatia.MyControls;
using Sytatia.MyControls.DeviceList;
using Sytatia.MyControls.KeyList;
using Sytatia.MyControls.PanelZone;
using Sytatia.MyControls.ReleList;

namespace Sytatia
{
    public partial class Form1 : Form
    {
        #region Чтение от контроллера

        /// <summary>
        /// Central handler for one received packet. Nearly every branch reads
        /// StaticData.usbObject.LastSendPacket, so it relies on that field still holding the
        /// request this packet answers.
        /// </summary>
        private void MakeAction(UsbPacket currentPacket)
        {
            // Any exception in a branch is only logged in the catch below, so one malformed reply
            // cannot escape this method.
            try
            {
                switch (currentPacket.Cmd)
                {
                    // A negative reply. It either retries the firmware erase or is matched against
                    // the last request to decide what to drop and what to report.
                    case UsbPacket.EnTypePacket.Error:
                        // IsErase is set by the FlashEraseResp branch when an erase did not
                        // finish. An error while a firmware window exists then clears the flag and
                        // queues FlashErase again with a 1000 ms resend interval.
                        if ((ws != null) && IsErase)
                        {
                            IsErase = false;
                            StaticData.usbObject.SetSleepResend(1000);
                            StaticData.usbObject.ClearQueue();
                            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.FlashErase, null);
                        }
                        else
                        {
                            //контроллер ответил отрицательно
                            if (StaticData.usbObject.LastSendPacket != null)
                            {
                                if (StaticData.usbObject.LastSendPacket.Cmd == UsbPacket.EnTypePacket.AKP)
                                {
                                    if (StaticData.usbObject.LastSendPacket.CmdCommand == UsbPacket.EnTypePacketCommand.CMD_AKP_APPLY)
                                    {
                                        // The device number rejected by an apply command is
                                        // recorded here; InvokePacketFlashRestart later lists
                                        // every recorded number to the user.
                                        StaticData.Pribor.ListNoApplyDevice.Add(StaticData.usbObject.LastSendPacket.Data[0]);
                                        PacketOkDelete();
                                    }

                                    // A rejected add command is only acknowledged and stays
                                    // queued, unlike a rejected apply, which is deleted.
                                    if (StaticData.usbObject.LastSendPacket.CmdCommand == UsbPacket.EnTypePacketCommand.CMD_AKP_ADD)
                                    {
                                        PacketOk();
                                    }
                                }

                                // A failed code poll is dropped and the queue emptied. CodeGet is
                                // queued again only while one of the three editors is open, so
                                // polling continues just in edit mode.
                                if (StaticData.usbObject.LastSendPacket.Cmd == UsbPacket.EnTypePacket.CodeGet)
                                {
                                    StaticData.usbObject.SetSleepResend(1000);
                                    PacketOkDelete();


                                    StaticData.usbObject.ClearQueue();
                                    if (contentBlockDevice.IsEditControl() || contentBlockKey.IsEditControl() ||
                                        contentBlockRele.IsEditControl())
                                    {
                                        StaticData.usbObject.ClearQueue();
                                        StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.CodeGet, null);
                                    } 
                                }
                                
                                // A failed journal read is passed on with a null payload and
                                // success false, so the journal window can stop waiting for that
                                // record.
                                if (StaticData.usbObject.LastSendPacket.Cmd == UsbPacket.EnTypePacket.LogGet)
                                {
                                    PacketOkDelete();
                                    BeginInvoke(new Action(() => InvokePacketJournal(null, false)));
                                }

                                if (StaticData.usbObject.LastSendPacket.Cmd == UsbPacket.EnTypePacket.AKP)
                                {
                                    if (StaticData.usbObject.LastSendPacket.CmdCommand == UsbPacket.EnTypePacketCommand.CMD_AKP_MSR)
                                    {
                                        PacketOkDelete();
                                        // Invoke is synchronous, so the state window is updated
                                        // before the next reply is handled; the one-byte arrays
                                        // are placeholders and error is true.
                                        Invoke(new Action(() => InvokePacketAKP_MSG(new byte[1], new byte[1], true)));
                                    }

                                    if (StaticData.usbObject.LastSendPacket.CmdCommand == UsbPacket.EnTypePacketCommand.CMD_AKP_READB)
                                    {
                                        PacketOkDelete();
                                        // On a failed block read the request's own data is passed
                                        // as lastData, so the state window can tell which item the
                                        // error belongs to.
                                        Invoke(new Action(() => InvokePacketAKP_ReadB(new byte[1], StaticData.usbObject.LastSendPacket.Data, true)));
                                    }
                                }
                            }
                        }
                        break;
                    // A positive acknowledgement carries no command of its own, so the branch
                    // depends on the type of the last request sent.
                    case UsbPacket.EnTypePacket.Ok:
                        switch (StaticData.usbObject.LastSendPacket.Cmd)
                        {
                            // After a code clear, the queue is reset to a single CodeGet so the
                            // lists are read again with the cleared state.
                            case UsbPacket.EnTypePacket.CodeClear:
                                PacketOkDelete();

                                StaticData.usbObject.ClearQueue();
                                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.CodeGet, null);


                                // If the front of the forced queue is another CodeClear,
                                // DeleteLastItemForse is called so the clear that just succeeded
                                // is not sent again.
                                if (StaticData.usbObject.listPackedForce.Count != 0)
                                {
                                    if (StaticData.usbObject.listPackedForce.Peek().Cmd ==
                                        UsbPacket.EnTypePacket.CodeClear)
                                    {
                                        StaticData.usbObject.DeleteLastItemForse();
                                    }
                                }

                                break;
                            // An acknowledged AKP command is deleted and the resend interval goes
                            // back to 1000 ms; only add commands start a follow-up request.
                            case UsbPacket.EnTypePacket.AKP:
                                StaticData.usbObject.SetSleepResend(1000);
                                PacketOkDelete();

                                if (StaticData.usbObject.LastSendPacket.CmdCommand ==
                                    UsbPacket.EnTypePacketCommand.CMD_AKP_ADD ||
                                    StaticData.usbObject.LastSendPacket.CmdCommand ==
                                    UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV)
                                {
                                    // For CMD_AKP_ADD_DEV with device code 41 or 42, the parameter
                                    // at address code+60 is read back instead of polling codes.
                                    // For example, 41 gives 101 and 42 gives 102, both inside the
                                    // 101–110 range that the relay refresh handles.
                                    if ((StaticData.usbObject.LastSendPacket.Data[0] == 41 ||
                                         StaticData.usbObject.LastSendPacket.Data[0] == 42) &&
                                        StaticData.usbObject.LastSendPacket.CmdCommand ==
                                        UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV)
                                    {
                                        StaticData.usbObject.ClearQueue();
                                        // BitConverter.GetBytes on an int yields four bytes; only
                                        // the first two go into the ParamGet request. On
                                        // little-endian Windows 101 becomes {101, 0}.
                                        var s = BitConverter.GetBytes((StaticData.usbObject.LastSendPacket.Data[0] + 60));
                                        // This request is kept in LastPackedForUpdateInterfice so
                                        // that its ParamResp, matched by address in the ParamResp
                                        // branch, refreshes the screen.
                                        LastPackedForUpdateInterfice = StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.ParamGet, new[]
                                        {
                                            s[0], s[1]
                                        });
                                    }
                                    else
                                    {
                                        StaticData.usbObject.ClearQueue();
                                        StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.CodeGet, null);
                                    }

                                    // The same clean-up as for CodeClear: a pending add command at
                                    // the front of the forced queue is removed once an add has
                                    // been acknowledged.
                                    if (StaticData.usbObject.listPackedForce.Count != 0)
                                    {
                                        if (StaticData.usbObject.listPackedForce.Peek().CmdCommand ==
                                            UsbPacket.EnTypePacketCommand.CMD_AKP_ADD || StaticData.usbObject.listPackedForce.Peek().CmdCommand ==
                                            UsbPacket.EnTypePacketCommand.CMD_AKP_ADD_DEV)
                                        {
                                            StaticData.usbObject.DeleteLastItemForse();
                                        }
                                    }
                                    
                                }

                                break;
                            case UsbPacket.EnTypePacket.FlashRestart:
                                PacketOkDelete();
                                // A ten-second resend interval is set after restart, presumably to
                                // give the panel time to come back. The UI step then hides the
                                // progress bar and reports devices that did not answer.
                                StaticData.usbObject.SetSleepResend(10000);
                                BeginInvoke(new Action(() => InvokePacketFlashRestart()));
                                break;
                        }
                        break;
                    // Identification reply: marks the link as connected and passes the raw payload
                    // to UpdateInfoPribor. The two BeginInvoke calls run in the order they are
                    // queued.
                    case UsbPacket.EnTypePacket.IdentResp:
                        //приняли ответ с типом и версией платы
                        StaticData.usbObject.SetSleepResend(1000);
                        PacketOkDelete();

                        BeginInvoke(new Action(DrawConnection));
                        BeginInvoke(new Action(() => UpdateInfoPribor(currentPacket.Data)));
                        break;
                    case UsbPacket.EnTypePacket.LogResp:
                        // The journal record number comes from the request that was sent
                        // (LastSendPacket.Data), not from the reply.
                        JournalItem jItem = new JournalItem(StaticData.usbObject.LastSendPacket.Data);
                        // A record already in the journal window's list is only acknowledged, not
                        // deleted, and is not shown again.
                        if (journalForm != null && journalForm.IsEventNumberToList(jItem.Number))
                        {
                            PacketOk();
                        }
                        else
                        {
                            // Record number 0 is handled as the end of reading: the reply goes to
                            // InvokLastPacket instead of InvokePacket.
                            if (jItem.Number == 0)
                            {
                                BeginInvoke(new Action(() => InvokeLastPacketJournal(currentPacket.Data)));
                                PacketOkDelete();
                            }
                            else
                            {
                                // An ordinary record is accepted only when the reply address
                                // equals the request address; a mismatched reply is neither
                                // acknowledged nor deleted.
                                if (StaticData.usbObject.LastSendPacket.Address == currentPacket.Address)
                                {
                                    BeginInvoke(new Action(() => InvokePacketJournal(currentPacket.Data)));
                                    PacketOkDelete();
                                }
                            }
                        }

                        break;
                    case UsbPacket.EnTypePacket.ParamResp:
                        // A parameter reply counts only when it answers the last request. It is
                        // deleted only if the head of listPacked has the same address; otherwise
                        // it is just acknowledged.
                        if (currentPacket.Address == StaticData.usbObject.LastSendPacket.Address)
                        {
                            UsbPacket paramPacket = StaticData.usbObject.listPacked.Peek();
                            if (currentPacket.Address == paramPacket.Address)
                            {
                                PacketOkDelete();
                            }
                            else
                            {
                                PacketOk();
                            }

                            // Address 1 holds date and time. A read copies reply bytes 2–5 into
                            // the four-byte value for Pribor.SetDateTime; a write shows the
                            // success message.
                            if (currentPacket.Address == 1)
                            {
                                if (StaticData.usbObject.LastSendPacket.Cmd == UsbPacket.EnTypePacket.ParamGet)
                                {
                                    byte[] DT = new byte[4];
                                    Array.Copy(currentPacket.Data, 2, DT, 0, DT.Length);
                                    StaticData.Pribor.SetDateTime(DT);
                                }

                                if (StaticData.usbObject.LastSendPacket.Cmd == UsbPacket.EnTypePacket.ParamSet)
                                {
                                    BeginInvoke(new Action(InvokeSetTime));
                                }
                            }

                            // Only a reply to the tracked ParamGet or ParamSet request refreshes
                            // the screen, and only the editor that is open is refreshed.
                            if (LastPackedForUpdateInterfice.Cmd == UsbPacket.EnTypePacket.ParamSet || LastPackedForUpdateInterfice.Cmd == UsbPacket.EnTypePacket.ParamGet)
                            {
                                if (currentPacket.Address == LastPackedForUpdateInterfice.Address)
                                {
                                    if (contentBlockDevice.IsEditControl())
                                    {
                                        Invoke(new Action(()=>UpdateInterficeDevice(false)));
                                    }

                                    if (contentBlockKey.IsEditControl())
                                    {
                                        Invoke(new Action(UpdateInterficeKey));
                                    }

                                    // The relay list is refreshed when its editor is open or when
                                    // a DCP read returns an address from 101 to 110. In every
                                    // other case the whole configuration view is redrawn through
                                    // InvokeLastPacketConfiguration.
                                    if (contentBlockRele.IsEditControl() ||
                                        (StaticData.IsDcpRead && (currentPacket.Address >= 101 && currentPacket.Address <= 110)))
                                    {
                                        Invoke(new Action(() => UpdateInterficeRele(currentPacket.Address)));
                                    }
                                    else
                                    {
                                        Invoke(new Action(InvokeLastPacketConfiguration));
                                    }
                                }
                            }
                        }

                        // After every parameter reply, whatever its address, an open editor
                        // replaces the queue with a single CodeGet, so code polling continues
                        // while editing.
                        if (contentBlockDevice.IsEditControl() || contentBlockKey.IsEditControl() || contentBlockRele.IsEditControl())
                        {
                            StaticData.usbObject.ClearQueue();
                            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.CodeGet, null);
                        }

                        break;
                    // Registration event from the panel. The first data byte picks the list and
                    // the add is carried out only when that list is in Add mode; the packet is
                    // acknowledged in every case.
                    case UsbPacket.EnTypePacket.CodeSet:
                        switch (currentPacket.Data[0])
                        {
                            case 1:
                                //добавление ключа
                                BeginInvoke(new Action(() => InvokeAddKey(currentPacket)));
                                break;
                            case 2:
                                //добавление устройства
                                BeginInvoke(new Action(() => InvokeAddDevice(currentPacket)));
                                break;
                            case 3:
                                //добавление блока реле
                                BeginInvoke(new Action(() => InvokeAddBlock(currentPacket)));
                                break;
                        }
                        PacketOk();
                        break;
                    case UsbPacket.EnTypePacket.AKP:
                        // For AKP packets the sub-command is in byte 3 of the raw DataPacket, and
                        // the payload starts at byte 4.
                        switch ((UsbPacket.EnTypePacketCommand)currentPacket.DataPacket[3])
                        {
                            case UsbPacket.EnTypePacketCommand.CMD_AKP_READB:
                                break;
                            case UsbPacket.EnTypePacketCommand.CMD_AKP_MSR:
                                break;
                            case UsbPacket.EnTypePacketCommand.CMD_AKP_MSR_RESP:
                                // The measurement result is matched with byte 1 of the request
                                // data, which InvokePacketAKP_MSG passes on to the launch window.
                                Invoke(new Action(()=>InvokePacketAKP_MSG(currentPacket.DataPacket, StaticData.usbObject.LastSendPacket.Data)));
                                PacketOkDelete();
                                break;
                            case UsbPacket.EnTypePacketCommand.CMD_AKP_READB_RESP:
                                Invoke(new Action(()=> InvokePacketAKP_ReadB(currentPacket.DataPacket, new byte[1])));
                                PacketOkDelete();
                                break;
                            // The panel reports that it is in programming mode. The flag is set
                            // and identification is requested again, so the IdentResp branch
                            // redraws the connection.
                            case UsbPacket.EnTypePacketCommand.CMD_AKP_FUNC:
                                StaticData.ModeProgramming = true;
                                StaticData.usbObject.ClearQueue();
                                StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.IdentGet, null);
                                break;
                            case UsbPacket.EnTypePacketCommand.CMD_AKP_APPLY_RESP:
                                PacketOkDelete();
                                // The configuration view is redrawn only when the applied device,
                                // Data[0] of the last request, is the one tracked in
                                // LastPackedForUpdateInterfice.
                                if (StaticData.usbObject.LastSendPacket.Data[0] == LastPackedForUpdateInterfice.Data[0])
                                {
                                    Invoke(new Action(InvokeLastPacketConfiguration));
                                }
                                break;
                        }
                        break;
                    // The first four reply bytes are read as an Int32 status. Zero means the erase
                    // is done and the firmware window builds its write packets; any other value
                    // marks IsErase and queues FlashErase again.
                    case UsbPacket.EnTypePacket.FlashEraseResp:
                        PacketOkDelete();
                        var t = BitConverter.ToInt32(currentPacket.Data, 0);

                        if (t == 0)
                        {
                            StaticData.usbObject.SetSleepResend(1000);
                            if (ws != null)
                            {
                                Invoke(new Action(() => ws.CreateListPackets()));
                            }
                        }
                        else
                        {
                            IsErase = true;
                            // A 15000 ms resend interval is used while erasing, compared with 1000
                            // ms elsewhere.
                            StaticData.usbObject.SetSleepResend(15000);
                            StaticData.usbObject.ClearQueue();
                            StaticData.usbObject.AddPacket(UsbPacket.EnTypePacket.FlashErase, null);
                        }
                        break;
                    // Each flash write reply updates the firmware window's percent from Address4.
                    // The reply is deleted only when its Address4 matches both the last request
                    // and the head of listPacked.
                    case UsbPacket.EnTypePacket.FlashResp:
                        StaticData.usbObject.SetSleepResend(1000);
                        if (ws != null)
                        {
                            Invoke(new Action(() => ws.UpdaatePercent(currentPacket.Address4)));
                        }

                        if (currentPacket.Address4 == StaticData.usbObject.LastSendPacket.Address4)
                        {
                            var flashPacket = StaticData.usbObject.listPacked.Peek();
                            if (currentPacket.Address4 == flashPacket.Address4)
                            {
                                PacketOkDelete();
                            }
                            else
                            {
                                PacketOk();
                            }

                        }
                        break;

                }
            }
            catch (Exception e)
            {
                WriteLog.WriteText("MakeAction --- " + e.Message);
            }
        }

        /// <summary>
        /// Acknowledges the current packet through usbObject without removing it from the queue.
        /// </summary>
        public void PacketOk()
        {
            StaticData.usbObject.PacketOk();
        }

        /// <summary>
        /// Acknowledges the current packet and then deletes it, in that order; MakeAction uses this
        /// whenever a reply fully answers its request.
        /// </summary>
        public void PacketOkDelete()
        {
            StaticData.usbObject.PacketOk();
            StaticData.usbObject.DeletePacket();
        }

        /// <summary>
        /// Runs the relay editor's cancel handler on the form thread, so it can be called from code
        /// that is not on that thread.
        /// </summary>
        public void InvokeCanselAddBlocks()
        {
            Invoke(new Action(() => contentBlockRele_ClickCancelEvent(contentBlockRele)));
        }

        private void InvokeUpdateCountDeviceNudControl()
        {
            if (contentBlockDevice != null)
            {
                contentBlockDevice.UpdateCountDeviceNudControl();
            }
        }



        /// <summary>
        /// Applies a relay-block reply to the matching block in StaticData.Pribor.Blocks. Only
        /// addresses 101 to 110 are accepted, and the block is found by data byte 3.
        /// </summary>
        private void InvokeUpdateReleFlag(UsbPacket currentPacket)
        {
            if (currentPacket.Address < 101 || currentPacket.Address > 110)
            {
                return;
            }

            BlockExtension block = StaticData.Pribor.Blocks.Find(x => x.Address == currentPacket.Data[3]);
            if (block != null)
            {
                // Byte layout of the reply: 2 is the block type, 4 the network flags, 5 the
                // subtype, and 6–9 the four-byte identifier copied into the block's existing
                // array.
                block.SetTypeBlock((BlockExtension.EnTypeBlockExtension)currentPacket.Data[2], StaticData.Pribor.ChannelConnection);
                block.FlagsNetwork = currentPacket.Data[4];
                block.SubType = currentPacket.Data[5];

                Array.Copy(currentPacket.Data, 6, block.Identificator,0,4);
            }

        }

        /// <summary>
        /// Adds a device reported by the panel only when the device editor was opened with the Add
        /// button; otherwise the event is ignored.
        /// </summary>
        private void InvokeAddDevice(UsbPacket currentPacket)
        {
                if (contentBlockDevice.typeClickButton == ContentBlock.enTypeAction.Add)
                {
                    AddDevice(currentPacket);
                }            
        }

        private void InvokeAddKey(UsbPacket currentPacket)
        {
            if(contentBlockKey.typeClickButton==ContentBlock.enTypeAction.Add)
            AddKey(currentPacket);
        }

        /// <summary>
        /// The relay list is redrawn with -1 even when the relay editor is not in Add mode.
        /// </summary>
        private void InvokeAddBlock(UsbPacket currentPacket)
        {
            if(contentBlockRele.typeClickButton==ContentBlock.enTypeAction.Add)
            AddBlock(currentPacket);
            UpdateInterficeRele(-1);
            
        }

        /// <summary>
        /// Turns the string key left in addMessage into a blocking error box. An unknown or empty
        /// key shows nothing, and the key is cleared afterwards so a later call does not repeat it.
        /// </summary>
        private void InvokeAddDeviceMessage()
        {
            if (addMessage == "repeat")
            {
                MessageBox.Show("Устройство с данным адресом уже имеется в системе", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (addMessage == "nullZone")
            {
                MessageBox.Show("Не выбрана зона", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (addMessage == "repeatSerNumber")
            {
                MessageBox.Show("Данное устройство уже имеется в системе.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (addMessage == "maxDevice")
            {
                MessageBox.Show("Закончились свободные адреса для устройств.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }

            if (addMessage == "NotifNeedNotif")
            {
                MessageBox.Show("В зону оповещения можно добавлять только оповещатели.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            if (addMessage == "SecureNeedSecure")
            {
                MessageBox.Show("В охранную зону можно поместить только охранные устройства.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);

                
            }

            if (addMessage == "FireNeedFire")
            {
                MessageBox.Show("В пожарную зону можно поместить только пожарные устройства.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (addMessage == "NotifNeedNotif2")
            {
                MessageBox.Show("Оповещатели необходимо добавлять только в зону оповещения.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (addMessage == "NotifNeedKey")
            {
                MessageBox.Show("Добавление ключей в зону оповещения запрещено.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            addMessage = "";
        }

        private void InvokeSetTime()
        {
            MessageBox.Show("Дата и время успешно установлены.",StaticData.NameProgramm);
        }

        /// <summary>
        /// Passes the final journal record to the journal window if one has been opened; the window
        /// is created by btJournal_Click.
        /// </summary>
        private void InvokeLastPacketJournal(byte[] data)
        {
         
            if (journalForm != null)
            {
                journalForm.InvokLastPacket(data);
            }
        }

        /// <summary>
        /// success defaults to true; MakeAction passes false with null data when the panel rejects
        /// a journal read.
        /// </summary>
        private void InvokePacketJournal(byte[] data, bool success=true)
        {
            if (journalForm != null)
            {
                journalForm.InvokePacket(data, success);
            }
        }


        /// <summary>
        /// isWriteButton works as a one-shot flag, so the success message appears once per write.
        /// The configuration is then marked as coming from the panel and the settings view is
        /// redrawn.
        /// </summary>
        private void InvokeLastPacketConfiguration()
        {
            if (isWriteButton)
            {
                isWriteButton = false;
                MessageBox.Show(this, "Конфигурация успешно загружена.", StaticData.NameProgramm, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            StaticData.Pribor.sourceConfig = enSourceConfig.Pribor;
            UpdateInterficeSettings(false);
        }

        /// <summary>
        /// Builds the list of devices that did not answer from ListNoApplyDevice without
        /// duplicates. For example, {5, 7, 5} becomes "( 5, 7," and removing the last comma gives
        /// "( 5, 7) ...".
        /// </summary>
        private void InvokePacketFlashRestart()
        {
            isWriteButton = false;
            progressBar1.Visible = false;
            if (StaticData.Pribor.ListNoApplyDevice != null && StaticData.Pribor.ListNoApplyDevice.Count != 0)
            {
                string messageNoApplyDeviceTxT="Адресные устройства под номерами (";
                foreach (int t in StaticData.Pribor.ListNoApplyDevice.Distinct())
                {
                    messageNoApplyDeviceTxT = messageNoApplyDeviceTxT + " " + t.ToString() + ",";
                }

                messageNoApplyDeviceTxT = messageNoApplyDeviceTxT.Remove(messageNoApplyDeviceTxT.LastIndexOf(','), 1);
                messageNoApplyDeviceTxT += ") не ответили. Возможно устройства не подключены к прибору.";
                MessageBox.Show(messageNoApplyDeviceTxT, StaticData.NameProgramm);
            }
        }

        /// <summary>
        /// On success, three payload bytes from offset 4 go to the launch window, with the first
        /// byte as the item key and lastData[1] from the request. On error a single zero byte and
        /// key 0 are sent.
        /// </summary>
        private void InvokePacketAKP_MSG(byte[] data, byte[] lastData, bool error = false)
        {
            if (!error)
            {
                if (stateFormPusk != null)
                {
                    byte[] newData = new byte[3];
                    Array.Copy(data, 4, newData, 0, newData.Length);
                    stateFormPusk.UpdateItemFromListDeviceMSG(newData[0], newData, lastData[1], error);
                }
            }
            else
            {
                stateFormPusk.UpdateItemFromListDeviceMSG(0, new[] { (byte)0 }, 0, error);
            }
        }

        /// <summary>
        /// Does nothing when no fault-search window is open. On error the three bytes stay zero, so
        /// the window gets 0, 0, 0 together with the request data passed in lastData.
        /// </summary>
        private void InvokePacketAKP_ReadB(byte[] data, byte[] lastData, bool error = false)
        {
            if(stateForm==null)
                return;

            byte[] newData=new byte[3];
            if (!error)
            {
                Array.Copy(data, 4, newData, 0, newData.Length);
            }

            stateForm.UpdateItemFromListDeviceReadB(newData[0], newData[1], newData[2], lastData, error);

        }
        #endregion




        /// <summary>
        /// The panel clock is kept on the form by adding one second per tick to the local copy
        /// instead of reading it again from the device.
        /// </summary>
        private void timerTime_Tick(object sender, EventArgs e)
        {
            StaticData.Pribor.DTime = StaticData.Pribor.DTime.AddSeconds(1);
            DrawDateTimeToDisplay();
        }

        /// <summary>
        /// Polls the load flags until every one is set. It then hides the splash panel, marks
        /// loading complete, drops the list and stops the timer so the list is not read again.
        /// </summary>
        private void timerSplash_Tick(object sender, EventArgs e)
        {
            if (StaticData.ListLoadBool.Where(x => !x.flag).ToList().Count == 0)
            {
                panelSplash.SendToBack();
                panelSplash.Visible = false;
                Application.DoEvents();
                StaticData.LoadSucces = true;
                StaticData.ListLoadBool = null;
                timerSplash.Stop();
            }
        }
           

        /// <summary>
        /// A new journal window is created each time, and journalForm keeps it so that MakeAction
        /// can send records to it while it is open.
        /// </summary>
        private void btJournal_Click(object sender, EventArgs e)
        {
            journalForm=new FJournal();
            journalForm.ShowDialog();

        }

        private void btState_Click(object sender, EventArgs e)
        {
            FSState.ShowDialog();
        }

        /// <summary>
        /// stateFormPusk is stored before ShowDialog so that measurement replies reach this window
        /// while it is modal.
        /// </summary>
        private void FSState_StateStartSistem()
        {
            stateFormPusk = new FStatePusk();
            stateFormPusk.ShowDialog();
        }

        /// <summary>
        /// stateForm is stored in the same way so that block-read replies reach the fault-search
        /// window.
        /// </summary>
        private void FSState_StateFindFault()
        {
            stateForm = new FState();
            stateForm.ShowDialog();
        }

        /// <summary>
        /// After a drag-and-drop onto the canvas, the zones in the mask are activated and whichever
        /// editor is showing its edit buttons confirms the change with ClickButtonOk(true).
        /// </summary>
        private void UsPanelZone1_DragDropOk(byte[] mask)
        {

            UsPanelZone1.ActivationItemMask(mask);
            if (contentBlockDevice.VisiblePanelButtonEdit)
            {
                contentBlockDevice.ClickButtonOk(true);
            }
            

            if (contentBlockKey.VisiblePanelButtonEdit)
            {
                contentBlockKey.ClickButtonOk(true);
            }
            
        }

        private void ChangeTextCaptionContentBlock(int numberZone)
        {
            contentBlockTaktic.TextCaption = StaticText.NameCaptionTaktics;
            contentBlockDevice.TextCaption = StaticText.NameCaptionDevices;

            contentBlockKey.TextCaption = StaticText.NameCaptionKeys;
            contentBlockRele.TextCaption = StaticText.NameCaptionDopBlocks;
        }

        private void UsPanelZone1_ChangeCountItems()
        {
            TakticDrawSettings();
        }

        /// <summary>
        /// During editing, a click changes the selection according to the active block: one zone
        /// for devices, a toggle for keys, and a toggle for relays with the new zone mask sent to
        /// the relay list. Outside editing the clicked zone becomes the only selection and the
        /// lists are filtered to it.
        /// </summary>
        private void PanelZone1_ClickItem(UsPanelZoneItem item)
        {
            if (contentBlockDevice.IsEditControl() || contentBlockKey.IsEditControl() || contentBlockRele.IsEditControl())
            {
                switch (GetActiveBlock())
                {
                    case ContentBlock.TypeBlocksInterfice.Tactiks:
                        break;
                    case ContentBlock.TypeBlocksInterfice.Zone:
                        break;
                    case ContentBlock.TypeBlocksInterfice.Device:
                        UsPanelZone1.DeActivationAll();
                        item.ActivationItem();
                        break;
                    case ContentBlock.TypeBlocksInterfice.Key:
                        item.ChangeStatus();
                        break;
                    case ContentBlock.TypeBlocksInterfice.Rele:
                        item.ChangeStatus();
                        usReleList1.SetMaskZoneTempToSelect(UsPanelZone1.GetSelectMaskZone());
                        break;
                    default:
                        break;
                }
            }
            else
            {
                if(item!=null)
                    ChangeTextCaptionContentBlock(item.CurrentZone.Number);
                else
                {
                    ChangeTextCaptionContentBlock(0);
                }
                
                UsPanelZone1.DeActivationAll();
                item?.ActivationItem();

                // All list selections are cleared before filtering, so no item from a previously
                // shown zone stays selected.
                usDeviceList1.DeSelectAll();
                usKeyList1.DeSelectAll();
                usReleList1.DeSelectAll();
                
                FilterOtherBlocksToZone();

                TakticDrawSettings();

            }
        }

        private void llClearZone_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            UsPanelZone1.SetSelectZone(1);
        }

        private void llSelectAllZone_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            UsPanelZone1.ActivationAll();
        }
        
        private void PanelZone1_ClickFon()
        {
            
        }

        private void ActivationBlockZone()
        {
            contentBlockZone.ActivateControl();
        }



        /// <summary>
        /// Изменение зоны для вылленных элементов устройств
        /// </summary>
        /// <param name="item">Элемент канвы с зоной</param>
        public void ChangeZoneToDevice(UsPanelZoneItem item)
        {
            if (item != null)
            {
                var selectItems = usDeviceList1.GetVisibleItems();
                if (contentBlockDevice.typeClickButton == ContentBlock.enTypeAction.Move)
                {




                    // Types from O_SZ to O_R may only go into zone
                    // ZoneNotificationNumber, and that zone accepts only those types; the two
                    // checks cover both directions.
                    if (selectItems.Any(x => x.CurrentDevice.Type >= EnTypeDevice.O_SZ && x.CurrentDevice.Type <= EnTypeDevice.O_R) && item.CurrentZone.Number != StaticData.ZoneNotificationNumber)
                    {
                        addMessage = "NotifNeedNotif2";
                        BeginInvoke(new Action(InvokeAddDeviceMessage));
                        return;
                    }

                    if (selectItems.Any(x => x.CurrentDevice.Type < EnTypeDevice.O_SZ || x.CurrentDevice.Type > EnTypeDevice.O_R) && item.CurrentZone.Number == StaticData.ZoneNotificationNumber)
                    {
                        addMessage = "NotifNeedNotif";
                        BeginInvoke(new Action(InvokeAddDeviceMessage));
                        return;
                    }

                    // The zone type is derived from the devices already in it. A zone of type None
                    // accepts any device; otherwise every moved device must map to the same type.
                    Zone.EnTypeZone typeZone = Zone.ZoneStaticClass.GetTypeZone(StaticData.Pribor.Devices, item.CurrentZone.Number);

                    UsItemDeviceList mismatch = selectItems.Find(x => StaticDevice.GetTypeZoneByDevice(x.CurrentDevice.Type) != typeZone);
                    if (typeZone != Zone.EnTypeZone.None && mismatch != null)
                    {
                        // Following the branches, a Secure zone gives the SecureNeedSecure message
                        // and any other non-empty type gives FireNeedFire.
                        if (typeZone != Zone.EnTypeZone.Secure)
                        {
                            addMessage = "FireNeedFire";
                        }
                        else if (typeZone != Zone.EnTypeZone.Fire)
                        {
                            addMessage = "SecureNeedSecure";
                        }
                        else
                        {
                            addMessage = "";
                        }

                        BeginInvoke(new Action(InvokeAddDeviceMessage));
                        return;
                    }
                }

                // Every visible item is saved and redrawn, but its zone number changes only in
                // Move mode.
                foreach (UsItemDeviceList value in selectItems)
                {
                    if (contentBlockDevice.typeClickButton == ContentBlock.enTypeAction.Move)
                    {


                        
                        value.CurrentDevice.NumberZone = item.CurrentZone.Number;
                        
                    }

                    value.SaveData();
                    value.ReDrawItem();
                }
            }
        }

        /// <summary>
        /// In Move mode, keys cannot take a mask that includes the notification zone. The zone
        /// number is turned into a byte index and a bit index, for example zone 10 gives byte 9/8 =
        /// 1 and bit 9 - 8 = 1.
        /// </summary>
        private void ChangeZoneToKey(byte[] mask)
        {
            var selectItems = usKeyList1.GetVisibleItems();
            if (contentBlockKey.typeClickButton == ContentBlock.enTypeAction.Move)
            {
                int number = (StaticData.ZoneNotificationNumber - 1) / 8;
                int bit = (StaticData.ZoneNotificationNumber - 1) - (number) * 8;
                if (BitOperation.GetValueFromByte(mask[number], bit, 1) == 1)
                {
                    addMessage = "NotifNeedKey";
                    BeginInvoke(new Action(InvokeAddDeviceMessage));
                    return;
                }
            }

            foreach (UsItemKeyList value in selectItems)
            {
                if (contentBlockKey.typeClickButton == ContentBlock.enTypeAction.Move)
                {
                    // The mask is copied into the key's existing MaskZone array and only
                    // MaskZone.Length bytes are copied.
                    Array.Copy(mask, 0, value.CurrentKey.MaskZone, 0, value.CurrentKey.MaskZone.Length);
                }

                value.SaveData();
                value.ReDrawItem();
            }
        }

        /// <summary>
        /// Applies the clicked zone's selected state to every selected relay; a null item leaves
        /// the relays as they are.
        /// </summary>
        private void ChangeZoneToRele(UsPanelZoneItem itemZone)
        {
            if (itemZone == null)
            {
                return;
            }
            else
            {
                var selectItems = usReleList1.GetSelectItemAll();
                foreach (UsItemReleList value in selectItems)
                {
                    value.CurrentRele.SetZoneToRele(itemZone.CurrentZone.Number, itemZone.Select);
                    value.Invalidate();
                }
            }
        }

    }
}
