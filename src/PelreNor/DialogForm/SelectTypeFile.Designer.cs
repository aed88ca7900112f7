namespace PelreNor.DialogForm
{
    partial class SelectTypeFile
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
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.rbTXT = new System.Windows.Forms.RadioButton();
            this.labPath = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.btBrowse = new System.Windows.Forms.Button();
            this.labName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbCSV
            // 
            this.rbCSV.Checked = true;
            this.rbCSV.Location = new System.Drawing.Point(12, 12);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(160, 20);
            this.rbCSV.TabIndex = 0;
            this.rbCSV.Text = "Таблица CSV";
            // 
            // rbTXT
            // 
            this.rbTXT.Location = new System.Drawing.Point(180, 12);
            this.rbTXT.Name = "rbTXT";
            this.rbTXT.Size = new System.Drawing.Size(160, 20);
            this.rbTXT.TabIndex = 1;
            this.rbTXT.Text = "Текстовый файл TXT";
            // 
            // labPath
            // 
            this.labPath.Location = new System.Drawing.Point(12, 45);
            this.labPath.Name = "labPath";
            this.labPath.Size = new System.Drawing.Size(60, 20);
            this.labPath.TabIndex = 2;
            this.labPath.Text = "Папка:";
            // 
            // tbPath
            // 
            this.tbPath.Location = new System.Drawing.Point(75, 42);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(265, 20);
            this.tbPath.TabIndex = 3;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new System.Drawing.Point(345, 40);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(30, 23);
            this.btBrowse.TabIndex = 4;
            this.btBrowse.Text = "...";
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(12, 75);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(60, 20);
            this.labName.TabIndex = 5;
            this.labName.Text = "Имя:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(75, 72);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 20);
            this.tbName.TabIndex = 6;
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(219, 105);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 7;
            this.btOk.Text = "OK";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(300, 105);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "Отмена";
            // 
            // SelectTypeFile
            // 
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(390, 140);
            this.Controls.Add(this.rbCSV);
            this.Controls.Add(this.rbTXT);
            this.Controls.Add(this.labPath);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTypeFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton rbCSV;
        private System.Windows.Forms.RadioButton rbTXT;
        private System.Windows.Forms.Label labPath;
        private System.Windows.Forms.TextBox tbPath;
        private System.Windows.Forms.Button btBrowse;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
