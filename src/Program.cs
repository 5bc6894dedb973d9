namespace AlneNo.SmartBatch.SbAdmin
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The splash shows while the main window is built; FrmMain's Load then opens the logon.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SplashScreen splash = new SplashScreen();
            FrmMain frmMain = new FrmMain();
            splash.Close();

            Application.Run(frmMain);
        }
    }
}
