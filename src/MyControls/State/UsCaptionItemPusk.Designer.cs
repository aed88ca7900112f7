namespace Sytatia.MyControls.State
{
    partial class UsCaptionItemPusk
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
            this.labName = new System.Windows.Forms.Label();
            this.chbLine1 = new System.Windows.Forms.CheckBox();
            this.chbLine2 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(14, 8);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(160, 20);
            this.labName.TabIndex = 0;
            this.labName.Text = "Наименование";
            // 
            // chbLine1
            // 
            this.chbLine1.Location = new System.Drawing.Point(177, 6);
            this.chbLine1.Name = "chbLine1";
            this.chbLine1.Size = new System.Drawing.Size(120, 20);
            this.chbLine1.TabIndex = 1;
            this.chbLine1.Text = "Линия №1";
            this.chbLine1.CheckedChanged += new System.EventHandler(this.chbLine1_CheckedChanged);
            // 
            // chbLine2
            // 
            this.chbLine2.Location = new System.Drawing.Point(315, 6);
            this.chbLine2.Name = "chbLine2";
            this.chbLine2.Size = new System.Drawing.Size(120, 20);
            this.chbLine2.TabIndex = 2;
            this.chbLine2.Text = "Линия №2";
            this.chbLine2.CheckedChanged += new System.EventHandler(this.chbLine2_CheckedChanged);
            // 
            // UsCaptionItemPusk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labName);
            this.Controls.Add(this.chbLine1);
            this.Controls.Add(this.chbLine2);
            this.Name = "UsCaptionItemPusk";
            this.Size = new System.Drawing.Size(573, 32);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.CheckBox chbLine1;
        private System.Windows.Forms.CheckBox chbLine2;
    }
}
