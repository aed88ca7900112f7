/*
 * Builds a scrolling list under a caption row, with one UsItemState for each device not marked
 * deleted. It sends each read result to the row whose device number matches the address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Sytatia.MyControls.State
{
    public partial class UsListState : UserControl
    {
        public delegate void AutoCheckClickD(bool check);
        public event AutoCheckClickD AutoCheckClick;

        public UsListState()
        {
            InitializeComponent();
        }

        public void DrawForm()
        {
            Controls.Clear();

            var devices = StaticData.Pribor.GetDeviceNoDelete();

            // The last Top-docked control added sits highest. Adding the devices in reverse and
            // the caption last therefore shows the caption first, then the devices in list order.
            for (int i = devices.Count - 1; i >= 0; i--)
            {
                UsItemState item = new UsItemState(devices[i]);
                item.Dock = DockStyle.Top;
                Controls.Add(item);
            }

            UsCaptionListState item2 = new UsCaptionListState();
            item2.Dock = DockStyle.Top;
            Controls.Add(item2);
        }

        public void UpdateItemReadB(int address, int numberParamm, int valueParamm, byte[] lastData, bool error)
        {
            // If device numbers repeat, the first match in Controls is the device later in the
            // list. When nothing matches, the result is dropped.
            var item = Controls.OfType<UsItemState>()
                               .ToList()
                               .FirstOrDefault(x => x.CurrentDevice.NumberDevice == address);

            if (item != null)
                item.UpdateItem(numberParamm, valueParamm, error);
        }

        public List<UsItemState> GetListReadDevice()
        {
            var list = Controls.OfType<UsItemState>().ToList();
            // Controls holds the rows in reverse device order, so reversing restores list order.
            // OfType leaves out the caption.
            list.Reverse();

            return list;
        }

        public void IsReadFalseAll()
        {
            foreach (UsItemState item in this.Controls.OfType<UsItemState>())
                item.IsRead = false;
        }
    }
}
