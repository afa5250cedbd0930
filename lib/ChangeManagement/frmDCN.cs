namespace ChangeManagement
{
    using System;
    using System.Windows.Forms;
    using Shared;

    /// <summary>Shows one change note (DCN_MST) with the parts it names.</summary>
    public class frmDCN : Form
    {
        Tools oTools;
        int iDCNId;
        public frmDCN(ref Tools roTools, int iDCN_ID) { oTools = roTools; iDCNId = iDCN_ID; }
    }
}
