/*
 * Edits the RS485 settings of the configuration (StaticData.Pribor.RS485Paramm): OK stores the
 * values, Cancel leaves them as they were. They reach the panel with the next configuration write.
 */
using System;
using System.Windows.Forms;

namespace Sytatia.FormIntegrated
{
    public partial class SettRS485 : Form
    {
        public SettRS485()
        {
            InitializeComponent();
            Text = StaticData.NameProgramm;
            RS485 rs485 = StaticData.Pribor.RS485Paramm;
            chbCrypto.Checked = rs485.Crypto;
            nudMaxLengthTransaction.Value = rs485.MaxLengthTransaction;
            nudTimeBorderFaultBlock.Value = rs485.TimeBorderFaultBlock;
            nudRepeatSendFaultBlock.Value = rs485.RepeatSendFaultBlock;
            nudAddressLinePult.Value = rs485.AddressLinePult;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            RS485 rs485 = StaticData.Pribor.RS485Paramm;
            rs485.Crypto = chbCrypto.Checked;
            rs485.MaxLengthTransaction = (int)nudMaxLengthTransaction.Value;
            rs485.TimeBorderFaultBlock = (int)nudTimeBorderFaultBlock.Value;
            rs485.RepeatSendFaultBlock = (int)nudRepeatSendFaultBlock.Value;
            rs485.AddressLinePult = (int)nudAddressLinePult.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
