/*
 * Starts the application by setting up visual styles. On a 32-bit Windows it shows an error and
 * returns before any form is created; otherwise it runs DorneLinConfigForm until that form closes.
 */
using System;
using System.Windows.Forms;

namespace DorneLinConfig
{
    static class Program
    {
        private static readonly string AppName = DorneLinConfigForm.AppName;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]  
        static void Main()
        {      

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Tests the operating system rather than the running process, so the bitness of the OS
            // alone decides whether the app starts.
            if(!Environment.Is64BitOperatingSystem)
            {
                MessageBox.Show("32-bit operating system detected." +
                        "\n\nPlease uninstall the 64-bit (x64) version, then," +
                        "\ninstall 32-bit (x86) version of " + AppName + " application.",
                        AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            Application.Run(new DorneLinConfigForm());

        }

    }
}
