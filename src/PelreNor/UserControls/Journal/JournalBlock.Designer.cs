namespace PelreNor.UserControls.Journal
{
    partial class JournalBlock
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
            this.lvJournal = new System.Windows.Forms.ListView();
            this.chNumber = new System.Windows.Forms.ColumnHeader();
            this.chTime = new System.Windows.Forms.ColumnHeader();
            this.chEvent = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvJournal
            // 
            this.lvJournal.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chNumber, this.chTime, this.chEvent });
            this.lvJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvJournal.FullRowSelect = true;
            this.lvJournal.Name = "lvJournal";
            this.lvJournal.TabIndex = 0;
            this.lvJournal.View = System.Windows.Forms.View.Details;
            this.chNumber.Text = "№";
            this.chNumber.Width = 60;
            this.chTime.Text = "Время";
            this.chTime.Width = 140;
            this.chEvent.Text = "Событие";
            this.chEvent.Width = 700;
            // 
            // JournalBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvJournal);
            this.Name = "JournalBlock";
            this.Size = new System.Drawing.Size(900, 500);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvJournal;
        private System.Windows.Forms.ColumnHeader chNumber;
        private System.Windows.Forms.ColumnHeader chTime;
        private System.Windows.Forms.ColumnHeader chEvent;
    }
}
