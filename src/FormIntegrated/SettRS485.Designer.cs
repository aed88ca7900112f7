namespace Sytatia.FormIntegrated
{
    partial class SettRS485
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.chbCrypto = new System.Windows.Forms.CheckBox();
            this.labMaxLengthTransaction = new System.Windows.Forms.Label();
            this.nudMaxLengthTransaction = new System.Windows.Forms.NumericUpDown();
            this.labTimeBorderFaultBlock = new System.Windows.Forms.Label();
            this.nudTimeBorderFaultBlock = new System.Windows.Forms.NumericUpDown();
            this.labRepeatSendFaultBlock = new System.Windows.Forms.Label();
            this.nudRepeatSendFaultBlock = new System.Windows.Forms.NumericUpDown();
            this.labAddressLinePult = new System.Windows.Forms.Label();
            this.nudAddressLinePult = new System.Windows.Forms.NumericUpDown();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chbCrypto
            // 
            this.chbCrypto.Location = new System.Drawing.Point(12, 12);
            this.chbCrypto.Name = "chbCrypto";
            this.chbCrypto.Size = new System.Drawing.Size(300, 20);
            this.chbCrypto.TabIndex = 0;
            this.chbCrypto.Text = "Криптографическая подпись";
            // 
            // labMaxLengthTransaction
            // 
            this.labMaxLengthTransaction.Location = new System.Drawing.Point(12, 45);
            this.labMaxLengthTransaction.Name = "labMaxLengthTransaction";
            this.labMaxLengthTransaction.Size = new System.Drawing.Size(240, 20);
            this.labMaxLengthTransaction.TabIndex = 1;
            this.labMaxLengthTransaction.Text = "Длина транзакции";
            // 
            // nudMaxLengthTransaction
            // 
            this.nudMaxLengthTransaction.Location = new System.Drawing.Point(260, 42);
            this.nudMaxLengthTransaction.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudMaxLengthTransaction.Name = "nudMaxLengthTransaction";
            this.nudMaxLengthTransaction.Size = new System.Drawing.Size(60, 20);
            this.nudMaxLengthTransaction.TabIndex = 2;
            // 
            // labTimeBorderFaultBlock
            // 
            this.labTimeBorderFaultBlock.Location = new System.Drawing.Point(12, 75);
            this.labTimeBorderFaultBlock.Name = "labTimeBorderFaultBlock";
            this.labTimeBorderFaultBlock.Size = new System.Drawing.Size(240, 20);
            this.labTimeBorderFaultBlock.TabIndex = 3;
            this.labTimeBorderFaultBlock.Text = "Время до неисправности блока, с";
            // 
            // nudTimeBorderFaultBlock
            // 
            this.nudTimeBorderFaultBlock.Location = new System.Drawing.Point(260, 72);
            this.nudTimeBorderFaultBlock.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudTimeBorderFaultBlock.Name = "nudTimeBorderFaultBlock";
            this.nudTimeBorderFaultBlock.Size = new System.Drawing.Size(60, 20);
            this.nudTimeBorderFaultBlock.TabIndex = 4;
            // 
            // labRepeatSendFaultBlock
            // 
            this.labRepeatSendFaultBlock.Location = new System.Drawing.Point(12, 105);
            this.labRepeatSendFaultBlock.Name = "labRepeatSendFaultBlock";
            this.labRepeatSendFaultBlock.Size = new System.Drawing.Size(240, 20);
            this.labRepeatSendFaultBlock.TabIndex = 5;
            this.labRepeatSendFaultBlock.Text = "Число запросов до неисправности блока";
            // 
            // nudRepeatSendFaultBlock
            // 
            this.nudRepeatSendFaultBlock.Location = new System.Drawing.Point(260, 102);
            this.nudRepeatSendFaultBlock.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudRepeatSendFaultBlock.Name = "nudRepeatSendFaultBlock";
            this.nudRepeatSendFaultBlock.Size = new System.Drawing.Size(60, 20);
            this.nudRepeatSendFaultBlock.TabIndex = 6;
            // 
            // labAddressLinePult
            // 
            this.labAddressLinePult.Location = new System.Drawing.Point(12, 135);
            this.labAddressLinePult.Name = "labAddressLinePult";
            this.labAddressLinePult.Size = new System.Drawing.Size(240, 20);
            this.labAddressLinePult.TabIndex = 7;
            this.labAddressLinePult.Text = "Адрес линии пульта";
            // 
            // nudAddressLinePult
            // 
            this.nudAddressLinePult.Location = new System.Drawing.Point(260, 132);
            this.nudAddressLinePult.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudAddressLinePult.Name = "nudAddressLinePult";
            this.nudAddressLinePult.Size = new System.Drawing.Size(60, 20);
            this.nudAddressLinePult.TabIndex = 8;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(164, 167);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(245, 167);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Отмена";
            // 
            // SettRS485
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(334, 202);
            this.Controls.Add(this.chbCrypto);
            this.Controls.Add(this.labMaxLengthTransaction);
            this.Controls.Add(this.nudMaxLengthTransaction);
            this.Controls.Add(this.labTimeBorderFaultBlock);
            this.Controls.Add(this.nudTimeBorderFaultBlock);
            this.Controls.Add(this.labRepeatSendFaultBlock);
            this.Controls.Add(this.nudRepeatSendFaultBlock);
            this.Controls.Add(this.labAddressLinePult);
            this.Controls.Add(this.nudAddressLinePult);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettRS485";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chbCrypto;
        private System.Windows.Forms.Label labMaxLengthTransaction;
        private System.Windows.Forms.NumericUpDown nudMaxLengthTransaction;
        private System.Windows.Forms.Label labTimeBorderFaultBlock;
        private System.Windows.Forms.NumericUpDown nudTimeBorderFaultBlock;
        private System.Windows.Forms.Label labRepeatSendFaultBlock;
        private System.Windows.Forms.NumericUpDown nudRepeatSendFaultBlock;
        private System.Windows.Forms.Label labAddressLinePult;
        private System.Windows.Forms.NumericUpDown nudAddressLinePult;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
