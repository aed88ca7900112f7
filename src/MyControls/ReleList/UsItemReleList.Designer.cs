namespace Sytatia.MyControls.ReleList
{
    partial class UsItemReleList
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
            this.labNumber = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.labDelay = new System.Windows.Forms.Label();
            this.nudDelay = new System.Windows.Forms.NumericUpDown();
            this.labTimeWork = new System.Windows.Forms.Label();
            this.nudTimeWork = new System.Windows.Forms.NumericUpDown();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.labNumber);
            this.panelEdit.Controls.Add(this.cbType);
            this.panelEdit.Controls.Add(this.labDelay);
            this.panelEdit.Controls.Add(this.nudDelay);
            this.panelEdit.Controls.Add(this.labTimeWork);
            this.panelEdit.Controls.Add(this.nudTimeWork);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.TabIndex = 0;
            this.panelEdit.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // labNumber
            // 
            this.labNumber.Location = new System.Drawing.Point(5, 8);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(50, 15);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "Функция";
            this.labNumber.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(58, 4);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(260, 21);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // labDelay
            // 
            this.labDelay.Location = new System.Drawing.Point(325, 8);
            this.labDelay.Name = "labDelay";
            this.labDelay.Size = new System.Drawing.Size(60, 15);
            this.labDelay.TabIndex = 2;
            this.labDelay.Text = "Задержка";
            // 
            // nudDelay
            // 
            this.nudDelay.Location = new System.Drawing.Point(385, 4);
            this.nudDelay.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudDelay.Name = "nudDelay";
            this.nudDelay.Size = new System.Drawing.Size(55, 20);
            this.nudDelay.TabIndex = 3;
            // 
            // labTimeWork
            // 
            this.labTimeWork.Location = new System.Drawing.Point(445, 8);
            this.labTimeWork.Name = "labTimeWork";
            this.labTimeWork.Size = new System.Drawing.Size(50, 15);
            this.labTimeWork.TabIndex = 4;
            this.labTimeWork.Text = "Работа";
            // 
            // nudTimeWork
            // 
            this.nudTimeWork.Location = new System.Drawing.Point(495, 4);
            this.nudTimeWork.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudTimeWork.Name = "nudTimeWork";
            this.nudTimeWork.Size = new System.Drawing.Size(55, 20);
            this.nudTimeWork.TabIndex = 5;
            // 
            // UsItemReleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEdit);
            this.Name = "UsItemReleList";
            this.Size = new System.Drawing.Size(560, 30);
            this.Click += new System.EventHandler(this.UsItemReleList_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UsItemReleList_Paint);
            this.Resize += new System.EventHandler(this.UsItemReleList_Resize);
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label labDelay;
        private System.Windows.Forms.NumericUpDown nudDelay;
        private System.Windows.Forms.Label labTimeWork;
        private System.Windows.Forms.NumericUpDown nudTimeWork;
    }
}
