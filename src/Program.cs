/*
 * The start of the program: the main window.
 */
using System;
using System.Windows.Forms;

namespace Sytatia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
