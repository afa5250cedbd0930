/*
 * Shows the rows of the first table of a caller-supplied DataSet in a grid and opens a
 * ChangeManagement.frmDCN dialog for the DCN_ID of the selected row, from either the Show button
 * or a double-click on the grid. On load, the table's DefaultView is bound to the grid and
 * CWEIManager.Initialise is called with this form. Each handler sends exceptions to
 * oTools.ErrorLog and swallows any failure of the logging itself.
 */
using System;
using System.Data;

namespace Factory_Order
{
    public partial class frmShowCN : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared tools object, used for error logging and passed on to CWEIManager and frmDCN.
        /// </summary>
        private Shared.Tools oTools;
        private DataSet oDsCN = new DataSet();
        
        /// <summary>
        /// Only references are stored, so the form reads the caller's DataSet object rather than a
        /// copy of it.
        /// </summary>
        public frmShowCN(ref Shared.Tools roTools, ref DataSet oDsCNDetails)
        {
            InitializeComponent();
            oTools = roTools;
            oDsCN = oDsCNDetails;
        }

        private void frmShowCN_Load(object sender, EventArgs e)
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                // Tables[0] throws if the DataSet has no tables; the catch logs it and the grid
                // stays unbound.
                dtbl = oDsCN.Tables[0];

                // Binding DefaultView makes grdCN.DataSource a DataView, which both open handlers
                // cast back before reading rows.
                grdCN.DataSource = dtbl.DefaultView;
                grdCN.RefreshDataSource();

                Shared.CWEIManager oWEIManager = null;
                System.Object oExternalForm = null;
                string sResult = string.Empty;

                oWEIManager = new Shared.CWEIManager(ref oTools);
                oExternalForm = this;

                // Passes the executing module's file name, the form name and the form itself.
                if (!(oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref oExternalForm, ref sResult) == (int)WBizLogics.CEnum.ErrorReturn.OK))
                {
                }
            }
            catch (Exception ex)
            {
                // The inner try keeps a failing ErrorLog call from escaping the event handler.
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order");
                }
                catch { }
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            System.Data.DataSet dsShown = new DataSet();

            // Stays -1 when no row is selected; int.TryParse sets it to 0 when DCN_ID does not
            // parse.
            int iDCNID = -1;

            try
            {
                // ToTable copies the rows in the DataView's order; GetDataSourceRowIndex maps each
                // selected grid row, however the grid is sorted or filtered, to its row in the copy.
                dtbl = ((System.Data.DataView)grdCN.DataSource).ToTable();
                dsShown.Merge(dtbl);

                int[] iSelectedRows = (grdCN.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                for (int iCnt = 0; iCnt < iSelectedRows.Length; iCnt++)
                {
                    // Each pass overwrites iDCNID, so with selected rows holding DCN_IDs 12 then
                    // 7, only 7 is opened.
                    int.TryParse(dsShown.Tables[0].Rows[gridView1.GetDataSourceRowIndex(iSelectedRows[iCnt])]["DCN_ID"].ToString(), out iDCNID);
                }

                ChangeManagement.frmDCN dcnForm = new ChangeManagement.frmDCN(ref oTools, iDCNID);
                // ShowDialog does not dispose the form when it closes, so it is disposed
                // explicitly.
                dcnForm.ShowDialog();
                dcnForm.Dispose();
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order");
                }
                catch { }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void grdCN_DoubleClick(object sender, EventArgs e)
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            System.Data.DataSet dsShown = new DataSet();

            int iDCNID = -1;

            try
            {
                dtbl = ((System.Data.DataView)grdCN.DataSource).ToTable();
                dsShown.Merge(dtbl);

                int[] iSelectedRows = (grdCN.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();

                for (int iCnt = 0; iCnt < iSelectedRows.Length; iCnt++)
                {
                    // As in btnShow_Click, only the last selected row's DCN_ID reaches frmDCN.
                    int.TryParse(dsShown.Tables[0].Rows[gridView1.GetDataSourceRowIndex(iSelectedRows[iCnt])]["DCN_ID"].ToString(), out iDCNID);
                }

                ChangeManagement.frmDCN dcnForm = new ChangeManagement.frmDCN(ref oTools, iDCNID);
                dcnForm.ShowDialog();
                dcnForm.Dispose();
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order");
                }
                catch { }
            }
        }
    }
}
