using System.Windows.Forms;
using System.Threading;

namespace AlneNo.SmartBatch.SbAdmin
{
   public class SplashScreen
   {
      private System.Threading.Thread workerThread;
      private FrmSplash frmSplash;
      private readonly ManualResetEvent formCreated = new ManualResetEvent(false);

      public SplashScreen()
      {
         // The splash form runs its own dialog loop on a separate thread, so it stays responsive
         // while the main thread starts up.
         System.Threading.ThreadStart threadDelegate = new System.Threading.ThreadStart(this.Show);
         workerThread = new System.Threading.Thread(threadDelegate);
         workerThread.Start();
      }

      // Show the Splash screen (this executes on the new worker thread)
      private void Show()
      {
         frmSplash = new FrmSplash();
         formCreated.Set();
         frmSplash.ShowDialog();
      }

      // Close the Splash Screen (called on the main thread)
      public void Close()
      {
         // The flag asks the form to hide itself. Join then blocks until the dialog thread ends,
         // so the splash is gone once Close returns.
         formCreated.WaitOne();
         frmSplash.HideSplash = true;
         workerThread.Join();
      }
   }

}
