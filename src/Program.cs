using System;
using System.Windows.Forms;

namespace MegamanGB
{
    static class Program
    {
        public static MainForm MF;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Kept in a static field so other code can reach the main form.
            MF = new MainForm();
            Application.Run(MF);
            
        }
    }
}
