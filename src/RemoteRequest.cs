/*
 * Gives the admin client one shared object for reaching a remote facade over .NET Remoting and for
 * turning failures into message boxes. Facade proxies come from Activator.GetObject with a URL
 * built by Remote.Url. Asynchronous delegate calls finish in the callbacks here, which store their
 * result in sortedList or idata and then signal e so a waiting thread can go on. ProcessError and
 * the callbacks map SQL, OLE DB, validation and application exceptions to specific messages, and
 * fall back to a dialog that lets the user exit the application.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Util;
using Telerik.WinControls;

namespace AlneNo.SmartBatch.SbAdmin
{

    public class RemoteRequest
    {
        /// <summary>
        /// Created lazily by Instance; every caller shares this object and its fields.
        /// </summary>
        static RemoteRequest remoteRequest; 
        /// <summary>
        /// Written by GetListCallBack before e is signalled.
        /// </summary>
        internal SortedList sortedList;
        /// <summary>
        /// Written by GetDataCallBack before e is signalled.
        /// </summary>
        internal IData idata;
        /// <summary>
        /// Must be assigned before an asynchronous call starts, because the callbacks signal it;
        /// ActionCallBack clears it when it finishes.
        /// </summary>
        internal ManualResetEvent e;
        /// <summary>
        /// Inserted into the duplicate-key message shown by ActionCallBack.
        /// </summary>
        private string name;
        /// <summary>
        /// Aborted by ActionCallBack when an action fails with anything but a duplicate key.
        /// </summary>
        private Thread requestThread;
        private int timeout;

        /// <summary>
        /// Private, so Instance is the only way to get an object; RemoteTimeout is scaled by ten,
        /// so the fallback of 60 gives 600.
        /// </summary>
        private RemoteRequest()
        {
            // value is in tenths of seconds to coincide with vs debugging
            this.timeout = Configuration.GetIntAppSetting("RemoteTimeout", 60)*10;
        }

        public static RemoteRequest Instance()
        {
            // Later calls return the object made on the first call.
            if (remoteRequest == null)
            {
                remoteRequest = new RemoteRequest();
            }
            return remoteRequest;
        }

        public IFacade GetFacadeObject(string url)
        {
            // GetObject only builds a proxy; nothing is sent to the server until a facade member
            // is invoked.
            return (IFacade)Activator.GetObject(typeof(IFacade), Remote.Url(url));
        }

        public IFacade GetFacadeObject(string url, string computer, string port)
        {
            // Same as above, but the URL is built from the given computer and port.
            return (IFacade)Activator.GetObject(typeof(IFacade), Remote.Url(url, computer, port));
        }

        //----------------------------------------------------------
        private void GetListCallBack(IAsyncResult ar)
        {
            try
            {
                // The AsyncResult cast recovers the delegate that started the call; EndInvoke
                // rethrows any exception from the remote call into the catch below.
                GetList del = (GetList)((AsyncResult)ar).AsyncDelegate;
                sortedList = del.EndInvoke(ar);
                // Set only after sortedList is written, so the released thread reads the new list.
                e.Set();
            }
            catch (Exception ex)
            {
                // Any failure, including a null e, goes to the exit/retry/ignore dialog and leaves
                // e unsignalled.
                RemotingException(ex);
            }
        }

        //----------------------------------------------------------
        private void GetDataCallBack(IAsyncResult ar)
        {
            try
            {
                GetItem del = (GetItem)((AsyncResult)ar).AsyncDelegate;
                idata = del.EndInvoke(ar);
                // Set only after idata is written.
                e.Set();
            }
            catch (Exception ex)
            {
                RemotingException(ex);
            }
        }

        //----------------------------------------------------------
        public static void ProcessError(string name, Exception ex)
        {
            // Static, so it can be used without the shared instance; name is only put into the
            // duplicate-key message.
            if (ex is SqlException)
            {
                SqlException sex = (SqlException)ex;
                if (sex.Number == 2627)
                {
                    // cannot insert duplicate key in object
                    RadMessageBox.Show(
                        Msg.GetMsg(21, name),
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.ExclamationTriangle);
                }
                // Number 170 shows message 165, a blank line, and then the server's own error
                // text.
                if (sex.Number == 170)
                {
                    RadMessageBox.Show(
                        Msg.GetMsg(165) + Environment.NewLine + Environment.NewLine + sex.Message,
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.ExclamationTriangle);
                }
                else
                {
                    RadMessageBox.Show(
                        Msg.GetMsg(166) + Environment.NewLine + Environment.NewLine + sex.Message,
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.ExclamationTriangle);
                }
                // SQL errors stop here and never reach the generic remoting dialog.
                return;
            }
            if (ex is OleDbException)
            {
                OleDbException oledbex = (OleDbException)ex;
                // This code gets the same duplicate-key message as SQL number 2627; any other OLE
                // DB error falls through to the generic dialog.
                if (oledbex.ErrorCode == unchecked((int)0x80040E37))
                {
                    RadMessageBox.Show(
                        Msg.GetMsg(21, name),
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.ExclamationTriangle);
                    return;
                }
                RemotingException(ex);
            }
            else if (ex is Validate)
            {
                // validation errors
                Msg.ShowErrors(((Validate)ex).Errors);
            }
            else if (ex is ApplicationException)
            {
                // pass it through
                RadMessageBox.Show(ex.Message, Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, RadMessageIcon.ExclamationTriangle);
                return;
            }
            else
            {
                // Any other exception type goes to the generic dialog.
                RemotingException(ex);
            }
        }

        /// <summary>
        /// Signatures of the asynchronous calls whose completions are handled by the callbacks in
        /// this class.
        /// </summary>
        internal delegate IData GetItem(string appName, string name);

        internal delegate SortedList GetList(string appName);

        /// <summary>
        /// Inside this class, an unqualified Action means this delegate and not System.Action.
        /// </summary>
        internal delegate void Action(IData data);

        //----------------------------------------------------------
        private void ActionCallBack(IAsyncResult ar)
        {
            try
            {
                // The call is completed and signalled only when an event exists.
                if (e != null)
                {
                    Action del = (Action)((AsyncResult)ar).AsyncDelegate;
                    del.EndInvoke(ar);
                    e.Set();
                }
            }
            catch (SqlException ex)
            {
                // A duplicate key only shows a message; the thread is not aborted and e is not
                // set.
                if (ex.Number == 2627)
                {
                    // cannot insert duplicate key in object
                    RadMessageBox.Show(
                        Msg.GetMsg(21, name),
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.ExclamationTriangle);
                }
                else
                {
                    // The abort comes before the dialog opens, so the requesting thread is not
                    // held while the user reads it.
                    requestThread.Abort();
                    RemotingException(ex);
                }
            }
            catch (OleDbException ex)
            {
                // use for access
                if (ex.ErrorCode == unchecked((int)0x80040E37))
                {
                    RadMessageBox.Show(
                        Msg.GetMsg(21, name),
                        Application.ProductName,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        RadMessageIcon.ExclamationTriangle);
                }
                else
                {
                    requestThread.Abort();
                    RemotingException(ex);
                }
            }
            catch (Validate ex)
            {
                // Abort signals the main thread that an error has been detected.
                // If IO thread attempted a user feedback (showdialog) the main thread
                // would appear to freeze (hang) until user responded.  Using abort, 
                // the main thread is released so that errors can be presented.
                requestThread.Abort();
                // Runs after the abort, so the list of errors is shown on a released main thread.
                Msg.ShowErrors(ex.Errors);
            }
            catch (Exception ex)
            {
                requestThread.Abort();
                RemotingException(ex);
            }
            finally
            {
                // Cleared on every path, so the next GetManualResetEvent call builds a new event
                // instead of resetting this one.
                e = null;
            }
        }

        /// <summary>
        /// When e is null, returns a new unsignalled event without storing it in e; otherwise
        /// resets e and returns that same object.
        /// </summary>
        private ManualResetEvent GetManualResetEvent
        {
            get
            {
                if (e == null)
                {
                    return new ManualResetEvent(false);
                }
                e.Reset();
                return e;
            }
        }

        //----------------------------------------------------------
        // Not in use
        public void DeleteUserProfile(IData data)
        {
        }

        //----------------------------------------------------------
        private static void RemotingException(Exception ex)
        {
            // Message 1020 with the exception text, then "Details:", the text again, and message
            // 1021, with blank lines between; the trace gets the same text together with the
            // exception.
            StringBuilder buf = new StringBuilder();
            buf.Append(Msg.GetMsg(1020, ex.Message));
            buf.Append(Environment.NewLine).Append(Environment.NewLine).Append("Details:");
            buf.Append(Environment.NewLine).Append(Environment.NewLine).Append(ex.Message);
            buf.Append(Environment.NewLine).Append(Environment.NewLine).Append(Msg.GetMsg(1021));
            MyTrace.WriteLineErrorEx(buf.ToString(), ex);

            // With AbortRetryIgnore, Button2 is Retry, so pressing Enter retries.
            DialogResult answer = RadMessageBox.Show(
                buf.ToString(),
                Application.ProductName,
                System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore,
                RadMessageIcon.ExclamationTriangle,
                System.Windows.Forms.MessageBoxDefaultButton.Button2);
            // Only Abort has an effect; Retry and Ignore both just return to the caller.
            switch (answer)
            {
                case DialogResult.Abort:
                    Application.Exit();
                    break;
                case DialogResult.Retry:
                    break;
                case DialogResult.Ignore:
                    break;
            }
        }

        //----------------------------------------------------------
        private void UserProfileDelete()
        {
        }
    }
}
