namespace Sytatia.MyControls.PanelZone
{
    partial class UsPanelZone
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
            this.SuspendLayout();
            // 
            // PanelZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "PanelZone";
            this.Size = new System.Drawing.Size(509, 305);
            this.Click += new System.EventHandler(this.PanelZone_Click);
            this.Resize += new System.EventHandler(this.PanelZone_Resize);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
