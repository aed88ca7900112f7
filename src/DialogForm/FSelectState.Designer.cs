namespace Sytatia.DialogForm
{
    partial class FSelectState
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
            this.btStartSistem = new System.Windows.Forms.Button();
            this.btFindFault = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btStartSistem
            // 
            this.btStartSistem.Location = new System.Drawing.Point(12, 12);
            this.btStartSistem.Name = "btStartSistem";
            this.btStartSistem.Size = new System.Drawing.Size(260, 40);
            this.btStartSistem.TabIndex = 0;
            this.btStartSistem.Text = "Измерение адресных линий";
            this.btStartSistem.Click += new System.EventHandler(this.btStartSistem_Click);
            // 
            // btFindFault
            // 
            this.btFindFault.Location = new System.Drawing.Point(12, 60);
            this.btFindFault.Name = "btFindFault";
            this.btFindFault.Size = new System.Drawing.Size(260, 40);
            this.btFindFault.TabIndex = 1;
            this.btFindFault.Text = "Поиск неисправностей";
            this.btFindFault.Click += new System.EventHandler(this.btFindFault_Click);
            // 
            // FSelectState
            // 
            this.ClientSize = new System.Drawing.Size(284, 112);
            this.Controls.Add(this.btStartSistem);
            this.Controls.Add(this.btFindFault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FSelectState";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btStartSistem;
        private System.Windows.Forms.Button btFindFault;
    }
}
