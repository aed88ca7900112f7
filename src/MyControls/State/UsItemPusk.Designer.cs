namespace Sytatia.MyControls.State
{
    partial class UsItemPusk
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

        private void InitializeComponent()
        {
            this.labOm2 = new System.Windows.Forms.Label();
            this.labOm = new System.Windows.Forms.Label();
            this.labNumber = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labOm2
            // 
            this.labOm2.AutoSize = true;
            this.labOm2.Location = new System.Drawing.Point(315, 8);
            this.labOm2.Name = "labOm2";
            this.labOm2.Size = new System.Drawing.Size(29, 13);
            this.labOm2.TabIndex = 2;
            this.labOm2.Text = "Н/Д";
            // 
            // labOm
            // 
            this.labOm.AutoSize = true;
            this.labOm.Location = new System.Drawing.Point(177, 8);
            this.labOm.Name = "labOm";
            this.labOm.Size = new System.Drawing.Size(29, 13);
            this.labOm.TabIndex = 1;
            this.labOm.Text = "Н/Д";
            // 
            // labNumber
            // 
            this.labNumber.AutoSize = true;
            this.labNumber.Location = new System.Drawing.Point(14, 8);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(35, 13);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "label1";
            // 
            // UsItemPusk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labOm2);
            this.Controls.Add(this.labOm);
            this.Controls.Add(this.labNumber);
            this.Name = "UsItemPusk";
            this.Size = new System.Drawing.Size(449, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labOm2;
        private System.Windows.Forms.Label labOm;
        private System.Windows.Forms.Label labNumber;
    }
}
