using System;
using System.Windows.Forms;

namespace iDemocracy_Update__v2._0._3_
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmiDUpdate());
        }
    }
}
