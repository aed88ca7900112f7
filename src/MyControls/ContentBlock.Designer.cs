namespace Sytatia.MyControls
{
    partial class ContentBlock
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
            this.panelCaption = new System.Windows.Forms.Panel();
            this.labCaption = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.FlowLayoutPanel();
            this.btAdd = new System.Windows.Forms.Button();
            this.btMove = new System.Windows.Forms.Button();
            this.btDel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btFilter = new System.Windows.Forms.Button();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.labInfo = new System.Windows.Forms.Label();
            this.panelSetZone = new System.Windows.Forms.Panel();
            this.labNumberDevice = new System.Windows.Forms.Label();
            this.nudNumberDevice = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberDevice)).BeginInit();
            this.panelCaption.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelInfo.SuspendLayout();
            this.panelSetZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCaption
            // 
            this.panelCaption.Controls.Add(this.labCaption);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(424, 32);
            this.panelCaption.TabIndex = 0;
            // 
            // labCaption
            // 
            this.labCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labCaption.Name = "labCaption";
            this.labCaption.TabIndex = 0;
            this.labCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelButton
            // 
            this.panelButton.AutoSize = true;
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelButton.WrapContents = false;
            this.panelButton.Name = "panelButton";
            this.panelButton.TabIndex = 1;
            this.panelButton.Controls.Add(this.btAdd);
            this.panelButton.Controls.Add(this.btMove);
            this.panelButton.Controls.Add(this.btDel);
            this.panelButton.Controls.Add(this.btOk);
            this.panelButton.Controls.Add(this.btCancel);
            this.panelButton.Controls.Add(this.btFilter);
            // 
            // btAdd
            // 
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(75, 26);
            this.btAdd.TabIndex = 0;
            this.btAdd.Text = "Добавить";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btMove
            // 
            this.btMove.Name = "btMove";
            this.btMove.Size = new System.Drawing.Size(75, 26);
            this.btMove.TabIndex = 1;
            this.btMove.Text = "Изменить";
            this.btMove.UseVisualStyleBackColor = true;
            this.btMove.Click += new System.EventHandler(this.btMove_Click);
            // 
            // btDel
            // 
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(70, 26);
            this.btDel.TabIndex = 2;
            this.btDel.Text = "Удалить";
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // btOk
            // 
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(50, 26);
            this.btOk.TabIndex = 3;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(65, 26);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btFilter
            // 
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(50, 26);
            this.btFilter.TabIndex = 5;
            this.btFilter.Text = "Зона";
            this.btFilter.UseVisualStyleBackColor = true;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.panelSetZone);
            this.panelInfo.Controls.Add(this.panelButton);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(424, 38);
            this.panelInfo.TabIndex = 1;
            // 
            // labInfo (подсказка режима - отдельной строкой под кнопками, с переносом)
            // 
            this.labInfo.AutoEllipsis = true;
            this.labInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labInfo.Name = "labInfo";
            this.labInfo.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labInfo.Size = new System.Drawing.Size(424, 32);
            this.labInfo.TabIndex = 0;
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSetZone
            // 
            this.panelSetZone.Controls.Add(this.nudNumberDevice);
            this.panelSetZone.Controls.Add(this.labNumberDevice);
            this.panelSetZone.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSetZone.Name = "panelSetZone";
            this.panelSetZone.Size = new System.Drawing.Size(170, 36);
            this.panelSetZone.TabIndex = 1;
            // 
            // labNumberDevice
            // 
            this.labNumberDevice.AutoSize = true;
            this.labNumberDevice.Location = new System.Drawing.Point(3, 9);
            this.labNumberDevice.Name = "labNumberDevice";
            this.labNumberDevice.TabIndex = 0;
            this.labNumberDevice.Text = "Адрес (0 - авто):";
            // 
            // nudNumberDevice
            // 
            this.nudNumberDevice.Location = new System.Drawing.Point(105, 6);
            this.nudNumberDevice.Name = "nudNumberDevice";
            this.nudNumberDevice.Size = new System.Drawing.Size(60, 20);
            this.nudNumberDevice.TabIndex = 1;
            // 
            // ContentBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.panelInfo);
            this.Controls.Add(this.panelCaption);
            this.Name = "ContentBlock";
            this.Size = new System.Drawing.Size(424, 70);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberDevice)).EndInit();
            this.panelSetZone.ResumeLayout(false);
            this.panelSetZone.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelCaption.ResumeLayout(false);
            this.panelCaption.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Label labCaption;
        private System.Windows.Forms.FlowLayoutPanel panelButton;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btMove;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btFilter;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.Panel panelSetZone;
        private System.Windows.Forms.Label labNumberDevice;
        private System.Windows.Forms.NumericUpDown nudNumberDevice;
    }
}
