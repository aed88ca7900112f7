namespace PelreNor.UserControls
{
    partial class namePage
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
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.labName.Name = "labName";
            this.labName.TabIndex = 0;
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // namePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labName);
            this.Name = "namePage";
            this.Size = new System.Drawing.Size(361, 42);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labName;
    }
}
