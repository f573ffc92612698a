using System;
using System.Windows.Forms;

namespace CaldaRa
{
    static class Program
    {
        /// <summary>
        /// The main window, owner of every dialog.
        /// </summary>
        public static MainForm MainForm;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm = new MainForm();
            Application.Run(MainForm);
        }
    }
}
