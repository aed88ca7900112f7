namespace Sytatia.MyControls.DeviceList
{
    partial class UsDeviceList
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
            // UsDeviceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "UsDeviceList";
            this.Size = new System.Drawing.Size(424, 600);
            this.Click += new System.EventHandler(this.UsDeviceList_Click);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
