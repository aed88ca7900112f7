namespace Sytatia.MyControls.PanelZone
{
    partial class UsPanelZoneItem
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
            // PanelZoneItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelZoneItem";
            this.Size = new System.Drawing.Size(50, 50);
            this.Click += new System.EventHandler(this.PanelZoneItem_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelZoneItem_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
