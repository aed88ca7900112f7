/*
 * The program's name and the connected panel's software and board versions.
 */
using System.Windows.Forms;

namespace Sytatia.DialogForm
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            Text = "О программе";
            labName.Text = StaticData.NameProgramm;
            labVersion.Text = "Версия прошивки прибора: " + StaticData.Pribor.VersSW + "\r\nВерсия платы прибора: " + StaticData.Pribor.VersFW;
        }
    }
}
