/*
 * Pairs a USB vendor and product identifier with a flag marking whether the pair is selected.
 */
namespace Sytatia
{
    public class ItemVidPid
    {
        public int Vid { get; set; }
        public int Pid { get; set; }
        public bool Select { get; set; }

        public ItemVidPid(int vid, int pid, bool select)
        {
            Vid = vid;
            Pid = pid;
            Select = select;

        }


    }
}
