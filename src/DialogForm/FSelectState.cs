/*
 * Asks which state of the panel to look at: the measurement of the address lines
 * (StateStartSistem) or the fault search of the address devices (StateFindFault).
 */
using System;
using System.Windows.Forms;

namespace Sytatia.DialogForm
{
    public partial class FSelectState : Form
    {
        public delegate void StateD();
        public event StateD StateStartSistem;
        public event StateD StateFindFault;

        public FSelectState()
        {
            InitializeComponent();
            Text = StaticData.NameProgramm;
        }

        /// <summary>
        /// Окно выбора закрывается, и выбранное окно открывается уже после него
        /// </summary>
        private void btStartSistem_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            BeginInvoke(new Action(() => StateStartSistem?.Invoke()));
        }

        private void btFindFault_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            BeginInvoke(new Action(() => StateFindFault?.Invoke()));
        }
    }
}
