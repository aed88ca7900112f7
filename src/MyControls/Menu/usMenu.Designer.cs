namespace Sytatia.MyControls.Menu
{
    partial class usMenu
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
            this.btMenu = new System.Windows.Forms.Button();
            this.panelItems = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btMenu
            // 
            this.btMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.btMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMenu.Name = "btMenu";
            this.btMenu.Size = new System.Drawing.Size(100, 30);
            this.btMenu.TabIndex = 0;
            this.btMenu.Text = "Меню";
            this.btMenu.Click += new System.EventHandler(this.btMenu_Click);
            // 
            // panelItems
            // 
            this.panelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelItems.Name = "panelItems";
            this.panelItems.TabIndex = 1;
            // 
            // usMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelItems);
            this.Controls.Add(this.btMenu);
            this.Name = "usMenu";
            this.Size = new System.Drawing.Size(100, 30);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btMenu;
        private System.Windows.Forms.Panel panelItems;
    }
}
