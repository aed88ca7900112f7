namespace Sytatia.MyControls.TakticaPanel
{
    partial class UsTakticaPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelEdit = new System.Windows.Forms.Panel();
            this.labZone = new System.Windows.Forms.Label();
            this.labDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.chbAlarmButton = new System.Windows.Forms.CheckBox();
            this.chbAutoTake = new System.Windows.Forms.CheckBox();
            this.chbLedDisconnect = new System.Windows.Forms.CheckBox();
            this.chbTihAlarm = new System.Windows.Forms.CheckBox();
            this.labDelayOut = new System.Windows.Forms.Label();
            this.labDelayFaultZone = new System.Windows.Forms.Label();
            this.nudDelayOut = new System.Windows.Forms.NumericUpDown();
            this.nudDelayFaultZone = new System.Windows.Forms.NumericUpDown();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // labZone
            // 
            this.labZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.labZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labZone.Name = "labZone";
            this.labZone.Size = new System.Drawing.Size(570, 20);
            this.labZone.Click += new System.EventHandler(this.UsTakticaPanel_Click);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.labDescription);
            this.panelEdit.Controls.Add(this.tbDescription);
            this.panelEdit.Controls.Add(this.chbAlarmButton);
            this.panelEdit.Controls.Add(this.chbAutoTake);
            this.panelEdit.Controls.Add(this.chbLedDisconnect);
            this.panelEdit.Controls.Add(this.chbTihAlarm);
            this.panelEdit.Controls.Add(this.labDelayOut);
            this.panelEdit.Controls.Add(this.labDelayFaultZone);
            this.panelEdit.Controls.Add(this.nudDelayOut);
            this.panelEdit.Controls.Add(this.nudDelayFaultZone);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Name = "panelEdit";
            // 
            // labDescription
            // 
            this.labDescription.Location = new System.Drawing.Point(10, 10);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(70, 20);
            this.labDescription.TabIndex = 0;
            this.labDescription.Text = "Название:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(85, 7);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(200, 20);
            this.tbDescription.TabIndex = 1;
            this.tbDescription.MaxLength = 58;
            // 
            // chbAlarmButton
            // 
            this.chbAlarmButton.Location = new System.Drawing.Point(10, 32);
            this.chbAlarmButton.Name = "chbAlarmButton";
            this.chbAlarmButton.Size = new System.Drawing.Size(175, 20);
            this.chbAlarmButton.TabIndex = 2;
            this.chbAlarmButton.Text = "Тревожная кнопка";
            // 
            // chbAutoTake
            // 
            this.chbAutoTake.Location = new System.Drawing.Point(10, 55);
            this.chbAutoTake.Name = "chbAutoTake";
            this.chbAutoTake.Size = new System.Drawing.Size(175, 20);
            this.chbAutoTake.TabIndex = 3;
            this.chbAutoTake.Text = "Автовзятие";
            // 
            // chbLedDisconnect
            // 
            this.chbLedDisconnect.Location = new System.Drawing.Point(190, 32);
            this.chbLedDisconnect.Name = "chbLedDisconnect";
            this.chbLedDisconnect.Size = new System.Drawing.Size(175, 20);
            this.chbLedDisconnect.TabIndex = 4;
            this.chbLedDisconnect.Text = "Отключить светодиоды";
            // 
            // chbTihAlarm
            // 
            this.chbTihAlarm.Location = new System.Drawing.Point(190, 55);
            this.chbTihAlarm.Name = "chbTihAlarm";
            this.chbTihAlarm.Size = new System.Drawing.Size(175, 20);
            this.chbTihAlarm.TabIndex = 5;
            this.chbTihAlarm.Text = "Тихая тревога";
            // 
            // labDelayOut
            // 
            this.labDelayOut.Location = new System.Drawing.Point(380, 34);
            this.labDelayOut.Name = "labDelayOut";
            this.labDelayOut.Size = new System.Drawing.Size(160, 20);
            this.labDelayOut.TabIndex = 6;
            this.labDelayOut.Text = "Задержка выхода, с";
            // 
            // nudDelayOut
            // 
            this.nudDelayOut.Location = new System.Drawing.Point(545, 32);
            this.nudDelayOut.Name = "nudDelayOut";
            this.nudDelayOut.Size = new System.Drawing.Size(60, 20);
            this.nudDelayOut.TabIndex = 7;
            this.nudDelayOut.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // labDelayFaultZone
            // 
            this.labDelayFaultZone.Location = new System.Drawing.Point(380, 57);
            this.labDelayFaultZone.Name = "labDelayFaultZone";
            this.labDelayFaultZone.Size = new System.Drawing.Size(160, 20);
            this.labDelayFaultZone.TabIndex = 8;
            this.labDelayFaultZone.Text = "Задержка неисправности, с";
            // 
            // nudDelayFaultZone
            // 
            this.nudDelayFaultZone.Location = new System.Drawing.Point(545, 55);
            this.nudDelayFaultZone.Name = "nudDelayFaultZone";
            this.nudDelayFaultZone.Size = new System.Drawing.Size(60, 20);
            this.nudDelayFaultZone.TabIndex = 9;
            this.nudDelayFaultZone.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // UsTakticaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.labZone);
            this.Name = "UsTakticaPanel";
            this.Size = new System.Drawing.Size(570, 134);
            this.Click += new System.EventHandler(this.UsTakticaPanel_Click);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label labZone;
        private System.Windows.Forms.Label labDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.CheckBox chbAlarmButton;
        private System.Windows.Forms.CheckBox chbAutoTake;
        private System.Windows.Forms.CheckBox chbLedDisconnect;
        private System.Windows.Forms.CheckBox chbTihAlarm;
        private System.Windows.Forms.Label labDelayOut;
        private System.Windows.Forms.Label labDelayFaultZone;
        private System.Windows.Forms.NumericUpDown nudDelayOut;
        private System.Windows.Forms.NumericUpDown nudDelayFaultZone;
    }
}
