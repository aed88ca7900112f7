/*
 * Stand-in for the alarm panel, a USB HID device these machines lack. It keeps the state of a
 * panel (identity, configuration memory of 58-byte blocks, what is on its line and can be
 * enrolled, the panel extensions at addresses 41 and 42, measurement and parameter values,
 * journal, firmware store), read at start from the data file that PANEL_STANDIN names, and
 * answers each report the program sends from that state.
 * Report layout: [0] report id, [1] data length, [2] command, [3..] data (AKP: [3] sub-command).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace PanelStandIn
{
    public class Panel
    {
        public const int SizeReport = 64;
        public const int SizeBlock = 58;

        const byte Ok = 0x01, Error = 0x02, IdentGet = 0x10, IdentResp = 0x11, ParamGet = 0x12, ParamSet = 0x13,
            ParamResp = 0x14, CodeGet = 0x15, CodeSet = 0x16, CodeClear = 0x17, LogGet = 0x18, LogResp = 0x19,
            AKP = 0x1E, FlashErase = 0xC8, FlashEraseResp = 0xC9, FlashResp = 0xCA, FlashWrite = 0xCB;
        public const byte FlashRestart = 0xCC;
        const byte AkpApply = 0x01, AkpAdd = 0x02, AkpAddDev = 0x03, AkpFunc = 0x04, AkpMsr = 0x05, AkpReadB = 0x06,
            AkpApplyResp = 0x81, AkpMsrResp = 0x85, AkpReadBResp = 0x86, FuncProgrammingBegin = 0x01, FuncProgrammingEnd = 0x02;

        static readonly Dictionary<string, Panel> panels = new Dictionary<string, Panel>();

        /// <summary>
        /// One panel for each data file: a new connection finds the memory as it was left.
        /// </summary>
        public static Panel Open(string dataFile)
        {
            string path = Path.GetFullPath(dataFile);
            lock (panels)
            {
                if (!panels.TryGetValue(path, out Panel panel))
                    panels[path] = panel = new Panel(File.ReadAllLines(path));
                return panel;
            }
        }

        /// <summary>
        /// One thing on the panel's line: kind 1 key, 2 address device, 3 extension block.
        /// </summary>
        public class LineEntry
        {
            public int Kind;
            public byte[] Id;
            public int Type;
            public int SubType;
        }

        byte[] ident = new byte[11];
        public List<LineEntry> Line { get; } = new List<LineEntry>();
        public Dictionary<int, byte[]> Memory { get; } = new Dictionary<int, byte[]>();
        public SortedDictionary<int, byte[]> Firmware { get; } = new SortedDictionary<int, byte[]>();
        public bool ModeProgramming { get; private set; }
        public int RestartCount { get; private set; }
        bool modeToReport;
        readonly Dictionary<(int, int), byte[]> measures = new Dictionary<(int, int), byte[]>();
        readonly Dictionary<(int, int), byte> parameters = new Dictionary<(int, int), byte>();
        readonly List<byte[]> journal = new List<byte[]>();
        readonly Dictionary<int, byte[]> extensions = new Dictionary<int, byte[]>();
        HashSet<LineEntry> reported;
        LineEntry lastReported;

        Panel(string[] lines)
        {
            foreach (string text in lines)
            {
                string[] w = text.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0 || w[0].StartsWith("#"))
                    continue;
                switch (w[0])
                {
                    case "ident":
                        Array.Copy(Hex(w, 1, 4), ident, 4);
                        ident[4] = Value(w, "type");
                        ident[5] = Value(w, "subtype");
                        ident[6] = Value(w, "zones");
                        Version(w, "soft", 7);
                        Version(w, "board", 9);
                        break;
                    case "key":
                        Line.Add(new LineEntry { Kind = 1, Id = Hex(w, 1, 6) });
                        break;
                    case "device":
                    case "block":
                        Line.Add(new LineEntry { Kind = w[0] == "device" ? 2 : 3, Id = Hex(w, 1, 4), Type = Value(w, "type"), SubType = Value(w, "subtype") });
                        break;
                    case "extension":
                        extensions[Value(w, "address")] = Hex(w, 1, 4);
                        break;
                    case "msr":
                        measures[(int.Parse(w[1]), int.Parse(w[2]))] = new[] { byte.Parse(w[3]), byte.Parse(w[4]) };
                        break;
                    case "readb":
                        parameters[(int.Parse(w[1]), int.Parse(w[2]))] = byte.Parse(w[3]);
                        break;
                    case "log":
                        journal.Add(JournalRecord(journal.Count + 1, w));
                        break;
                }
            }
        }

        static byte[] Hex(string[] w, int start, int count)
        {
            return w.Skip(start).Take(count).Select(x => byte.Parse(x, NumberStyles.HexNumber)).ToArray();
        }

        static byte Value(string[] w, string name)
        {
            int i = Array.IndexOf(w, name);
            return i < 0 ? (byte)0 : byte.Parse(w[i + 1]);
        }

        void Version(string[] w, string name, int index)
        {
            string[] parts = w[Array.IndexOf(w, name) + 1].Split('.');
            ident[index] = byte.Parse(parts[1]);
            ident[index + 1] = byte.Parse(parts[0]);
        }

        /// <summary>
        /// Record: number[2], time[4] (Unix seconds), event, source type, source number, zones[8].
        /// </summary>
        static byte[] JournalRecord(int number, string[] w)
        {
            byte[] record = new byte[17];
            BitConverter.GetBytes((ushort)number).CopyTo(record, 0);
            DateTime time = DateTime.ParseExact(w[1] + " " + w[2], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            BitConverter.GetBytes((int)new DateTimeOffset(time, TimeSpan.Zero).ToUnixTimeSeconds()).CopyTo(record, 2);
            record[6] = byte.Parse(w[3]);
            record[7] = byte.Parse(w[4]);
            record[8] = byte.Parse(w[5]);
            if (w[6] != "-")
                foreach (int zone in w[6].Split(',').Select(int.Parse))
                    record[9 + (zone - 1) / 8] |= (byte)(1 << ((zone - 1) % 8));
            return record;
        }

        /// <summary>
        /// The block stored at this address (zeros if never written).
        /// </summary>
        public byte[] Block(int address)
        {
            if (!Memory.TryGetValue(address, out byte[] block))
                Memory[address] = block = new byte[SizeBlock];
            return block;
        }

        /// <summary>
        /// The enrolment session still has entries on the line to report.
        /// </summary>
        public bool Reporting
        {
            get
            {
                lock (this)
                    return reported != null && Line.Any(x => !reported.Contains(x));
            }
        }

        public byte[] Answer(byte[] report)
        {
            lock (this)
                return AnswerReport(report);
        }

        byte[] AnswerReport(byte[] report)
        {
            byte[] data = new byte[report[1]];
            Array.Copy(report, 3, data, 0, Math.Min(data.Length, SizeReport - 3));
            int address = data.Length >= 2 ? data[0] | (data[1] << 8) : 0;
            switch (report[2])
            {
                case IdentGet:
                    return Report(IdentResp, ident);
                case ParamSet:
                    Array.Copy(data, 2, Block(address), 0, Math.Min(data.Length - 2, SizeBlock));
                    return Report(ParamResp, new[] { data[0], data[1] }.Concat(Block(address)).ToArray());
                case ParamGet:
                    return Report(ParamResp, new[] { data[0], data[1] }.Concat(Block(address)).ToArray());
                case CodeClear:
                    reported = new HashSet<LineEntry>();
                    return Report(Ok);
                case CodeGet:
                    return CodeAnswer();
                case LogGet:
                    int index = address == 0 ? journal.Count : address;
                    return index >= 1 && index <= journal.Count ? Report(LogResp, journal[index - 1]) : Report(Error);
                case FlashErase:
                    Firmware.Clear();
                    return Report(FlashEraseResp, new byte[4]);
                case FlashWrite:
                    Firmware[BitConverter.ToInt32(data, 0)] = data.Skip(4).ToArray();
                    return Report(FlashResp, data.Take(4).ToArray());
                case FlashRestart:
                    RestartCount++;
                    return Report(Ok);
                case AKP:
                    return AkpAnswer(data);
            }
            return Report(Error);
        }

        byte[] CodeAnswer()
        {
            LineEntry entry = reported == null ? null : Line.FirstOrDefault(x => !reported.Contains(x));
            if (entry == null)
                return Report(Error);
            reported.Add(entry);
            lastReported = entry;
            return Report(CodeSet, new[] { (byte)entry.Kind }.Concat(entry.Id).Concat(new[] { (byte)entry.Type, (byte)entry.SubType }).ToArray());
        }

        byte[] AkpAnswer(byte[] data)
        {
            byte command = data.Length > 0 ? data[0] : (byte)0;
            byte[] args = data.Skip(1).ToArray();
            switch (command)
            {
                case AkpFunc:
                    // {1}: begin programming, {2}: end it, both acknowledged; any other function
                    // (the idle test) is acknowledged too, except the first one after the panel
                    // entered programming mode: that one it answers with an AKP FUNC report of the mode
                    if (args[0] == FuncProgrammingBegin || args[0] == FuncProgrammingEnd)
                    {
                        modeToReport = args[0] == FuncProgrammingBegin && (modeToReport || !ModeProgramming);
                        ModeProgramming = args[0] == FuncProgrammingBegin;
                        return Report(Ok);
                    }
                    bool report = modeToReport;
                    modeToReport = false;
                    return report ? Akp(AkpFunc, args[0]) : Report(Ok);
                case AkpAdd:
                    // {zone, number}: acknowledged; APPLY finds the device by the record the write stores
                    return Report(Ok);
                case AkpAddDev:
                    // {address}: the panel extension at that address, or else the block reported
                    // last, is enrolled there, and the panel keeps its record (type, address,
                    // flags, subtype, id) at address + 60
                    byte[] record = extensions.TryGetValue(args[0], out byte[] id) ? new byte[] { 2, args[0], 0, 0 }.Concat(id).ToArray()
                        : lastReported?.Kind == 3 ? new byte[] { (byte)lastReported.Type, args[0], 0, (byte)lastReported.SubType }.Concat(lastReported.Id).ToArray() : null;
                    record?.CopyTo(Block(args[0] + 60), 0);
                    return Report(Ok);
                case AkpApply:
                    // {number}: the device record that the write put at address 150 + number
                    // (serial in bytes 0-3) answers when a device with that serial is on the line;
                    // an empty record (a deleted device) is applied too
                    byte[] device = Block(150 + args[0]);
                    return device.All(x => x == 0) || Line.Any(x => x.Kind == 2 && x.Id.SequenceEqual(device.Take(4))) ? Akp(AkpApplyResp, args[0]) : Report(Error);
                case AkpMsr:
                    return measures.TryGetValue((args[0], args[1]), out byte[] values) ? Akp(AkpMsrResp, args[0], values[0], values[1]) : Report(Error);
                case AkpReadB:
                    return parameters.TryGetValue((args[0], args[1]), out byte value) ? Akp(AkpReadBResp, args[0], args[1], value) : Report(Error);
            }
            return Report(Error);
        }

        static byte[] Akp(byte command, params byte[] payload)
        {
            return Report(AKP, new[] { command }.Concat(payload).ToArray());
        }

        static byte[] Report(byte command, byte[] data = null)
        {
            data = data ?? new byte[0];
            byte[] report = new byte[SizeReport];
            report[1] = (byte)data.Length;
            report[2] = command;
            Array.Copy(data, 0, report, 3, data.Length);
            return report;
        }
    }
}
