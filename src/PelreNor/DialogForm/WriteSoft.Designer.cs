namespace PelreNor.DialogForm
{
    partial class WriteSoft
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbFile = new System.Windows.Forms.TextBox();
            this.btOpenFile = new System.Windows.Forms.Button();
            this.btWrite = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(12, 14);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(320, 20);
            this.tbFile.TabIndex = 0;
            // 
            // btOpenFile
            // 
            this.btOpenFile.Location = new System.Drawing.Point(338, 12);
            this.btOpenFile.Name = "btOpenFile";
            this.btOpenFile.Size = new System.Drawing.Size(30, 23);
            this.btOpenFile.TabIndex = 1;
            this.btOpenFile.Text = "...";
            this.btOpenFile.Click += new System.EventHandler(this.btOpenFile_Click);
            // 
            // btWrite
            // 
            this.btWrite.Location = new System.Drawing.Point(374, 12);
            this.btWrite.Name = "btWrite";
            this.btWrite.Size = new System.Drawing.Size(80, 23);
            this.btWrite.TabIndex = 2;
            this.btWrite.Text = "Записать";
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 45);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(442, 20);
            this.progressBar1.TabIndex = 3;
            // 
            // labInfo
            // 
            this.labInfo.Location = new System.Drawing.Point(12, 72);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(442, 20);
            this.labInfo.TabIndex = 4;
            this.labInfo.Text = "Выберите файл прошивки";
            // 
            // WriteSoft
            // 
            this.ClientSize = new System.Drawing.Size(466, 100);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.btOpenFile);
            this.Controls.Add(this.btWrite);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WriteSoft";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbFile;
        private System.Windows.Forms.Button btOpenFile;
        private System.Windows.Forms.Button btWrite;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labInfo;
    }
}
