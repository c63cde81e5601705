using System;
using System.Windows.Forms;

namespace AlteLio
{
    static class Program
    {
        /// <summary>
        /// Shows the connection splash; once it has connected, runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainApp mainApp = new MainApp();
            SplashScreenConnection splash = new SplashScreenConnection(mainApp);
            Application.Run(splash);

            if (!splash.DidUserCloseApplication())
                Application.Run(mainApp);
        }
    }
}
