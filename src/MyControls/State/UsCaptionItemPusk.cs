/*
 * Header row of the line measurement list, with the check boxes that choose the lines measured.
 */
using System;
using System.Windows.Forms;

namespace Sytatia.MyControls.State
{
    public partial class UsCaptionItemPusk : UserControl
    {
        /// <summary>
        /// Passes each line check box's new state to its own event, ChangeLine1 or ChangeLine2,
        /// carrying only the checked flag.
        /// </summary>
        public delegate void ChangeLineD(bool check);
        public event ChangeLineD ChangeLine1;
        public event ChangeLineD ChangeLine2;

        public UsCaptionItemPusk()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value differs, so this also fires
        /// the matching event for each box it changes.
        /// </summary>
        public void SetCheckedLine(bool line1, bool line2)
        {
            chbLine1.Checked = line1;
            chbLine2.Checked = line2;
        }

        private void chbLine1_CheckedChanged(object sender, EventArgs e)
        {
            ChangeLine1?.Invoke(chbLine1.Checked);
        }

        private void chbLine2_CheckedChanged(object sender, EventArgs e)
        {
            ChangeLine2?.Invoke(chbLine2.Checked);
        }
    }
}
