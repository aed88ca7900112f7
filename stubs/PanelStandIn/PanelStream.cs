/*
 * Stand-in for the panel's USB HID link: the stream the program opens instead of HidSharp's
 * HidStream when PANEL_STANDIN names a data file. Each report written is answered by the Panel;
 * Read blocks until an answer is there and returns 0 once the stream is closed, or a moment after
 * the panel was told to restart.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;

namespace PanelStandIn
{
    public class PanelStream : Stream
    {
        const int RestartDelay = 3000;
        readonly BlockingCollection<byte[]> answers = new BlockingCollection<byte[]>();

        public Panel Panel { get; }

        public PanelStream(string dataFile)
        {
            Panel = Panel.Open(dataFile);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] report = new byte[Panel.SizeReport];
            Array.Copy(buffer, offset, report, 0, Math.Min(count, report.Length));
            answers.Add(Panel.Answer(report));
            // a restarted panel drops off the bus for a moment, as a real one does
            if (report[2] == Panel.FlashRestart)
                Task.Delay(RestartDelay).ContinueWith(x => answers.CompleteAdding());
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!answers.TryTake(out byte[] answer, -1))
                return 0;
            int length = Math.Min(count, answer.Length);
            Array.Copy(answer, 0, buffer, offset, length);
            return length;
        }

        protected override void Dispose(bool disposing)
        {
            answers.CompleteAdding();
            base.Dispose(disposing);
        }

        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => true;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
    }
}
