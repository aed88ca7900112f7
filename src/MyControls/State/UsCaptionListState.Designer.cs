namespace Sytatia.MyControls.State
{
    partial class UsCaptionListState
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
            this.labState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(3, 8);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(200, 20);
            this.labName.TabIndex = 0;
            this.labName.Text = "Наименование";
            // 
            // labState
            // 
            this.labState.Location = new System.Drawing.Point(250, 8);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(200, 20);
            this.labState.TabIndex = 1;
            this.labState.Text = "Состояние";
            // 
            // UsCaptionListState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labName);
            this.Controls.Add(this.labState);
            this.Name = "UsCaptionListState";
            this.Size = new System.Drawing.Size(573, 32);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labState;
    }
}
