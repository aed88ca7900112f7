/*
 * Title of a page of a dialog.
 */
using System.Windows.Forms;

namespace PelreNor.UserControls
{
    public partial class namePage : UserControl
    {
        public namePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Заголовок страницы
        /// </summary>
        public string _name
        {
            get { return labName.Text; }
            set { labName.Text = value; }
        }
    }
}
