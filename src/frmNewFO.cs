/*
 * Runs the window that creates, opens, edits, releases, cancels and deletes one factory order: a
 * header row in FO_HDR plus part lines in FO_DTL, tied to a project order. The form's fields hold
 * the state that every handler reads. iFOid and iStatus identify the loaded order and its status,
 * iOrder_id and sOrderNo the chosen project, and oDtPartgrid is the table behind the part grid.
 * DisplayFO loads an order into the text boxes and grid. Add, Remove and Cancel Item change only
 * oDtPartgrid in memory, and Save writes the header and then rewrites all detail lines, while
 * Release, Cancel and Remove act on the database directly. After most steps the toolbar,
 * navigation bar and context menu are switched on and off by iStatus, and EnableNav_Bar holds the
 * shared rules.
 */
namespace Factory_Order
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Globalization;

    using WSecurity;
    using Utilities;
    using Workflow;
    using Shared;
    using Shared.Enumerators;
    using Search;
    using NumberGenerator;
    using WBizLogics;
    using BOM;
    using ChangeManagement;

    public partial class frmNewFO : System.Windows.Forms.Form
    {
        #region "Form Level Variable Declaration"

        public bool bIsCNCreated = false;

        /// <summary>
        /// Project number taken from the search or from ORDER_MASTER. Add Item looks it up as the
        /// PART_NO of a BOM parent, so it must hold the number exactly as stored.
        /// </summary>
        string sOrderNo = string.Empty;

        /// <summary>
        /// ORDER_ID of the chosen project; -1 means none has been picked yet. Save writes it into
        /// FO_HDR as a plain number.
        /// </summary>
        int iOrder_id = -1;
        /// <summary>
        /// Copy of the selection returned by the BOM explorer in Add Item. Its first table is
        /// projected into the grid's columns.
        /// </summary>
        DataSet oDsSelected = new DataSet();
        /// <summary>
        /// Shared tools object that supplies database access, login name, server date, messages and
        /// error logging. Only the constructors that take it set it, so the parameterless
        /// constructor leaves it null.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// FO_ID of the loaded order. 0 means the order is not saved yet: Load then skips
        /// DisplayFO, and Save takes a new id from SYS_COUNTERS.
        /// </summary>
        int iFOid;
        /// <summary>
        /// Set from the FO number text at the start of Save. A number that contains letters parses
        /// to 0.
        /// </summary>
        int iFOnumber;
        /// <summary>
        /// Status of the loaded order as an FOStatus value, or -1 before the order exists. Menu and
        /// nav bar state, Release, Cancel and Send Mail all branch on it, so it must stay in step
        /// with the text in txtStatus.
        /// </summary>
        int iStatus = -1;
        /// <summary>
        /// Update flags filled by the number generator. GenerateFONumber renews this on every call.
        /// </summary>
        DataSet oDsUpdateFlag = new DataSet();
        /// <summary>
        /// Template id that the number generator returns. It is reset to 0 at the start of every
        /// number generation.
        /// </summary>
        int iSelectedTempl_id = 0;
        /// <summary>
        /// Table shown by the part grid through its DefaultView. Handlers replace it with copies
        /// and rebind the grid, and several set it to null when the grid is emptied, so code that
        /// reads it must allow for null.
        /// </summary>
        DataTable oDtPartgrid;
        /// <summary>
        /// Security checker. The New, Edit, Release, Cancel and Remove handlers each build it on
        /// demand when it is null.
        /// </summary>
        WSecurity.CSecurity oCSecurity = null;
        #endregion "Form Level Variable Declaration"
          
        #region "Constructor"
        /// <summary>
        /// Builds the controls only. oTools and iFOid keep their defaults, so Load takes the
        /// new-order path.
        /// </summary>
        public frmNewFO()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the caller's Tools object for all later calls. iFOid stays 0, so the form opens
        /// empty for a new order.
        /// </summary>
        public frmNewFO(ref Shared.Tools roTools)
        {
            //set tools
            InitializeComponent();
            oTools = roTools;
        }
        /// <summary>
        /// Opens an existing order. The id is only stored here; DisplayFO loads it when the Load
        /// event runs.
        /// </summary>
        public frmNewFO(ref Shared.Tools roTools, ref int iFO_ID)
        {
            //set tools
            InitializeComponent();
            oTools = roTools;
            iFOid = iFO_ID;
        }
        #endregion "Constructor"

        #region "Search Project"

        /// <summary>
        /// Lets the user pick a project order through the common search and takes the first row
        /// returned. The chosen number goes into txtProjNo and sOrderNo and its id into iOrder_id,
        /// and then Save, the Add Item link and the context menu are switched on. A failed search
        /// shows the returned message and changes nothing.
        /// </summary>
        private void btnSearchProject_Click(object sender, System.EventArgs e)
        {
            DataSet oDsOrder = new DataSet();
            string sMsg = string.Empty;
            try
            {
                int iRetVal;
                Search.CommomSearch oCommomSearch = new CommomSearch(ref oTools);

                iRetVal = oCommomSearch.Get_Order(ref oDsOrder, false,ref sMsg);

                if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // With no row picked, the form keeps its previous project.
                if (oDsOrder != null && oDsOrder.Tables.Count > 0 && oDsOrder.Tables[0].Rows.Count > 0)
                {
                    txtProjNo.Text = oDsOrder.Tables[0].Rows[0]["ORDER_NO"].ToString();
                    // If ORDER_ID does not parse, TryParse sets iOrder_id to 0, not -1.
                    int.TryParse(oDsOrder.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iOrder_id);

                    sOrderNo = txtProjNo.Text.ToString();

                    tsmSave.Enabled = true;
                    nbiAddItem.Enabled = true;                    
                    cmnuFO.Enabled = true;
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            finally
            {
                oDsOrder = null; 
            }
        }
        #endregion "Search Project"

        /// <summary>
        /// Sizes the window and then either loads the order passed to the constructor or applies
        /// the default enabled state through EnableNav_Bar for a new order. After that it registers
        /// the form with CWEIManager under the module file name.
        /// </summary>
        private void frmNewFO_Load(object sender, System.EventArgs e)
        {
            string sMessage = string.Empty;
            try
            {
                Shared.CWEIManager oCWEIManager = null;
                object oForm = null;
                // Fixed size of 900 by 550 pixels, set in code after the designer's resource
                // values have been applied.
                this.Height = 550;
                this.Width = 900;

                // For a new order iStatus is -1 and txtProjNo is empty, so EnableNav_Bar turns off
                // the item links, Save, Edit, New, Open and the context menu.
                if (iFOid != 0) DisplayFO(iFOid);
                else
                    EnableNav_Bar();

                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oForm = this;
                if (oCWEIManager.Initialise("Factory Order.dll", this.Name, ref oForm, ref sMessage) != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }
      
        /// <summary>
        /// Loads one factory order into the form: its FO_HDR row, the project number from
        /// ORDER_MASTER, and the FO_DTL lines joined to part, genealogy and BOM data. Load and Open
        /// both call it. A failed query shows the returned message and stops, leaving whatever was
        /// already filled in. When the order has no detail rows the grid is left as it was, but the
        /// title is still updated.
        /// </summary>
        public void DisplayFO(int iFO_id)
        {
            int iRetVal = -1;
            string[] sSql = new string[2];
            string sErrMsg = string.Empty;
            // Stored first so the later queries use it even if the header row does not come back.
            iFOid = iFO_id ;
            
            DataSet oDsFO = new DataSet();

            try
            {
                #region "FO Heder Details"
                sSql[0] = "*, SELECT * FROM FO_HDR WHERE FO_ID =" + iFOid;
                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsFO, ref sErrMsg);

                if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // When no header row exists for the id, the form and its title are left unchanged.
                if (oDsFO != null && oDsFO.Tables.Count > 0 && oDsFO.Tables[0].Rows.Count > 0)
                {
                    int.TryParse(oDsFO.Tables[0].Rows[0]["FO_ID"].ToString(), out iFOid);
                    txtFONumber.Text = oDsFO.Tables[0].Rows[0]["FO_NO"].ToString();
                    txtCreatedBy.Text = oDsFO.Tables[0].Rows[0]["CREATED_BY"].ToString();
                    deCreatedOn.Text = oDsFO.Tables[0].Rows[0]["CREATED_ON"].ToString();
                    // FO_STATUS sets the form-level iStatus. The switch below and all later
                    // handlers read it.
                    int.TryParse(oDsFO.Tables[0].Rows[0]["FO_STATUS"].ToString(), out iStatus);
                    int.TryParse(oDsFO.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iOrder_id);

                    // iOrder_id is 0, not -1, when ORDER_ID is null or empty, so this lookup also
                    // runs in that case, with ORDER_ID = 0.
                    if (iOrder_id != -1)
                    {
                        #region "project Number"
                        iRetVal = -1;
                        sErrMsg = string.Empty;
                        DataSet oDsOrder = new DataSet();

                        // Only ORDER_NO is needed here; the project id already came from the
                        // header row.
                        sSql[0] = " *, SELECT ORDER_NO FROM ORDER_MASTER WHERE ORDER_ID = " + iOrder_id;
                        iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsOrder, ref sErrMsg);

                        if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                        {
                            System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        if (oDsOrder != null && oDsOrder.Tables.Count > 0 && oDsOrder.Tables[0].Rows.Count > 0)
                        {
                            txtProjNo.Text = oDsOrder.Tables[0].Rows[0]["ORDER_NO"].ToString();
                            sOrderNo = txtProjNo.Text.ToString();

                            // With an order loaded, the project search, project clear and FO
                            // number buttons are turned off.
                            btnDelProj.Enabled = false;
                            btnFONumber.Enabled = false;
                            btnSearchProject.Enabled = false;  
                        }
                        #endregion "project Number"
                    }

                    // An empty RELEASED_BY or RELEASED_ON leaves the matching box untouched.
                    if (oDsFO.Tables[0].Rows[0]["RELEASED_BY"].ToString() != string.Empty)
                    {
                        txtReleasedBy.Text = oDsFO.Tables[0].Rows[0]["RELEASED_BY"].ToString();
                    }

                    if (oDsFO.Tables[0].Rows[0]["RELEASED_ON"].ToString() != string.Empty)
                    {
                        deReleasedOn.Text = oDsFO.Tables[0].Rows[0]["RELEASED_ON"].ToString();
                    } 

                    // Maps the numeric status to the text that Save reads back. Edit is offered
                    // for Open and Released orders but not for Cancelled ones, and an unknown
                    // value gives an empty status text.
                    switch (iStatus)
                    {
                        case (int)WBizLogics.CEnum.FOStatus.Open:
                            txtStatus.Text = "OPEN";
                            tsmEdit.Enabled = true;
                            break;

                        case (int)WBizLogics.CEnum.FOStatus.Cancelled:
                            txtStatus.Text = "CANCELLED";
                            break;

                        case (int)WBizLogics.CEnum.FOStatus.Released:
                            txtStatus.Text = "RELEASED";
                            tsmEdit.Enabled = true;
                            break;                    

                        default:
                            txtStatus.Text = string.Empty;
                            break;
                    }
                    #endregion "FO Heder Details"

                    #region "FO Detail Details"
                    try
                    {
                        iRetVal = -1;
                        sErrMsg = string.Empty;
                        // This local iStatus hides the form field for the rest of the block, so
                        // parsing each line's STATUS does not change the order's status.
                        int iStatus = 0;
                        DataSet oDsFODTL = new DataSet();

                        // Each part line joins its own PART_MASTER row, its genealogy and its BOM
                        // header. A second PART_MASTER alias supplies the BOM parent's part number
                        // under the name PARENT_PART_ID. The inner joins drop any FO_DTL line
                        // whose part, genealogy or BOM row is missing. The first seven columns
                        // come in the same order as the table Add Item builds, and this matters
                        // because Add Item copies rows by position.
                        sSql[0] = "*, SELECT BH.BOM_ID, PM.PART_ID, PM2.PART_NO AS PARENT_PART_ID, PM.PART_NO, PM.PART_DESC, " +
                                          " G.GENEALOGY_STRING,  FD.QTY AS DISPLAY_QTY, FD.STATUS " +
                                          " FROM PART_MASTER PM " +
                                          " INNER JOIN GENEALOGY G ON G.GENO_KEY = PM.GENO_KEY " +
                                          " INNER JOIN FO_DTL FD ON FD.PART_ID = PM.PART_ID " +
                                          " INNER  JOIN BOM_HDR BH ON BH.BOM_ID = FD.BOM_ID " +
                                          " INNER JOIN PART_MASTER PM2 ON PM2.PART_ID = BH.PARENT_PART_ID " +
                                          " WHERE FD.FO_ID = " + iFOid;

                        iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsFODTL, ref sErrMsg);

                        if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                        {
                            System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        // P_STATUS holds the display text for each line's numeric STATUS. The
                        // grid's status column is bound to it, and Save turns it back into a
                        // number.
                        oDsFODTL.Tables[0].Columns.Add("P_STATUS");

                        if (oDsFODTL != null && oDsFODTL.Tables.Count > 0 && oDsFODTL.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drTemp in oDsFODTL.Tables[0].Rows)
                            {
                                int.TryParse(drTemp["STATUS"].ToString(), out iStatus);
                                // A STATUS outside the three known values leaves P_STATUS null,
                                // and Save then stores that line as Open.
                                switch (iStatus)
                                {
                                    case (int)WBizLogics.CEnum.FOStatus.Open:
                                        drTemp["P_STATUS"] = "OPEN";
                                        break;

                                    case (int)WBizLogics.CEnum.FOStatus.Released:
                                        drTemp["P_STATUS"] = "RELEASED";
                                        break;

                                    case (int)WBizLogics.CEnum.FOStatus.Cancelled:
                                        drTemp["P_STATUS"] = "CANCELLED";
                                        break;
                                }
                                // Marks the P_STATUS values just written as unchanged row data.
                                oDsFODTL.AcceptChanges();
                            }

                            // The grid shows the table through its DefaultView. Save, Cancel Item
                            // and Show Change Notes cast the grid's data source back to DataView,
                            // so binding a plain table here would break those casts.
                            oDtPartgrid = oDsFODTL.Tables[0];
                            gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                            this.gridPartAdd.RefreshDataSource();

                            // A loaded order stays read-only until Edit: Save, New, Open and the
                            // context menu go off, and then EnableNav_Bar sets the navigation
                            // links by status.
                            tsmSave.Enabled = false;
                            tsmNew.Enabled = false;
                            tsmOpen.Enabled = false;
                            cmnuFO.Enabled = false;

                            EnableNav_Bar();
                        }

                        // The old title is held in Tag while Rename runs, and then Tag takes the
                        // new title "Factory Order-" plus the FO number. Save and Open repeat the
                        // same four steps.
                        this.Tag = this.Text;
                        this.Text = "Factory Order" + "-" + txtFONumber.Text;
                        UIOperations.Rename(this.Text, this);
                        this.Tag = "Factory Order" + "-" + txtFONumber.Text.ToString();
                        UIOperations.Open(this.Text, this);
                    }
                    catch (Exception ex1)
                    {
                    }
                    #endregion "FO Detail Details"
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }

        #region "Delete Project Details"
        /// <summary>
        /// Clears the chosen project, the FO number and the part lines, then reapplies
        /// EnableNav_Bar. With txtProjNo now empty, it turns off the item links, New, Open, Edit,
        /// Save and the context menu. Nothing happens when no project is set.
        /// </summary>
        private void btnDelProj_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtProjNo.Text != string.Empty)
                {
                    txtProjNo.Text = string.Empty;
                    sOrderNo = string.Empty;
                    txtFONumber.Text = string.Empty;
                    // The grid's data source is cleared along with the table, so Release, Cancel
                    // and Remove, which all test the data source, refuse to run until lines are
                    // added again.
                    gridPartAdd.DataSource = null ;
                    oDtPartgrid = null;
                    EnableNav_Bar();
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }
        #endregion "Delete Project Details"

        #region "Edit Functionality"
        /// <summary>
        /// Makes a loaded order editable after a Modify permission check. Save, the context menu
        /// and the quantity column open up, and then the item links are set by status: Open orders
        /// allow adding and removing lines, Released orders only cancelling lines, and Cancelled
        /// orders get Save switched back off. A denied check shows the security message and changes
        /// nothing.
        /// </summary>
        private void tsmEdit_Click(object sender, System.EventArgs e)
        {
            bool bIsAccessable = false;
            string sErrMsg = string.Empty;

            try
            {
                if (oCSecurity == null)
                {
                    oCSecurity = new WSecurity.CSecurity(ref oTools);
                }

                bIsAccessable = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.FactoryOrder, -1,
                                                             oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref sErrMsg);

                if (!bIsAccessable)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Save is turned on before the status switch, so only the Cancelled case can
                // switch it back off.
                tsmSave.Enabled = true;
                tsmEdit.Enabled = false;
                cmnuFO.Enabled = true;
                // Only the quantity column becomes editable; the other columns keep AllowEdit
                // false from the designer.
                gcQTY.OptionsColumn.AllowEdit = true;
                nbiAddItem.Enabled = true;
                nbiRemoveItem.Enabled = true;

                // Example: for a Released order the two lines above first enable Add and Remove,
                // and then this case turns them off and turns Cancel Item on. Status -1 matches no
                // case, so Add and Remove stay on and Cancel Item keeps its previous state.
                switch (iStatus)
                {
                    case (int)WBizLogics.CEnum.FOStatus.Open:
                        nbiAddItem.Enabled = true;
                        nbiRemoveItem.Enabled = true;
                        nbiCancelItem.Enabled = false;
                        break;

                    case (int)WBizLogics.CEnum.FOStatus.Cancelled:
                        tsmSave.Enabled = false;                  
                        break;

                    case (int)WBizLogics.CEnum.FOStatus.Released:
                        nbiAddItem.Enabled = false;
                        nbiRemoveItem.Enabled = false;
                        nbiCancelItem.Enabled = true;                   
                        break;
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{}
            }
            finally
            {
                // The security object is dropped after each Edit click and is built again on the
                // next check. The New, Release, Cancel and Remove handlers keep the cached one instead.
                oCSecurity = null;
            }
        }
        #endregion "Edit Functionality"

        #region "Close"
        /// <summary>
        /// Asks for confirmation with a message-manager text and closes only on OK. The FormClosing
        /// handler then reports the window as closed to UIOperations.
        /// </summary>
        private void tsmClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_314"), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }
        #endregion "Close" 

        /// <summary>
        /// Sets the context menu items each time the menu opens, in three passes where each can
        /// override the last: first by how many grid rows are selected, then by the order status,
        /// then by whether the grid has any rows at all. With no project set, the whole menu is
        /// disabled instead.
        /// </summary>
        private void cmnuFO_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                #region "Enable disable Menu items"
                int[] iSelectedRows = (gridPartAdd.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();

                if (txtProjNo.Text != string.Empty)
                {
                    if (iSelectedRows.Length == 0)
                    {
                        cmnuAddItem.Enabled = true;
                        cmnuCancelItem.Enabled = false;
                        cmnuRemoveItem.Enabled = false;
                        cmnuShowChangeNotes.Enabled = false;
                    }

                    if (iSelectedRows.Length == 1)
                    {
                        cmnuAddItem.Enabled = true;
                        cmnuCancelItem.Enabled = true;
                        cmnuRemoveItem.Enabled = true;
                        cmnuShowChangeNotes.Enabled = true;
                    }

                    if (iSelectedRows.Length > 1)
                    {
                        cmnuAddItem.Enabled = true;
                        cmnuCancelItem.Enabled = true;
                        cmnuRemoveItem.Enabled = true;
                        cmnuShowChangeNotes.Enabled = false;
                    }

                    // Example: for an Open order with one row selected, the selection pass enables
                    // all four items. This switch keeps Add and Remove on and turns Cancel off,
                    // and the row check below leaves Remove on, so Add, Remove and Show Change
                    // Notes are offered.
                    switch (iStatus)
                    {
                        case (int)WBizLogics.CEnum.FOStatus.Open:
                            cmnuAddItem.Enabled = true;
                            cmnuRemoveItem.Enabled = true;
                            cmnuCancelItem.Enabled = false;                            
                            break;

                        case (int)WBizLogics.CEnum.FOStatus.Released:
                            cmnuAddItem.Enabled = false;
                            cmnuRemoveItem.Enabled = false;
                            cmnuCancelItem.Enabled = true;                            
                            break;

                        case (int)WBizLogics.CEnum.FOStatus.Cancelled:
                            cmnuAddItem.Enabled = false;                            
                            cmnuCancelItem.Enabled = false;
                            cmnuRemoveItem.Enabled = false;                            
                            break;

                        // Reached for -1, an unsaved order. Cancel and Show Change Notes go off,
                        // while Add and Remove keep the values the selection pass gave them.
                        default:
                            cmnuCancelItem.Enabled = false;
                            cmnuShowChangeNotes.Enabled = false;
                            break;
                    }
                }
                else cmnuFO.Enabled = false;

                // Runs after the switch. An empty grid always turns Remove off, and a grid with
                // rows turns it back on for any status but Released, which also overrides the
                // Cancelled case above.
                if (gridPartAdd.DefaultView.RowCount == 0) cmnuRemoveItem.Enabled = false;                
                else if (iStatus != (int)WBizLogics.CEnum.FOStatus.Released) cmnuRemoveItem.Enabled = true;
                #endregion "Enable disable Menu items"
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }

        #region "New"
        /// <summary>
        /// Prepares the form for a new order after a Create permission check. The project and
        /// number buttons and the order-level links come on; Save, Edit, New and Open go off; and
        /// any lines in the grid are dropped. Save stays off until a project is picked. The header
        /// text boxes are not emptied here; the Clear handler does that.
        /// </summary>
        private void tsmNew_Click(object sender, System.EventArgs e)
        {
            bool bIsAccessable = false;
            string sErrMsg = string.Empty;

            try
            {
                if (oCSecurity == null)
                {
                    oCSecurity = new WSecurity.CSecurity(ref oTools);
                }

                bIsAccessable = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.FactoryOrder, -1,
                                                             oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Create, ref sErrMsg);

                if (!bIsAccessable)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Resetting iFOid to 0 makes the next Save take a new FO_ID from the counter
                // instead of overwriting the order that was shown before; iStatus goes back to
                // -1, the status of an order not saved yet.
                iFOid = 0;
                iStatus = -1;
                btnFONumber.Enabled = true;
                btnSearchProject.Enabled = true;
                btnDelProj.Enabled = true;
                tsmSave.Enabled = false;
                tsmEdit.Enabled = false;
                tsmNew.Enabled = false;
                tsmOpen.Enabled = false;
                nbiFOReport.Enabled = true;
                nbiSentMail.Enabled = true;
                nbiRelease.Enabled = true;
                nbiRemove.Enabled = true;
                nbiCancel.Enabled = true;
                
                // Unbinding the grid as well as nulling the table makes Add Item start a fresh
                // table on the next pick.
                if (gridPartAdd.DataSource != null)
                {
                    gridPartAdd.DataSource = null;
                    oDtPartgrid = null;
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); } catch { } }
        }

        #endregion "New"

        /// <summary>
        /// Nav bar link for Add Item. It passes null event args, which the menu handler does not
        /// read.
        /// </summary>
        private void nbiAddItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                cmnuAddItem_Click(sender, null);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Adds BOM lines to the grid. It finds the BOM whose parent part number equals the project
        /// number, opens the BOM explorer on it as a dialog, and merges the lines the user picks
        /// into oDtPartgrid, skipping any PART_ID already in the grid. Nothing is written to the
        /// database here; Save does that. If no BOM matches the project number, a message-manager
        /// text is shown instead.
        /// </summary>
        private void cmnuAddItem_Click(object sender, EventArgs e)
        {
            #region "Click Event for Cmnu Item - Add Item"

            DataTable dTable = new DataTable();
            DataSet dsPart = new DataSet();
            string[] sSql = new string[2];
            string sErrMsg = string.Empty;
            int iRetVal = -1 ;
            int iBOM_ID = 0;
            bool isColAdded = false;

            try
            {

                // The WHERE on PM.PART_NO keeps only BOM headers that have a matching parent part,
                // and only the first returned row's BOM_ID is used.
                sSql[0] = "*, SELECT BH.BOM_ID, PM.PART_ID " +
                              " FROM BOM_HDR BH LEFT JOIN PART_MASTER PM ON BH.PARENT_PART_ID = PM.PART_ID" +
                              " WHERE PM.PART_NO= '" + oTools.CompileSQL(sOrderNo) + "'";

                iRetVal = oTools.GetData(oTools.Native, sSql, ref dsPart, ref sErrMsg);

                if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (dsPart != null && dsPart.Tables.Count > 0 && dsPart.Tables[0].Rows.Count > 0)
                {
                    // If BOM_ID does not parse, the explorer opens with parent BOM id 0.
                    int.TryParse(dsPart.Tables[0].Rows[0]["BOM_ID"].ToString(),out iBOM_ID);

                    try
                    {  
                            int iDispStatus = 0;
                            iRetVal = -1;
                            sErrMsg = string.Empty;
                            BOMUtilities oBOMCachingUtility = new BOMUtilities(ref oTools);
                            // The last cached BOM view setting chooses how the explorer opens: -1
                            // passes 0 as its first argument and every other value passes 1. The
                            // three branches otherwise set the same parent BOM id and PARENT
                            // category and copy BOMFO after the dialog closes.
                            iRetVal = oBOMCachingUtility.GetLastCachedBOMView(ref iDispStatus, ref sErrMsg);

                            if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                                throw new Exception(sErrMsg);

                            if (iDispStatus == -1)
                            {
                                frmBOMExplorerComprehensiveView oView = new frmBOMExplorerComprehensiveView(0, ref oTools, frmBOMExplorerComprehensiveView.CalledFrom.FactoryOrderNew);
                                oView.iParentBOMId = iBOM_ID;

                                oView.eBOMCategory = WBizLogics.CEnum.BOMCategory.PARENT;
                                oView.ShowDialog();
                                // BOMFO is copied once the modal dialog returns, so the form holds
                                // its own data set rather than the explorer's.
                                oDsSelected = oView.BOMFO.Copy();

                            }
                            else if (iDispStatus == -2)
                            {
                                frmBOMExplorerComprehensiveView oView = new frmBOMExplorerComprehensiveView(1, ref oTools, frmBOMExplorerComprehensiveView.CalledFrom.FactoryOrderNew);
                                oView.iParentBOMId = iBOM_ID;

                                oView.eBOMCategory = WBizLogics.CEnum.BOMCategory.PARENT;
                                oView.ShowDialog();
                                oDsSelected = oView.BOMFO.Copy();
                            }
                            else
                            {
                                frmBOMExplorerComprehensiveView oView = new frmBOMExplorerComprehensiveView(1, ref oTools, frmBOMExplorerComprehensiveView.CalledFrom.FactoryOrderNew);
                                oView.iParentBOMId = iBOM_ID;

                                oView.eBOMCategory = WBizLogics.CEnum.BOMCategory.PARENT;
                                oView.ShowDialog();
                                oDsSelected = oView.BOMFO.Copy();
                            }
                      

                        if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
                        {
                            DataView dView = new DataView(oDsSelected.Tables[0]);

                            // Keeps only the seven columns the grid uses, in this order.
                            // CHILD_PART_ID is renamed to PART_ID so the names match the FO_DTL
                            // query in DisplayFO and the columns that Save reads.
                            dTable = dView.ToTable(false
                                                  , new string[]{
                                                                    "BOM_ID"
                                                                   ,"CHILD_PART_ID"
                                                                   ,"PARENT_PART_ID"
                                                                   ,"PART_NO"
                                                                   ,"PART_DESC"
                                                                   ,"GENEALOGY_STRING"                                                                 
                                                                   ,"DISPLAY_QTY"
                                                                 });

                            dTable.Columns["CHILD_PART_ID"].ColumnName="PART_ID";
                        }

                        // When the explorer returned nothing, dTable is still the empty table
                        // created at the top, with no columns.
                        dTable.AcceptChanges();

                        // Rows.Add(ItemArray) copies values by position, not by name. The seven
                        // values fill the first seven columns of oDtPartgrid, which hold the same
                        // fields whether the table came from DisplayFO or from an earlier Add
                        // Item. Example: a picked part with PART_ID 42 is added only if
                        // Select("PART_ID='42'") finds no row already in the grid.
                        if (oDtPartgrid != null && oDtPartgrid.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dTable.Rows)
                            {
                                if ( oDtPartgrid.Select("PART_ID='" + dr["PART_ID"].ToString() + "'").Length == 0)
                                {
                                    oDtPartgrid.Rows.Add(dr.ItemArray);
                                }
                            }                           
                        }           
                        else
                        {
                            // With no lines yet, the projected table itself becomes the grid's
                            // table and Remove Item is offered.
                            oDtPartgrid = dTable;
                            nbiRemoveItem.Enabled = true;
                        }
                       
                     
                        // A table from DisplayFO already has P_STATUS and STATUS, but one built
                        // here first does not. Both columns are added together, so finding
                        // P_STATUS is taken to mean STATUS is present too. New lines leave them
                        // empty, and Save stores an empty P_STATUS as Open.
                        for (int cnt = 0; cnt < oDtPartgrid.Columns.Count; cnt++)
                        {
                            if (oDtPartgrid.Columns[cnt].ColumnName == "P_STATUS")
                            {
                                isColAdded = true;
                                break;
                            }
                        }

                        if (!isColAdded)
                        {
                            oDtPartgrid.Columns.Add("P_STATUS");
                            oDtPartgrid.Columns.Add("STATUS");
                        }

                        gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                        this.gridPartAdd.RefreshDataSource();

                        // The quantity column is opened for editing so the added lines can take a
                        // quantity.
                        gcQTY.OptionsColumn.AllowEdit = true;
                    }
                    catch (Exception cEx)
                    {
                        sErrMsg = cEx.Message;
                        try { oTools.ErrorLog(cEx.ToString(), cEx.Message, "", this.Name, "Factory Order"); } catch { }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2149"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            #endregion "Click Event for Cmnu Item - Add Item"
        }

        private void nbiRemoveItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                cmnuRemoveItem_Click(sender, null);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// After an OK on the confirmation message, removes the selected grid lines from
        /// oDtPartgrid and rebinds the grid. When the last line goes, the table is set to null,
        /// which also turns the Remove link off. Removal happens in memory only; Save deletes
        /// FO_DTL and rewrites it from whatever lines are left.
        /// </summary>
        private void cmnuRemoveItem_Click(object sender, EventArgs e)
        {
            #region " Click Event for Cmnu Item - remove Item"
            try
            {               
                if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_287"), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    int[] iSelectedRows = (gridPartAdd.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();

                    DataRow odRow = null;


                    // Rows are removed from the end of the selection back to its start. Removing a
                    // row shifts the handles of the rows after it, so while the handles are in
                    // ascending order, the earlier ones still point at their rows. Example: with
                    // handles 1 and 3 selected, row 3 goes first and handle 1 stays unchanged.
                    for (int i = iSelectedRows.Length - 1; i >= 0; i--)
                    {
                        odRow = this.gridView1.GetDataRow(iSelectedRows[i]);
                        // GetDataRow returns the oDtPartgrid row behind the handle, because the
                        // grid is bound to that table's view.
                        oDtPartgrid.Rows.Remove(odRow);
                    }

                    oDtPartgrid.AcceptChanges();
                    gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                    this.gridPartAdd.RefreshDataSource();

                    if (oDtPartgrid.Rows.Count == 0)
                    {
                        oDtPartgrid = null;
                        nbiRemoveItem.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            #endregion " Click Event for Cmnu Item - remove Item"
        }

        #region "Clear Functionality"
        /// <summary>
        /// Resets the form to its idle state. New and Open come on; every other toolbar item,
        /// button and nav link goes off; all header boxes are emptied; and the grid is unbound.
        /// iFOid, iStatus, iOrder_id and sOrderNo are not touched here; New sets iFOid and iStatus
        /// again.
        /// </summary>
        private void tsmClear_Click(object sender, EventArgs e)
        {
            try
            {
                tsmNew.Enabled = true;
                tsmOpen.Enabled = true;
                tsmSave.Enabled = false;
                tsmEdit.Enabled = false;
                btnFONumber.Enabled = false;
                btnSearchProject.Enabled = false;
                btnDelProj.Enabled = false;
                nbiAddItem.Enabled = false;
                nbiCancelItem.Enabled = false;
                nbiRemoveItem.Enabled = false;
                nbiFOReport.Enabled = false;
                nbiSentMail.Enabled = false;
                nbiRelease.Enabled = false;
                nbiRemove.Enabled = false;
                nbiCancel.Enabled = false;

                txtProjNo.Text = string.Empty;
                txtFONumber.Text = string.Empty;
                txtStatus.Text = string.Empty;
                txtCreatedBy.Text = string.Empty;
                txtReleasedBy.Text = string.Empty;
                deCreatedOn.Text = string.Empty;
                deReleasedOn.Text = string.Empty;

                if (gridPartAdd.DataSource != null)
                {
                    gridPartAdd.DataSource = null;
                    oDtPartgrid = null;
                    cmnuFO.Enabled = false;
                }

            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }
        #endregion "Clear Functionality"

        #region "Save"
        /// <summary>
        /// Writes the order: an insert-or-update of the FO_HDR row, then a delete of all its FO_DTL
        /// lines followed by one insert per grid line. It needs an FO number, a project and a bound
        /// grid. A first save also fills Created By and Created On from the login and the tools'
        /// date and takes a new FO_ID. On success the grid is rebound to the saved copy, the order
        /// becomes read-only again, and the window is renamed after the FO number; a failed step
        /// shows its message and returns, keeping the form editable.
        /// </summary>
        private void tsmSave_Click(object sender, EventArgs e)
        {
            #region "Save Details"
           
            string[] sSql = new string[2];
            // The FO number text is parsed into the field here. A number that contains letters
            // gives 0 and does not stop the save.
            int.TryParse(txtFONumber.Text.ToString(), out iFOnumber);
            int iRetVal = -1;
            string sErrMsg = string.Empty;
            string[] sOut = null;
            // This local hides the form's iStatus. It holds the header status read from txtStatus,
            // and only the end of the method writes the field, through this.iStatus.
            int iStatus = -1;
            DataSet odTempSet = new DataSet();

            try
            {
                // Example: an empty status text, as on a new order, saves as Open. Any text other
                // than OPEN, RELEASED or CANCELLED leaves the value at -1.
                if (txtStatus.Text == string.Empty)
                {
                    iStatus = (int)WBizLogics.CEnum.FOStatus.Open;
                }
                else
                {
                    if (txtStatus.Text == "OPEN")
                        iStatus = (int)WBizLogics.CEnum.FOStatus.Open;

                    if (txtStatus.Text == "RELEASED")
                        iStatus = (int)WBizLogics.CEnum.FOStatus.Released;

                    if (txtStatus.Text == "CANCELLED")
                        iStatus = (int)WBizLogics.CEnum.FOStatus.Cancelled;
                }

                if (txtFONumber.Text == string.Empty || txtProjNo.Text == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1979"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Both boxes must be empty for the creator and date to be filled in, so a loaded
                // order keeps its original creator.
                if (txtCreatedBy.Text == string.Empty && deCreatedOn.Text == string.Empty)
                {
                    string sDateTime = string.Empty;

                    txtCreatedBy.Text = oTools.LoginName.ToString();

                    oTools.GetDate(ref sDateTime, ref sErrMsg);
                    deCreatedOn.Text = sDateTime.ToString();
                }

                // A grid with no data source means no lines were ever added. The else branch below
                // shows a message and nothing is written.
                if (gridPartAdd.DataSource != null)
                {
                    DataTable dTable = new DataTable();
                    // ToTable copies the rows as the view shows them. This copy is what gets
                    // written, and it later becomes oDtPartgrid.
                    dTable = ((DataView)this.gridView1.DataSource).ToTable();

                    odTempSet.Tables.Add(dTable);
                    odTempSet.AcceptChanges();

                    // Once set, iFOid is kept, so a later Save, even one after a failed save,
                    // reuses the same id.
                    if (iFOid == 0)
                    {
                        // A result below OK is thrown and lands in the outer catch, which only
                        // logs it, so no message box appears.
                        if (oTools.GetNextID("FO_ID", "SYS_COUNTERS", ref iFOid, ref sErrMsg) < (int)WBizLogics.CEnum.ErrorReturn.OK)throw new Exception(sErrMsg);
                    }
                    
                    // One statement inserts the header when the FO_ID is new and updates it
                    // otherwise. The insert always stores RELEASED_ON as NULL, while the update
                    // sets it from the date box below, and FO_NO is written only by the insert.
                    // Dates are formatted with the en-US culture as four-digit year, abbreviated
                    // month name, two-digit day and 24-hour time. A date box whose text does not
                    // parse makes Convert.ToDateTime throw, and the save stops in the catch.
                    sSql[0] = " IF NOT EXISTS(SELECT FO_ID FROM FO_HDR WHERE FO_ID = " + iFOid + ") INSERT INTO FO_HDR " +
                                     " (FO_ID, FO_NO, ORDER_ID, CREATED_BY, CREATED_ON, RELEASED_BY, RELEASED_ON, FO_STATUS) " +
                                     " VALUES ( " + iFOid + ", '" + oTools.CompileSQL(txtFONumber.Text.ToString()) + "'," + iOrder_id + ",'" + oTools.CompileSQL(txtCreatedBy.Text.ToString()) + "','" + Convert.ToDateTime(deCreatedOn.Text.ToString()).ToString("yyyy/MMM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US")) + "','" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "', NULL , " + iStatus + ") " +
                                     " ELSE UPDATE FO_HDR SET ORDER_ID = " + iOrder_id + ",CREATED_BY = '" + oTools.CompileSQL(txtCreatedBy.Text.ToString()) + "', " +
                                     " CREATED_ON = '" + Convert.ToDateTime(deCreatedOn.Text.ToString()).ToString("yyyy/MMM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US")) + "', " +
                                     " RELEASED_BY = '" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "', ";

                     // An empty release date box writes NULL rather than parsing an empty string.
                     if (deReleasedOn.Text == string.Empty)
                        sSql[0] += " RELEASED_ON = NULL , ";
                    else
                        sSql[0] += " RELEASED_ON = '" + Convert.ToDateTime(deReleasedOn.Text.ToString()).ToString("yyyy/MMM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US")) + "', ";

                     sSql[0] += " FO_STATUS = " + iStatus + " " +
                                      " WHERE FO_ID = " + iFOid ;

                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErrMsg);

                    if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                    {
                        System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (odTempSet != null && odTempSet.Tables.Count > 0 && odTempSet.Tables[0].Rows.Count > 0)
                    {
                        sErrMsg = string.Empty;
                        List<string> lstDtlSql = new List<string>();
                        // The first statement clears the old lines so the inserts below replace
                        // the whole set. For example, re-saving an order after removing one of its
                        // three lines leaves two rows in FO_DTL.
                        lstDtlSql.Add("IF EXISTS (SELECT FO_ID FROM FO_DTL WHERE FO_ID = " + iFOid + ") " + // should not show error when FO detail does not exist.
                              " DELETE FROM FO_DTL WHERE FO_ID = " + iFOid);

                        // The delete and every insert run in one ExecuteSQL call, one transaction:
                        // if one insert fails, none of them is kept and the old rows stay.
                        // Each line's status text is set as its insert is added.
                        foreach (DataRow oDr in odTempSet.Tables[0].Rows)
                        {
                            int iBom_Id = 0;
                            int iPart_id = 0;
                            double dQty = 0;
                            // Starts at Open, so a line whose P_STATUS is empty or unknown, such
                            // as one just added, is stored with the Open status.
                            int fostatus = (int)WBizLogics.CEnum.FOStatus.Open;

                            int.TryParse(oDr["PART_ID"].ToString(), out iPart_id);
                            int.TryParse(oDr["BOM_ID"].ToString(), out iBom_Id);
                            // A quantity that does not parse is stored as 0.
                            double.TryParse(oDr["DISPLAY_QTY"].ToString(), out dQty);

                            if (oDr["P_STATUS"].ToString() == "OPEN")
                                fostatus = (int)WBizLogics.CEnum.FOStatus.Open;
                            if (oDr["P_STATUS"].ToString() == "RELEASED")
                                fostatus = (int)WBizLogics.CEnum.FOStatus.Released;
                            if (oDr["P_STATUS"].ToString() == "CANCELLED")
                                fostatus = (int)WBizLogics.CEnum.FOStatus.Cancelled;

                            lstDtlSql.Add(" INSERT INTO FO_DTL (FO_ID, PART_ID, BOM_ID, QTY, STATUS) VALUES " +
                                      " (" + iFOid + "," + iPart_id + "," + iBom_Id + "," + dQty + "," + fostatus + ")");

                            // Writes the display text back into the copy, so a new line's empty
                            // P_STATUS shows as OPEN after the save.
                            switch (fostatus)
                            {
                                case (int)WBizLogics.CEnum.FOStatus.Open:
                                    oDr["P_STATUS"] = "OPEN";
                                    break;

                                case (int)WBizLogics.CEnum.FOStatus.Released:
                                    oDr["P_STATUS"] = "RELEASED";
                                    break;

                                case (int)WBizLogics.CEnum.FOStatus.Cancelled:
                                    oDr["P_STATUS"] = "CANCELLED";
                                    break;
                            }
                        }

                        // The statements are all collected before this single call, so FO_DTL is
                        // not touched until every grid line has been turned into SQL.
                        iRetVal = oTools.ExecuteSQL(oTools.Native, lstDtlSql.ToArray(), ref sOut, ref sErrMsg);

                        if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                        {
                            System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    else
                    {
                        // An empty grid copy stops the save here, but the header row has already
                        // been written above.
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1757"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The saved copy replaces the grid's table, so the grid now shows the status
                    // texts filled in above.
                    odTempSet.AcceptChanges();
                    oDtPartgrid = odTempSet.Tables[0];
                    gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                    this.gridPartAdd.RefreshDataSource();

                    btnDelProj.Enabled = false;
                    btnFONumber.Enabled = false;
                    btnSearchProject.Enabled = false;

                    this.Tag = this.Text;
                    this.Text = "Factory Order" + "-" + txtFONumber.Text.ToString();
                    UIOperations.Rename(this.Text, this);
                    this.Tag = "Factory Order" + "-" + txtFONumber.Text.ToString();
                    UIOperations.Open(this.Text, this);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1757"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }


                // txtStatus is empty only for an order saved for the first time. The text then
                // becomes OPEN, the form field is set to Open, and the explorer view is refreshed.
                if (iRetVal == (int)WBizLogics.CEnum.ErrorReturn.OK && txtStatus.Text == string.Empty)
                {
                    txtStatus.Text = "OPEN";
                    this.iStatus = (int)WBizLogics.CEnum.FOStatus.Open;
                    UIOperations.ExplorerViewOperations(UIOperations.ExpViewOprTypes.ExpViewRefresh);
                }
                // EnableNav_Bar runs with the new status before the lines below lock the item
                // links, Save, the quantity column and the context menu again.
                EnableNav_Bar();
                tsmSave.Enabled = false;
                tsmEdit.Enabled = true;
                nbiAddItem.Enabled = false;
                nbiRemoveItem.Enabled = false;
                nbiCancelItem.Enabled = false;
                gcQTY.OptionsColumn.AllowEdit = false;
                cmnuFO.Enabled = false;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }
                catch { }
            }
            #endregion "Save Details"
        }
        #endregion  "Save"

        /// <summary>
        /// Nav bar link for Cancel Item. It forwards to the menu handler with null event args.
        /// </summary>
        private void nbiCancelItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                cmnuCancelItem_Click(sender, null);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After an OK on the confirmation message, marks the selected lines CANCELLED. It works on
        /// a copy of the grid's rows: each selected handle is mapped to its data source index,
        /// P_STATUS is changed there, and then the copy becomes the grid's table. A line that is
        /// already cancelled shows a message and is left alone. Only Save writes the new status to
        /// FO_DTL, where CANCELLED becomes the Cancelled value.
        /// </summary>
        private void cmnuCancelItem_Click(object sender, EventArgs e)
        {
            #region " Click Event for Cmnu Item - Cancel Item"

            DataTable odTable = new DataTable();
            DataSet oDsTemp = new DataSet();
            string sStatus = string.Empty;
            try
            {
                if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4215"), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    odTable = ((DataView)this.gridPartAdd.DataSource).ToTable();
                    oDsTemp.Merge(odTable);

                    int[] iSelectedRows = (gridPartAdd.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();

                    for (int i = 0; i < iSelectedRows.Length; i++)
                    {
                        // GetDataSourceRowIndex turns the view handle into a position in the
                        // underlying table. The copy keeps that order because the DefaultView has
                        // no sort or filter set anywhere in this form.
                        int iRowIndex = gridView1.GetDataSourceRowIndex(iSelectedRows[i]);
                        sStatus = oDsTemp.Tables[0].Rows[iRowIndex]["P_STATUS"].ToString();
                        if (sStatus != "CANCELLED")
                            oDsTemp.Tables[0].Rows[iRowIndex]["P_STATUS"] = "CANCELLED";                        
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_3842"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }

                    // The copy replaces oDtPartgrid, so later Add, Remove and Save work on it.
                    oDsTemp.AcceptChanges();
                    oDtPartgrid = oDsTemp.Tables[0];
                    gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                    this.gridPartAdd.RefreshDataSource();
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            finally
            {
                odTable = null;
                oDsTemp = null;
            }
            #endregion " Click Event for Cmnu Item - Cancel Item"
        }

        /// <summary>
        /// Releases the loaded order after a Release permission check. It needs an FO number, a
        /// project and bound grid data, and it refuses an order that is already Released. After
        /// confirmation, one ExecuteSQL call sets the release user, release date and status on
        /// FO_HDR and the status on every FO_DTL line. On failure iStatus goes back to its old
        /// value. On success the status box, release boxes and grid texts show RELEASED, Edit and
        /// Cancel are offered, and Save is turned off; unsaved grid changes are not written by this
        /// step.
        /// </summary>
        private void nbiRelease_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            int iRetVal = -1;
            string[] sOut = new string[2];
            string sErrMsg = string.Empty;
            string[] sSql = new string[2];
            string sDateTime = string.Empty;
            bool bIsAccessable = false;
            // Kept so the in-memory status can be restored if the update fails.
            int iOldStatus = iStatus;
            try
            {
                if (oCSecurity == null)
                {
                    oCSecurity = new WSecurity.CSecurity(ref oTools);
                }

                bIsAccessable = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.FactoryOrder, -1, 
                                                             oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Release, ref sErrMsg);

                if (!bIsAccessable)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (txtFONumber.Text == string.Empty || txtProjNo.Text == string.Empty || gridPartAdd.DataSource == null)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1977"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Checked after the input checks, so an empty form gets the missing-data message
                // first.
                if (iStatus == (int)WBizLogics.CEnum.FOStatus.Released)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1109"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_262"), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // iStatus is set before the SQL is built because both statements embed it.
                    iStatus = (int)WBizLogics.CEnum.FOStatus.Released;
                    // The same date string fills both the SQL and the Released On box.
                    oTools.GetDate(ref sDateTime, ref sErrMsg);

                    sSql[0] = " UPDATE FO_HDR SET " +
                                  " RELEASED_BY = '" + oTools.CompileSQL(oTools.LoginName.ToString()) + "', " +
                                  " RELEASED_ON = '" + Convert.ToDateTime(sDateTime.ToString()).ToString("yyyy/MMM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US")) + "', " +
                                  " FO_STATUS =" + iStatus + " WHERE FO_ID =" + iFOid;

                    // The detail update carries no status filter, so every line of the order,
                    // including lines marked cancelled, gets the Released value.
                    sSql[1] = " UPDATE FO_DTL SET STATUS = " + iStatus + " WHERE FO_ID =" + iFOid;

                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErrMsg);

                    if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                    {
                        iStatus = iOldStatus;
                        System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    if (iRetVal != -1)
                    {
                        txtStatus.Text = "RELEASED";
                        txtReleasedBy.Text = oTools.LoginName.ToString();
                        deReleasedOn.Text = Convert.ToDateTime(sDateTime.ToString()).ToString("yyyy/MMM/dd HH:mm", CultureInfo.CreateSpecificCulture("en-US"));
                        nbiRemoveItem.Enabled = false;
                        nbiCancelItem.Enabled = false;
                        nbiAddItem.Enabled = false;
                        tsmEdit.Enabled = true;
                        nbiCancel.Enabled = true;
                    }
                    else
                    {
                        nbiRemoveItem.Enabled = true;
                        nbiCancelItem.Enabled = false;
                        nbiAddItem.Enabled = true;
                    }

                    // Every grid line is shown as RELEASED, matching the FO_DTL update above.
                    foreach (DataRow dr in oDtPartgrid.Rows)
                    {
                        dr["P_STATUS"] = "RELEASED";
                    }
                    oDtPartgrid.AcceptChanges();
                    gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                    gridPartAdd.RefreshDataSource();

                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1111"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    tsmSave.Enabled = false;
                    UIOperations.ExplorerViewOperations(UIOperations.ExpViewOprTypes.ExpViewRefresh);
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); 
            }catch{} }
        }

        /// <summary>
        /// Cancels the whole order after a Modify permission check. An Open order is refused with a
        /// message. For any other status, after confirmation, the header and every line get the
        /// Cancelled value. On success every order and item link, Edit, Save and the header buttons
        /// are turned off and all grid lines read CANCELLED; on failure iStatus returns to its old
        /// value.
        /// </summary>
        private void nbiCancel_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            int iRetVal = -1;
            string[] sOut = new string[2];
            string sErrMsg = string.Empty;
            string[] sSql = new string[2];
            bool bIsAccessable = false;
            int iOldStatus = iStatus;

            try
            {
                if (oCSecurity == null)
                {
                    oCSecurity = new WSecurity.CSecurity(ref oTools);
                }

                bIsAccessable = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.FactoryOrder, -1,
                                                             oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Modify, ref sErrMsg);

                if (!bIsAccessable)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (txtFONumber.Text == string.Empty || txtProjNo.Text == string.Empty || gridPartAdd.DataSource == null)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1976"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Example: a Released order passes this check and can be cancelled. An unsaved
                // order with status -1 passes too, provided the input checks above pass.
                if (iStatus != (int)WBizLogics.CEnum.FOStatus.Open)
                {
                    if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_313"), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        iStatus = (int)WBizLogics.CEnum.FOStatus.Cancelled;
                        sSql[0] = "UPDATE FO_HDR SET " +                                      
                                      " FO_STATUS =" + iStatus +
                                      " WHERE FO_ID = " + iFOid;

                        // Sent in the same ExecuteSQL call as the header update, so header and
                        // lines are both set to the Cancelled value.
                        sSql[1] = "UPDATE FO_DTL SET " +                                      
                                      " STATUS =" + iStatus +
                                      " WHERE FO_ID = " + iFOid;

                        iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErrMsg);

                        if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                        {
                            iStatus = iOldStatus;
                            System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }

                        txtStatus.Text = "CANCELLED";
                        nbiAddItem.Enabled = false;
                        nbiRemoveItem.Enabled = false;
                        nbiCancelItem.Enabled = false;
                        nbiSentMail.Enabled = false;
                        nbiRemove.Enabled = false;
                        nbiRelease.Enabled = false;
                        nbiCancel.Enabled = false;
                        tsmEdit.Enabled = false;
                        tsmSave.Enabled = false;
                        btnSearchProject.Enabled = false;
                        btnDelProj.Enabled = false;
                        btnFONumber.Enabled = false;
                        UIOperations.ExplorerViewOperations(UIOperations.ExpViewOprTypes.ExpViewRefresh);

                        foreach (DataRow dr in oDtPartgrid.Rows)
                        {
                            dr["P_STATUS"] = "CANCELLED";
                        }
                        oDtPartgrid.AcceptChanges();
                        gridPartAdd.DataSource = oDtPartgrid.DefaultView;
                        gridPartAdd.RefreshDataSource();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4599"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }

        #region "Click Event for Cmnu Item - Min,Max,Close"
        /// <summary>
        /// These three toolbar buttons are visible only while the window is maximized; this one
        /// minimizes it.
        /// </summary>
        private void tsbMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            { }
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Refreshes the explorer view before closing. Unlike the toolbar Close, it does not ask
        /// for confirmation.
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                UIOperations.ExplorerViewOperations(UIOperations.ExpViewOprTypes.ExpViewRefresh);
                Close();
            }
            catch (Exception ex)
            { }
        }
        #endregion "Click Event for Cmnu Item - Min,Max,Close"

        /// <summary>
        /// Reports the closing window to UIOperations, first by title and then by title with the
        /// close reason. Both calls use the current title, which Save, Open and DisplayFO set from
        /// the FO number.
        /// </summary>
        private void frmNewFO_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {                
                UIOperations.Close(this.Text, this);
                UIOperations.Close(this.Text, this, e.CloseReason.ToString());
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Deletes the loaded order after a Delete permission check. It needs an FO number, a
        /// project and bound grid data, and it refuses a Released order. After confirmation, one
        /// call deletes the FO_DTL lines and then the FO_HDR row. On success the form is cleared
        /// through the Clear handler, the creator boxes are emptied again, and the explorer view is
        /// refreshed.
        /// </summary>
        private void nbiRemove_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            int iRetVal = -1;

            #region "Remove FO"
            bool bIsAccessable = false;
            string[] sSql = new string[2];
            string sErrMsg = string.Empty;
            string[] sOut = new string[2];
            try
            {
                if (oCSecurity == null)
                {
                    oCSecurity = new WSecurity.CSecurity(ref oTools);
                }

                bIsAccessable = oCSecurity.SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects.FactoryOrder, -1, 
                                                             oTools.LoginName, WSecurity.CSecurity.SecurityAccess.Delete, ref sErrMsg);

                if (!bIsAccessable)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (txtFONumber.Text == string.Empty || txtProjNo.Text == string.Empty || gridPartAdd.DataSource == null)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1978"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Released orders cannot be deleted; Open, Cancelled and unsaved ones can.
                if (iStatus == (int)WBizLogics.CEnum.FOStatus.Released)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1110"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_280"), oTools.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    sSql[0] = " DELETE FROM FO_DTL WHERE FO_ID = " + iFOid;
                    sSql[1] = " DELETE FROM FO_HDR WHERE FO_ID = " + iFOid;
                    
                    iRetVal = oTools.ExecuteSQL(oTools.Native, sSql, ref sOut, ref sErrMsg);

                    if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                    {
                        System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    try
                    {
                        // The Clear handler receives null event args, which it does not read.
                        tsmClear_Click(sender, null);
                        txtCreatedBy.Text = string.Empty;
                        deCreatedOn.Text = string.Empty;
                        UIOperations.ExplorerViewOperations(UIOperations.ExpViewOprTypes.ExpViewRefresh);
                    }
                    catch (Exception exx)
                    {
                    }
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); 
            }catch{} }
            #endregion "Remove FO"
        }

        /// <summary>
        /// Sets the nav bar from the project box and iStatus. Without a project it also turns off
        /// New, Open, Edit, Save and the context menu; with one it turns the report link on. The
        /// item links always end up off here; Edit, the project search and Add Item turn them on
        /// again. Then a Cancelled order loses every order link, Edit, Save and the header buttons,
        /// Open enables Send Mail, Release and Remove, and Released adds Cancel, while status -1
        /// changes nothing further.
        /// </summary>
        private void EnableNav_Bar()
        {
            #region "Enable Disable Navbar"

            try
            {
                if (txtProjNo.Text == string.Empty)
                {
                    nbiAddItem.Enabled = false;
                    nbiCancelItem.Enabled = false;
                    nbiRemoveItem.Enabled = false;
                    tsmNew.Enabled = false;
                    tsmOpen.Enabled = false;
                    tsmEdit.Enabled = false;
                    tsmSave.Enabled = false;
                    cmnuFO.Enabled  = false;
                }
                else 
                {
                    nbiAddItem.Enabled = false;
                    nbiCancelItem.Enabled = false;
                    nbiRemoveItem.Enabled = false;
                    nbiFOReport.Enabled = true;
                }

               // Example: a Released order with a project ends up with Add, Remove and Cancel Item
               // off and Send Mail, Release, Remove and Cancel on. Release then refuses to run
               // again with a message.
               if (iStatus == (int)WBizLogics.CEnum.FOStatus.Cancelled)
                {
                    nbiAddItem.Enabled = false;
                    nbiRemoveItem.Enabled = false;
                    nbiCancelItem.Enabled = false;
                    nbiSentMail.Enabled = false;
                    nbiRemove.Enabled = false;
                    nbiRelease.Enabled = false;
                    nbiCancel.Enabled = false;
                    tsmEdit.Enabled = false;
                    tsmSave.Enabled = false;
                    btnSearchProject.Enabled = false;
                    btnDelProj.Enabled = false;
                    btnFONumber.Enabled = false;
                }              
                else if (iStatus == (int)WBizLogics.CEnum.FOStatus.Open)
                {
                    nbiSentMail.Enabled = true;
                    nbiRelease.Enabled = true;
                    nbiRemove.Enabled = true;
                }
                else if (iStatus == (int)WBizLogics.CEnum.FOStatus.Released)
                {
                    nbiSentMail.Enabled = true;
                    nbiRelease.Enabled = true;
                    nbiRemove.Enabled = true;
                    nbiCancel.Enabled = true;
                } 

    
            #endregion "Enable Disable Navbar"
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }

        /// <summary>
        /// Sends a notification mail for an Open order. The notifications dialog returns the
        /// recipients along with SUBJECT and MESSGE columns. The subject and the body are each
        /// passed through the Mail_MessageInterpret procedure with the FO id and server id, and the
        /// MESSAGE value it returns replaces the text when a row comes back. MailTools then sends
        /// the mail with the login name. Any status other than Open shows a message instead.
        /// </summary>
        private void nbiSentMail_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            #region "Click Event for Cmnu Item - Send Mail"
            DataSet odDataSet = new DataSet();
            DataSet odDs = null;
            DataSet odDsTempDs = null;
            int iRetVal = -1;
            string[] sSQL = new string[2];
            string sErrMsg = string.Empty;
            string sSubject = string.Empty;
            string sMessage = string.Empty;
            Utilities.MailTools oMailTools = new MailTools(ref oTools);

            try
            {
                // Both the text and the field must say Open. After a release both read Released,
                // and the mail is refused.
                if (txtStatus.Text == "OPEN" && iStatus == (int)WBizLogics.CEnum.FOStatus.Open)
                {
                    Workflow.FrmNotifications oNotification = new FrmNotifications(ref oTools, (int)WBizLogics.CEnum.BUSINESSOBJTYPE.FACTORYORDER);
                    oNotification.ShowDialog();

                    if (oNotification.DialogResult != DialogResult.OK)
                        return;

                    odDataSet = oNotification.oDsResourcePoolNotifiy.Copy();

                    odDsTempDs = odDataSet;

                    if (odDataSet != null && odDataSet.Tables.Count > 0 && odDataSet.Tables[0].Rows.Count > 0)
                    {
                        sSubject = odDataSet.Tables[0].Rows[0]["SUBJECT"].ToString();
                        sMessage = odDataSet.Tables[0].Rows[0]["MESSGE"].ToString();
                    }

                    // Only the first notification row's subject and message are used. If the
                    // dialog returned no rows, both stay empty and are still passed through the
                    // procedure.
                    sSQL[0] = "*,Mail_MessageInterpret '" + oTools.CompileSQL(sSubject) + "'," + iFOid + ",'FO','SUBJECT',0,0," + oTools.ServerID;

                    if (oTools.GetData(oTools.Native, sSQL, ref odDsTempDs, ref sErrMsg) == (int)WBizLogics.CEnum.ErrorReturn.OK)
                    {
                        if (odDsTempDs != null && odDsTempDs.Tables.Count > 0 && odDsTempDs.Tables[0].Rows.Count > 0)
                        {
                            sSubject = odDsTempDs.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                    }

                    sSQL[0] = "*,Mail_MessageInterpret '" + oTools.CompileSQL(sMessage) + "'," + iFOid + ",'FO','MESSAGE',0,0," + oTools.ServerID;

                    if (oTools.GetData(oTools.Native, sSQL, ref odDsTempDs, ref sErrMsg) == (int)WBizLogics.CEnum.ErrorReturn.OK)
                    {
                        if (odDsTempDs != null && odDsTempDs.Tables.Count > 0 && odDsTempDs.Tables[0].Rows.Count > 0)
                        {
                            sMessage = odDsTempDs.Tables[0].Rows[0]["MESSAGE"].ToString();
                        }
                    }

                    iRetVal = oMailTools.SendMail(oTools.CompileSQL(oTools.LoginName), odDataSet, sSubject, sMessage, odDs, 0, "FO", iFOid, Shared.Enumerators.Mail.ExternalMailList.Factory_Order, ref sErrMsg);

                    if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                    {
                        System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_1968"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            #endregion "Click Event for Cmnu Item - Send Mail"
        }

        /// <summary>
        /// Shows the window-control buttons on the toolbar while the window is maximized and hides
        /// them otherwise.
        /// </summary>
        private void frmNewFO_Resize(object sender, EventArgs e)
        {
            try
            {
                if (WindowState == FormWindowState.Maximized)
                {
                    tsbClose.Visible = true;
                    tsbMinimize.Visible = true;
                    tsbRestore.Visible = true;
                }
                else
                {
                    tsbClose.Visible = false;
                    tsbMinimize.Visible = false;
                    tsbRestore.Visible = false;
                }
            }
            catch (Exception ex)
            { }
        }

        private void btnFONumber_Click(object sender, EventArgs e)
        {
            try
            {
                GenerateFONumber();                
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }

        /// <summary>
        /// Asks the number generator for a new FO number. It first reads the number templates for
        /// the factory order module: none shows a message and stops, exactly one is used directly
        /// by its id, and more than one makes Generate work by module. The project number is passed
        /// in as the PROJ_NO field value. On success a non-empty name is trimmed into txtFONumber;
        /// on failure the generator's message is shown.
        /// </summary>
        private void GenerateFONumber()
        {
            #region "Generate FO Number"

            int iRetVal = -1;
            int iTempRetVal = -1;
            string[] sSqlName = new string[1];
            string sErrMsg = string.Empty;
            string sName = string.Empty;
            DataSet odGenData = new DataSet();
            DataSet oDsFields = new DataSet();
            NumberGenerator.NumberGen oNumberGenerator = new NumberGenerator.NumberGen(ref oTools);
            iSelectedTempl_id = 0;
            int iTempl_id = -1;

            try
            {
                #region "Template"
                // The module id is the FactoryOrder value of the objects enum, appended as a
                // number.
                sSqlName[0] = "*, SELECT TEMPLATE_ID AS TMPL_ID FROM NGEN_TEMPLATE_MASTER WHERE MODULE_ID =" + (int)NucleusEnumerators.Nucleus_Objects.FactoryOrder;

                iTempRetVal = oTools.GetData(oTools.Native, sSqlName, ref odGenData, ref sErrMsg);

                if (iTempRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (odGenData != null && odGenData.Tables.Count > 0)
                {
                    if (odGenData.Tables[0].Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2140"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // If TMPL_ID does not parse, iTempl_id becomes 0 and the single-template
                    // branch below does not call Generate.
                    if (odGenData.Tables[0].Rows.Count == 1)
                        int.TryParse(odGenData.Tables[0].Rows[0]["TMPL_ID"].ToString(), out iTempl_id);
                }
                #endregion "Template"

                // oDsFields is created empty at the top of the method, so this block always builds
                // the FIELD_NAME/VALUE table keyed on FIELD_NAME, and the Find below always ends
                // in adding a new PROJ_NO row.
                oDsUpdateFlag = new DataSet();
                if (oDsFields == null || oDsFields.Tables.Count == 0)
                {
                    oDsFields.Tables.Add();
                    oDsFields.Tables[0].Columns.Add("FIELD_NAME", typeof(string));
                    oDsFields.Tables[0].Columns.Add("VALUE", typeof(string));
                    oDsFields.AcceptChanges();

                    oDsFields.Tables[0].PrimaryKey = new DataColumn[] { oDsFields.Tables[0].Columns["FIELD_NAME"] };
                    oDsFields.AcceptChanges();
                }

                DataRow drNew = null;
                DataRow drFound = null;
                drFound = oDsFields.Tables[0].Rows.Find("PROJ_NO");
                if (drFound != null)
                {
                    drFound["VALUE"] = txtProjNo.Text.ToString().Trim();
                    oDsFields.AcceptChanges();
                }
                else
                {
                    drNew = oDsFields.Tables[0].NewRow();
                    drNew["FIELD_NAME"] = "PROJ_NO";
                    drNew["VALUE"] = txtProjNo.Text.ToString().Trim();
                    oDsFields.Tables[0].Rows.Add(drNew);
                    oDsFields.AcceptChanges();
                }

                iRetVal = -1;

                // Example: two templates for the module make Generate work by module id, while
                // exactly one template with TMPL_ID 7 makes it work by template 7.
                if (odGenData.Tables[0].Rows.Count > 1)
                    iRetVal = oNumberGenerator.Generate(Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.FactoryOrder), "MODULE", Type.Missing, ref sName, ref sErrMsg, oDsFields, ref oDsUpdateFlag, ref iSelectedTempl_id);
                else
                {
                    if (iTempl_id > 0)
                    {
                        iRetVal = oNumberGenerator.Generate(iTempl_id, "TEMPLATE", Type.Missing, ref sName, ref sErrMsg, oDsFields, ref oDsUpdateFlag, ref iSelectedTempl_id);
                        iTempRetVal = iSelectedTempl_id;
                    }
                }

                if (iRetVal < (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                if (iRetVal >= (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    // An empty name from a successful call leaves the existing FO number text in
                    // place.
                    if (sName != string.Empty)
                    {
                        txtFONumber.Text = sName.ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            #endregion "Generate FO Number"
        }

        /// <summary>
        /// Opens the FO search dialog. When it returns an id other than -1, that order is loaded
        /// through DisplayFO and the window takes the FO number title.
        /// </summary>
        private void tsmOpen_Click(object sender, EventArgs e)
        {
            try
            {
                frmSearchFO oFO = new frmSearchFO(ref oTools);

                oFO.iSelFOId = -1 ;
                oFO.ShowDialog();

                // iSelFOId was set to -1 before the dialog opened, so an unchanged value means
                // nothing was picked.
                if (oFO.iSelFOId != -1) DisplayFO(oFO.iSelFOId);

                if (oFO.iSelFOId != -1)
                {
                    UIOperations oUIOperations = new UIOperations();
                    // DisposeExistingForm is called with the title this window is about to take,
                    // before Rename and Open register the window under that name.
                    oUIOperations.DisposeExistingForm("Factory Order" + "-" + txtFONumber.Text.ToString());
                    oUIOperations = null;

                    this.Tag = this.Text;
                    this.Text = "Factory Order" + "-" + txtFONumber.Text.ToString();
                    UIOperations.Rename(this.Text, this);
                    this.Tag = "Factory Order" + "-" + txtFONumber.Text.ToString();
                    UIOperations.Open(this.Text, this);
                }

            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
        }

        /// <summary>
        /// Looks up change notes for a selected part and shows them: none gives a message, one
        /// opens that change note, and several open a list. The loop leaves iPartId set from the
        /// last selected row, and the context menu offers this item only when exactly one row is
        /// selected.
        /// </summary>
        private void cmnuShowChangeNotes_Click(object sender, EventArgs e)
        {
            #region "Click Event for Cmnu Item - Show Change Notes"
            DataTable odTable = new DataTable();
            DataSet oDsTemp = new DataSet();
            DataSet oDsCN = new DataSet();
            int iRetVal = -1;
            string[] sSql = new string[2];
            string sErrMsg = string.Empty;
            int iPartId = -1;
            int iCN_id = -1;

            try
            {
                // The grid's DataView is copied to a table so the source row index from
                // GetDataSourceRowIndex can be used on it.
                odTable = ((DataView)this.gridPartAdd.DataSource).ToTable();
                oDsTemp.Merge(odTable);
                int[] iSelectedRows = (gridPartAdd.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows();

                for (int i = 0; i < iSelectedRows.Length; i++)
                {
                    int.TryParse(oDsTemp.Tables[0].Rows[gridView1.GetDataSourceRowIndex(iSelectedRows[i])]["PART_ID"].ToString(), out iPartId);
                }

                // The union finds change notes on the part in two ways: notes with a CR_ID that
                // cover the part's current INT_REV_NO, and notes without a CR_ID that cover the
                // revision before it. Example: for a part at revision 3, a note with a CR_ID on
                // revision 3 and a note without one on revision 2 are both returned.
                sSql[0] = "* , " +
                          "SELECT CN.DCN_ID,CN.DCN_REF_NO FROM DCN_MST CN INNER JOIN DCN_OBJECTS CO ON CN.DCN_ID=CO.DCN_ID  AND OBJECT_TYPE= " + (int)WBizLogics.CEnum.BUSINESSOBJTYPE.PART +
                            " INNER JOIN PART_MASTER PM ON PM.PART_ID = CO.OBJECT_ID  AND PM.INT_REV_NO = CO.REVISION_NO" +
                            " WHERE CR_ID IS NOT NULL AND PM.PART_ID = " + iPartId + " UNION " +
                            " SELECT CN.DCN_ID,CN.DCN_REF_NO FROM DCN_MST CN INNER JOIN DCN_OBJECTS CO ON CN.DCN_ID=CO.DCN_ID " +
                            " AND OBJECT_TYPE = " + (int)WBizLogics.CEnum.BUSINESSOBJTYPE.PART + "  INNER JOIN PART_MASTER PM ON PM.PART_ID = CO.OBJECT_ID  AND PM.INT_REV_NO-1 = CO.REVISION_NO" +
                            " WHERE CR_ID IS NULL AND PM.PART_ID = " + iPartId;

                iRetVal = oTools.GetData(oTools.Native, sSql, ref oDsCN, ref sErrMsg);

                if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (oDsCN != null && oDsCN.Tables.Count > 0)
                {
                    if (oDsCN.Tables[0].Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2078"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // One match opens the change note form directly with its DCN_ID; more than one
                    // opens a list built from the whole result.
                    if (oDsCN.Tables[0].Rows.Count == 1)
                    {
                        int.TryParse(oDsCN.Tables[0].Rows[0]["DCN_ID"].ToString(), out iCN_id);

                        frmDCN odfrmDcn = new frmDCN(ref oTools, iCN_id);
                        odfrmDcn.ShowDialog();
                    }

                    if (oDsCN.Tables[0].Rows.Count > 1)
                    {
                        frmShowCN oCN = new frmShowCN(ref oTools, ref oDsCN);
                        oCN.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            { try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order"); }catch{} }
            #endregion "Click Event for Cmnu Item - Show Change Notes"
        }

        /// <summary>
        /// Shows help through the tools object. Unlike the other handlers, this one has no
        /// try/catch around the call.
        /// </summary>
        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }
        

       
    }
}
