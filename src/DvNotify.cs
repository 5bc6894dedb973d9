/*
 * Empty class with only a parameterless constructor; it carries no data and, unlike the other Dv
 * classes, does not derive from SbIconicNode.
 */
#region " Using "
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;

using AlneNo.SmartBatch.Data;
using AlneNo.SmartBatch.Facade;
using AlneNo.SmartBatch.Reports;
using AlneNo.SmartBatch.Security;
using AlneNo.SmartBatch.Util;

using Northwoods.Go;

using HTMLEditorControl;

#endregion " Using "
namespace AlneNo.SmartBatch.SbAdmin {
    public class DvNotify {
        #region " Constructors"
        public DvNotify() : base() { }
        #endregion " Constructors"	
    }
}
