/*
 * Asks where and in which format (CSV or TXT) to save a list: the folder, the file name without
 * extension and the format.
 */
using System;
using System.Windows.Forms;

namespace PelreNor.DialogForm
{
    public enum EnTypeFile
    {
        None,
        CSV,
        TXT
    }

    public partial class SelectTypeFile : Form
    {
        public EnTypeFile TypeFile { get; set; }

        /// <summary>
        /// Папка файла
        /// </summary>
        public string Path
        {
            get { return tbPath.Text; }
            set { tbPath.Text = value; }
        }

        /// <summary>
        /// Имя файла без расширения
        /// </summary>
        public string NameFile
        {
            get { return tbName.Text; }
            set { tbName.Text = value; }
        }

        public SelectTypeFile()
        {
            InitializeComponent();
            Text = LibraryVMV.Classes.StaticData.NameProgramm;
            Path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            NameFile = "Журнал_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm");
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = Path })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Path = dialog.SelectedPath;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            TypeFile = rbCSV.Checked ? EnTypeFile.CSV : rbTXT.Checked ? EnTypeFile.TXT : EnTypeFile.None;
            DialogResult = DialogResult.OK;
        }
    }
}
