/*
 * Shows a text (the full state of a device) in a small dialog.
 */
using System.Windows.Forms;

namespace Sytatia.FormIntegrated
{
    public partial class InfoForm : Form
    {
        public InfoForm()
        {
            InitializeComponent();
            Text = StaticData.NameProgramm;
        }

        public void DrawForm(string text)
        {
            tbInfo.Text = text;
        }
    }
}
