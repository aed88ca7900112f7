/*
 * Tests drive a UsbObject through its queue, send, acknowledge and delete cycle against a panel
 * whose data comes from a per-test temporary copy of panel.txt. The constructor wires three event
 * handlers: one records the connection, one turns each received buffer into a UsbPacket in a
 * blocking collection, and one counts sends. Exchange chains these into one request and answer
 * round trip. The tests check identification, a write then read of one block, force packets
 * surviving ClearQueue, resend timing, holding a new packet while an answer is due, and parsing of
 * a hand-built raw report.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using LibraryVMV.Classes;
using UsbObjectHid;
using Xunit;
using static UsbObjectHid.UsbPacket;

namespace Sytatia.Tests
{
    /// <summary>
    /// The USB object as Form1 drives it (a USB object of its own, so that no window hears it),
    /// connected to the panel stand-in.
    /// </summary>
    public class UsbLinkTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every Fact and disposes it afterwards, so
        /// each test gets its own object, queue and counters.
        /// </summary>
        readonly UsbObject usb = new UsbObject();
        /// <summary>
        /// Lets a test wait, with a timeout, for an answer raised through DataRecieved.
        /// </summary>
        readonly BlockingCollection<UsbPacket> received = new BlockingCollection<UsbPacket>();
        /// <summary>
        /// Counts DataSend events, so the resend tests can tell a real send from a call that sent
        /// nothing.
        /// </summary>
        int countSend;
        bool connected;

        public UsbLinkTests()
        {
            // Each test copies panel.txt to a unique temporary file, so blocks written in one test
            // are never read in another.
            string dataFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "panel.txt"), dataFile);
            Environment.SetEnvironmentVariable("PANEL_STANDIN", dataFile);
            usb.ClearQueue();
            usb.DeleteLastItemForse();
            // The interval is in milliseconds: the resend test sets 300 and sees a resend after a
            // 400 ms sleep.
            usb.SetSleepResend(1000);
            // Handlers are attached before ConnectionUsbObject, so the Connection event raised by
            // connecting is recorded, and the first test can assert it at once.
            usb.Connection += OnConnection;
            usb.DataRecieved += OnDataRecieved;
            usb.DataSend += OnDataSend;
            usb.ConnectionUsbObject(0x483, 0x250);
        }

        void OnConnection() => connected = true;
        void OnDataRecieved(byte[] data) => received.Add(new UsbPacket(data));
        void OnDataSend(byte[] data) => countSend++;

        public void Dispose()
        {
            // Calls the disconnect handler directly with the current device, then detaches the
            // handlers.
            usb.Device_OnDisConnected(usb.Usb, EventArgs.Empty);
            usb.Connection -= OnConnection;
            usb.DataRecieved -= OnDataRecieved;
            usb.DataSend -= OnDataSend;
            usb.ClearQueue();
        }

        /// <summary>
        /// Fails the test if no answer arrives within 5000 ms; PacketOk followed by DeletePacket
        /// retires the sent packet, so the next SendPacket moves on to the following one.
        /// </summary>
        UsbPacket Exchange(UsbPacket.EnTypePacket type, byte[] data)
        {
            usb.AddPacket(type, data);
            usb.SendPacket();
            Assert.True(received.TryTake(out UsbPacket answer, 5000));
            usb.PacketOk();
            usb.DeletePacket();
            return answer;
        }

        [Fact]
        public void ConnectsAndIdentifiesThePanel()
        {
            Assert.True(connected);
            Assert.True(usb.IsConnect);

            UsbPacket answer = Exchange(EnTypePacket.IdentGet, null);

            Assert.Equal(EnTypePacket.IdentResp, answer.Cmd);
            Assert.Equal(51, answer.Data[6]);
        }

        [Fact]
        public void WrittenBlockIsReadBack()
        {
            // The first two bytes are the address, low byte first: 0x65 + 0x01 * 256 = 0x165,
            // which is what the read back answer reports. The rest hold their own index, so any
            // shifted byte shows up.
            byte[] block = new byte[usb.SizeBlockDataNoAddress + 2];
            block[0] = 0x65;
            block[1] = 0x01;
            for (int i = 2; i < block.Length; i++)
                block[i] = (byte)i;

            Exchange(EnTypePacket.ParamSet, block);
            UsbPacket answer = Exchange(EnTypePacket.ParamGet, new byte[] { 0x65, 0x01 });

            Assert.Equal(EnTypePacket.ParamResp, answer.Cmd);
            Assert.Equal(0x165, answer.Address);
            Assert.Equal(block, answer.Data);
        }

        [Fact]
        public void ForcePacketsSurviveClearQueueAndGoFirst()
        {
            // Only the packet added with true survives ClearQueue; the IdentGet added afterwards
            // makes the count 2, and the force packet is sent first.
            usb.AddPacket(EnTypePacket.ParamGet, new byte[] { 1, 0 });
            UsbPacket force = usb.AddPacket(EnTypePacket.CodeClear, null, true);
            usb.ClearQueue();
            usb.AddPacket(EnTypePacket.IdentGet, null);

            Assert.Equal(2, usb.CountPacketToList());
            usb.SendPacket();
            Assert.Same(force, usb.LastSendPacket);
        }

        [Fact]
        public void UnansweredPacketIsResentAfterTheInterval()
        {
            usb.SetSleepResend(300);
            usb.AddPacket(EnTypePacket.IdentGet, null);

            // The second immediate call sends nothing (count 1); after 400 ms, more than the 300
            // ms interval, the packet is sent again (count 2).
            usb.SendPacket();
            usb.SendPacket();
            Assert.Equal(1, countSend);
            System.Threading.Thread.Sleep(400);
            usb.SendPacket();
            Assert.Equal(2, countSend);

            usb.PacketOk();
            usb.DeletePacket();
            usb.SendPacket();
            Assert.Equal(2, countSend);
            Assert.Equal(0, usb.CountPacketToList());
        }

        [Fact]
        public void PacketQueuedAfterClearQueueWaitsForTheAnswerDueAndStaysQueued()
        {
            usb.AddPacket(EnTypePacket.IdentGet, null);
            // ClearQueue runs while an answer is still due; the new packet is not sent until that
            // answer is acknowledged, then it is still queued and goes next.
            usb.SendPacket();
            usb.ClearQueue();
            UsbPacket next = usb.AddPacket(EnTypePacket.CodeClear, null);

            usb.SendPacket();
            Assert.Equal(1, countSend);
            Assert.True(received.TryTake(out UsbPacket answer, 5000));
            Assert.Equal(EnTypePacket.IdentResp, answer.Cmd);
            usb.PacketOk();
            usb.DeletePacket();

            Assert.Equal(1, usb.CountPacketToList());
            usb.SendPacket();
            Assert.Same(next, usb.LastSendPacket);
        }

        [Fact]
        public void ReceivedAkpReportIsParsed()
        {
            // Bytes 4 and 5 carry the address low byte first: 7 + 2 * 256 = 519.
            byte[] raw = new byte[64];
            raw[1] = 4;
            raw[2] = 0x1E;
            raw[3] = (byte)EnTypePacketCommand.CMD_AKP_READB_RESP;
            raw[4] = 7;
            raw[5] = 2;
            raw[6] = 9;

            UsbPacket packet = new UsbPacket(raw);

            Assert.Equal(EnTypePacket.AKP, packet.Cmd);
            Assert.Equal(EnTypePacketCommand.CMD_AKP_READB_RESP, packet.CmdCommand);
            Assert.Equal(3, packet.Length);
            Assert.Equal(7 + 2 * 256, packet.Address);
        }
    }
}
