namespace AlneNo.SmartBatch.SbAdmin
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        private const int SplashTime = 1500;

        /// <summary>
        /// The splash shows for a moment, then the main window is built and run; its Load opens
        /// the logon. The window is built only once the splash is closed: the splash draws on its
        /// own thread, and text drawing (libgdiplus) must not run on two threads at once.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SplashScreen splash = new SplashScreen();
            System.Threading.Thread.Sleep(SplashTime);
            splash.Close();

            Application.Run(new FrmMain());
        }
    }
}
