namespace Workflow
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;

    /// <summary>Picks a notification template and the users to notify.</summary>
    public class FrmNotifications : Form
    {
        Tools oTools;
        int iObjectType;
        public DataSet oDsResourcePoolNotifiy = new DataSet();

        public FrmNotifications(ref Tools roTools, int iObjType) { oTools = roTools; iObjectType = iObjType; }
    }
}
