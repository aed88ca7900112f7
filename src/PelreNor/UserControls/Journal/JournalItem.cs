/*
 * One record of the panel's journal. A LogResp record is: number[2], time[4] (seconds since 1970,
 * the panel's wall clock, as PriborObj.SetDateTime reads it), event code, source type, source
 * number, zone mask[8]. The 2-byte request {lo, hi} gives a record with its number only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LibraryVMV.Classes;
using Sytatia;

namespace PelreNor.UserControls.Journal
{
    public class JournalItem
    {
        /// <summary>
        /// Вид события для фильтра журнала
        /// </summary>
        public enum EnCategoryEvent
        {
            PostSnat,
            Fault,
            Alarm,
            Fire,
            Other
        }

        /// <summary>
        /// Коды событий журнала прибора: текст и вид события
        /// </summary>
        static readonly Dictionary<int, NV<EnCategoryEvent>> events = new Dictionary<int, NV<EnCategoryEvent>>
        {
            { 1, new NV<EnCategoryEvent>("Взятие под охрану", EnCategoryEvent.PostSnat) },
            { 2, new NV<EnCategoryEvent>("Снятие с охраны", EnCategoryEvent.PostSnat) },
            { 3, new NV<EnCategoryEvent>("Неисправность", EnCategoryEvent.Fault) },
            { 4, new NV<EnCategoryEvent>("Восстановление после неисправности", EnCategoryEvent.Fault) },
            { 5, new NV<EnCategoryEvent>("Тревога", EnCategoryEvent.Alarm) },
            { 6, new NV<EnCategoryEvent>("Пожар", EnCategoryEvent.Fire) },
            { 7, new NV<EnCategoryEvent>("Внимание", EnCategoryEvent.Fire) },
            { 8, new NV<EnCategoryEvent>("Пуск оповещения", EnCategoryEvent.Other) },
            { 9, new NV<EnCategoryEvent>("Включение прибора", EnCategoryEvent.Other) },
        };

        /// <summary>
        /// Record number; also the only field set for records shorter than 17 bytes.
        /// </summary>
        public int Number { get; set; }
        /// <summary>
        /// Stays default(DateTime), 01.01.0001, for a short record, so IsFilter's date range
        /// rejects it unless dateLeft falls on that date.
        /// </summary>
        public DateTime Time { get; set; }
        public int EventCode { get; set; }
        public SectionField.enTypeEllement SourceCodeType { get; set; }
        public int SourceCodeValue { get; set; }
        /// <summary>
        /// One bit per zone, 64 zones: bit 0 of byte 0 is zone 1, and bit 2 of byte 1 is zone 11.
        /// </summary>
        public byte[] MaskZone { get; set; } = new byte[8];

        public JournalItem(byte[] data)
        {
            // Little-endian: bytes 0x34, 0x12 give number 4660.
            Number = data[0] | (data[1] << 8);
            // 17 bytes are needed: 2 for the number, 4 for the time, 3 single bytes and 8 mask
            // bytes; shorter data, such as the 2-byte request, stops here.
            if (data.Length < 17)
                return;
            // BitConverter reads the four bytes in the machine's byte order; .DateTime takes the
            // value without converting it to local time.
            Time = DateTimeOffset.FromUnixTimeSeconds(BitConverter.ToInt32(data, 2)).DateTime;
            EventCode = data[6];
            SourceCodeType = (SectionField.enTypeEllement)data[7];
            SourceCodeValue = data[8];
            Array.Copy(data, 9, MaskZone, 0, MaskZone.Length);
        }

        public EnCategoryEvent Category
        {
            // Codes missing from the table, including 0 from a short record, count as Other.
            get { return events.TryGetValue(EventCode, out NV<EnCategoryEvent> e) ? e.Value : EnCategoryEvent.Other; }
        }

        public string GetDisplayTime()
        {
            return Time.ToString("dd.MM.yyyy HH:mm:ss");
        }

        public string GetDisplayEvent()
        {
            // Unknown codes show as their number; for example, code 12 gives "Событие 12".
            string text = events.TryGetValue(EventCode, out NV<EnCategoryEvent> e) ? e.Name : "Событие " + EventCode;
            switch (SourceCodeType)
            {
                case SectionField.enTypeEllement.RR:
                    // When StaticData.Pribor is null, the ?. chain yields null, the bracket
                    // becomes a single space, and TrimEnd drops it, so only "Устройство №N"
                    // remains.
                    text += ". Устройство №" + SourceCodeValue + (" " + StaticData.Pribor?.GetNameDeviceByNumber(SourceCodeValue).Trim()).TrimEnd();
                    break;
                case SectionField.enTypeEllement.Key:
                    text += ". Ключ №" + SourceCodeValue + (" " + StaticData.Pribor?.GetNameKeyByNumber(SourceCodeValue).Trim()).TrimEnd();
                    break;
                // Blocks have no name lookup; other source types add no source part.
                case SectionField.enTypeEllement.Block:
                    text += ". Блок №" + SourceCodeValue;
                    break;
            }
            List<int> zones = GetZones();
            // Records with no zone bits set add no zone part.
            if (zones.Count != 0)
                text += ". Зоны: " + string.Join(", ", zones);
            return text.TrimEnd();
        }

        List<int> GetZones()
        {
            // Zone numbers are 1-based, so zone x is bit x - 1; an 8-byte mask gives zones 1 to
            // 64.
            return Enumerable.Range(1, MaskZone.Length * 8).Where(x => IsBit(MaskZone, x - 1)).ToList();
        }

        static bool IsBit(byte[] mask, int index)
        {
            // Indexes beyond the mask give false instead of throwing; index 9 reads bit 1 of byte
            // 1.
            return index / 8 < mask.Length && BitOperation.GetValueFromByte(mask[index / 8], index % 8, 1) == 1;
        }

        /// <summary>
        /// Запись проходит фильтр: вид события, интервал дат, зоны и устройство
        /// </summary>
        public bool IsFilter(TransportFilter filter)
        {
            bool category;
            switch (Category)
            {
                case EnCategoryEvent.PostSnat: category = filter.PostSnat; break;
                case EnCategoryEvent.Fault: category = filter.Fault; break;
                case EnCategoryEvent.Alarm: category = filter.Alarm; break;
                case EnCategoryEvent.Fire: category = filter.Fire; break;
                default: category = filter.Other; break;
            }
            // Dates are compared without the time of day, so both bounds are inclusive: a record
            // at 23:59 on dateRight still passes.
            if (!category || Time.Date < filter.dateLeft.Date || Time.Date > filter.dateRight.Date)
                return false;
            List<int> zones = GetZones();
            // A record without zones passes this step; a record with zones needs at least one of
            // them set in filter.MaskZone.
            if (zones.Count != 0 && !zones.Any(x => IsBit(filter.MaskZone, x - 1)))
                return false;
            // Only records from a device (RR) are checked against MaskDevice, device n by bit n -
            // 1; keys, blocks and other sources pass.
            return SourceCodeType != SectionField.enTypeEllement.RR || IsBit(filter.MaskDevice, SourceCodeValue - 1);
        }

        /// <summary>
        /// Фильтр журнала, собранный окном журнала
        /// </summary>
        public class TransportFilter
        {
            public bool PostSnat;
            public bool Fault;
            public bool Alarm;
            public bool Fire;
            public bool Other;
            public byte[] MaskZone = new byte[8];
            /// <summary>
            /// One bit per device number, 256 numbers, read by IsBit.
            /// </summary>
            public byte[] MaskDevice = new byte[32];
            public DateTime dateLeft;
            public DateTime dateRight;
        }
    }
}
