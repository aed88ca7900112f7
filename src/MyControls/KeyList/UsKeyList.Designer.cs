namespace Sytatia.MyControls.KeyList
{
    partial class UsKeyList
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
            // UsKeyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "UsKeyList";
            this.Size = new System.Drawing.Size(378, 600);
            this.Click += new System.EventHandler(this.UsKeyList_Click);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
