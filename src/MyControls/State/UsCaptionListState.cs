/*
 * Header row of the fault search list.
 */
using System.Windows.Forms;

namespace Sytatia.MyControls.State
{
    public partial class UsCaptionListState : UserControl
    {
        public UsCaptionListState()
        {
            InitializeComponent();
        }
    }
}
