/*
 * Checks rules that run without the program window. These cover how JournalItem parses a raw
 * record and decides whether a filter shows it, how zones set on a relay channel or a key are read
 * back, and when UsItemPusk marks a measurement red. Journal records come from Record and filters
 * from AllShown. Each filter test changes one field at a time from those defaults to show its
 * effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PelreNor.UserControls.Journal;
using Sytatia.MyControls.State;
using Xunit;

namespace Sytatia.Tests
{
    /// <summary>
    /// The rules the dialogs rest on: journal records and their filter, measurement range marks.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Record fills the first ten of 17 bytes and leaves the rest zero. The record number takes
        /// two bytes at 0 and Unix seconds start at 2. Bytes 6 to 9 hold the event code, source
        /// type, source number and zone bit mask.
        /// </summary>
        static JournalItem Record(int number, int eventCode, int sourceType, int source, byte zones)
        {
            byte[] data = new byte[17];
            BitConverter.GetBytes((ushort)number).CopyTo(data, 0);
            BitConverter.GetBytes((int)new DateTimeOffset(2026, 12, 1, 9, 30, 0, TimeSpan.Zero).ToUnixTimeSeconds()).CopyTo(data, 2);
            data[6] = (byte)eventCode;
            data[7] = (byte)sourceType;
            data[8] = (byte)source;
            data[9] = zones;
            return new JournalItem(data);
        }

        /// <summary>
        /// Every category is on and all 64 zone bits are set, while the 32-byte device mask is
        /// empty and the date range is the single day of the records.
        /// </summary>
        static JournalItem.TransportFilter AllShown()
        {
            return new JournalItem.TransportFilter
            {
                PostSnat = true, Fault = true, Alarm = true, Fire = true, Other = true,
                MaskZone = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF },
                MaskDevice = new byte[32],
                dateLeft = new DateTime(2026, 12, 1), dateRight = new DateTime(2026, 12, 1),
            };
        }

        [Fact]
        public void JournalRecordIsParsed()
        {
            JournalItem item = Record(300, 5, 1, 150, 0x03);

            Assert.Equal(300, item.Number);
            // The time was encoded as UTC, and the expected text shows 09:30 with no shift.
            Assert.Equal("01.12.2026 09:30:00", item.GetDisplayTime());
            // Event code 5 gives Alarm and source type 1 gives RR; zone mask 0x03 has bits 0 and 1
            // set, listed as zones 1, 2.
            Assert.Equal(JournalItem.EnCategoryEvent.Alarm, item.Category);
            Assert.Equal(SectionField.enTypeEllement.RR, item.SourceCodeType);
            // у устройства без названия точка идет сразу за номером
            Assert.Equal("Тревога. Устройство №150. Зоны: 1, 2", item.GetDisplayEvent());
            // A two-byte array is enough for the number alone.
            Assert.Equal(7, new JournalItem(new byte[] { 7, 0 }).Number);
        }

        [Fact]
        public void JournalFilterChecksTypeZonesDeviceAndDate()
        {
            JournalItem alarm = Record(1, 5, 1, 2, 0x02);
            JournalItem.TransportFilter filter = AllShown();
            // Bit 1 of the first device byte matches source 2, the same order from one that the
            // zone bits use.
            filter.MaskDevice[0] = 0x02;
            Assert.True(alarm.IsFilter(filter));

            filter.Alarm = false;
            Assert.False(alarm.IsFilter(filter));
            filter = AllShown();
            filter.MaskDevice[0] = 0x01;
            Assert.False(alarm.IsFilter(filter));
            filter.MaskDevice[0] = 0x02;
            filter.MaskZone[0] = 0x01;
            // With only zone 1 allowed, the record in zone 2 is hidden although its device is
            // allowed.
            Assert.False(alarm.IsFilter(filter));
            filter = AllShown();
            filter.dateLeft = new DateTime(2026, 12, 2);
            filter.dateRight = new DateTime(2026, 12, 3);
            // Source type 2 with no zones passes AllShown despite the empty device mask, so here
            // only the date range, moved to the next two days, hides it.
            Assert.False(Record(2, 1, 2, 3, 0).IsFilter(filter));
            Assert.True(Record(2, 1, 2, 3, 0).IsFilter(AllShown()));
        }

        /// <summary>
        /// A zone set for a relay or a key is the zone that the checks read, up to the last one
        /// </summary>
        [Fact]
        public void ZoneSetForARelayOrAKeyIsTheZoneRead()
        {
            ChannelConnect channel = new ChannelConnect();
            channel.SetZoneToRele(9, true);
            // Zone 48 is set beside an ordinary zone 9, and its neighbour 10 must stay unset.
            channel.SetZoneToRele(48, true);
            Assert.True(channel.IsZoneToRele(9));
            Assert.False(channel.IsZoneToRele(10));
            Assert.True(channel.IsZoneToRele(48));

            Key key = new Key(0);
            key.SetZoneToKey(9, true);
            Assert.True(key.IsZoneToKey(9));
            Assert.False(key.IsZoneToKey(10));
        }

        [Fact]
        public void MeasurementOutOfRangeIsMarkedRed()
        {
            UsItemPusk item = new UsItemPusk(new Device(0) { Type = Device.EnTypeDevice.IP_D });
            Label line1 = (Label)item.Controls.Find("labOm", true)[0];

            Color Mark(byte volts, byte ohms)
            {
                item.UpdateItemMSR(new byte[] { 1, volts, ohms }, 1, false);
                return line1.ForeColor;
            }

            // 15 V and 100 Ω are the highest values still shown black. One volt or one ohm more
            // turns the line red, and 8 V with 50 Ω is red too.
            Assert.Equal(Color.Black, Mark(15, 100));
            Assert.Equal(Color.Red, Mark(16, 100));
            Assert.Equal(Color.Red, Mark(8, 50));
            Assert.Equal(Color.Red, Mark(12, 101));
            // The text shows the values from the last call.
            Assert.Equal("12 В.; 101 Ом.; ", line1.Text);
        }
    }
}
