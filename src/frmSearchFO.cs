/*
 * Lets the user find factory orders and hand the chosen ones back to the caller. Load fills the
 * criteria list from the grid columns and shows every order. After that, the toolbar runs a basic
 * search on one column, or the advanced panel combines several filters. Both paths build a WHERE
 * fragment in SearchFO, run it through oTools.GetData and bind the result in DisplaySearch.
 * SelectFO copies the selected grid rows into coDsSearchResults and FO_ID before closing, and
 * tsbNew sets BIsNewSelected instead. oTools must come from the ref constructor, since most
 * handlers call it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Shared;
using DevExpress.XtraGrid.Columns;

namespace Factory_Order
{
    public partial class frmSearchFO : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper supplied by the caller; it provides data access, SQL escaping, status-bar
        /// messages and error logging for every handler here.
        /// </summary>
        private Tools oTools;
        private MouseEventArgs oMEA;
        /// <summary>
        /// Order id picked through btnSearchProject; SearchFO reads it only while txtProjNo has
        /// text, so a stale value left after clearing is never used.
        /// </summary>
        private int iOrder_id = -1;
        /// <summary>
        /// Part id picked through btnBrowsePartNo; like iOrder_id, it is read only while
        /// txtParentPartNo has text.
        /// </summary>
        private int iPart_id = -1;
        /// <summary>
        /// Message text set on each exit path (select, new, cancel); FormClosing fills it with
        /// M_5439 only if no other path has set it.
        /// </summary>
        private string rsErr = string.Empty;
        private string sOrderNo = string.Empty;
        private bool bIsNewSelected = false;

        private DataSet oDsCustomProperties = new System.Data.DataSet();
        private DataSet oDsCustomLov = new System.Data.DataSet();

        private WBizLogics.CEnum.BOMCategory eBOMCategory = WBizLogics.CEnum.BOMCategory.SALES;
        /// <summary>
        /// Holds the rows the user selected. Load resets it to an empty DataSet, and SelectFO
        /// refills it with the grid's schema plus the selected rows, so callers should read it
        /// after the form closes.
        /// </summary>
        public DataSet coDsSearchResults;
        public DataSet coDs;




        /// <summary>
        /// Leaves oTools null, so any handler that reaches oTools fails into its catch block; the
        /// ref overload is the one that supplies the helper.
        /// </summary>
        public frmSearchFO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the caller's Tools instance, so messages, queries and logs go
        /// through the caller's helper.
        /// </summary>
        public frmSearchFO(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// FO_ID of the last row processed by SelectFO; it stays -1 if nothing was selected,
        /// because int.TryParse is never reached.
        /// </summary>
        public int iSelFOId = -1;
        public int FO_ID
        {
            set { iSelFOId = value; }

            get { return iSelFOId; }
        }

        /// <summary>
        /// Set to true by tsbNew_Click, so the caller can tell a request for a new order apart from
        /// a selection or a cancel.
        /// </summary>
        public bool BIsNewSelected
        {
            set { bIsNewSelected = value; }
            get { return bIsNewSelected; }
        }

        /// <summary>
        /// Opens the shared order search and keeps only the first returned row. If nothing is
        /// returned, the text box and iOrder_id keep their earlier values.
        /// </summary>
        private void btnSearchProject_Click(object sender, EventArgs e)
        {
            DataSet oDs_OrderSearch = new DataSet();            
            string sSearchString = string.Empty;
            try
            {
                int iReturn;
                Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
                iReturn = oCommomSearch.Get_Order(ref oDs_OrderSearch, false, ref sSearchString);

                if ((oDs_OrderSearch != null) && (oDs_OrderSearch.Tables.Count > 0) && (oDs_OrderSearch.Tables[0].Rows.Count > 0))
                {
                    txtProjNo.Text = oDs_OrderSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                    // If ORDER_ID does not parse, TryParse leaves iOrder_id at 0, and the advanced
                    // filter would then match ORDER_ID = 0.
                    int.TryParse(oDs_OrderSearch.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iOrder_id);
                    // sOrderNo mirrors the text box so that it can be cleared along with it in
                    // btnDelProj_Click.
                    sOrderNo = txtProjNo.Text.ToString();                   
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

        /// <summary>
        /// Clears the chosen order; iOrder_id is left as is, but the advanced search ignores it
        /// once txtProjNo is empty.
        /// </summary>
        private void btnDelProj_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtProjNo.Text != String.Empty)
                {
                    txtProjNo.Text = String.Empty;
                    sOrderNo = String.Empty;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds and runs the search query. Every filter is a fragment starting with AND, appended
        /// after a WHERE clause that is always true, so any mix of filters, or none, still forms
        /// valid SQL. Text filters use LIKE with a trailing %, so a prefix matches: typing FO1
        /// becomes LIKE 'FO1%'. An exception from a control, for example a null SelectedItem, is
        /// logged and no query runs.
        /// </summary>
        private void SearchFO()
        {
            int iRetVal = -1;
            string sStatus = string.Empty;
            string sParam = string.Empty;
            string[] sqlQry = new string[2];
            string sErr = String.Empty;
            string sLookFor = string.Empty;
            string sLookValue = string.Empty;

            DataSet oDsSearch = new System.Data.DataSet();

            try
            {
                #region SEARCH

                // The visible advanced panel decides which mode builds sParam; the toolbar
                // criteria are ignored while it is shown.
                if (pnlAdvanced.Visible == true)
                {

                    #region " ADVANCED SEARCH "

                    // Only Open, Released or Cancelled add a status filter in the switch below;
                    // any other item, such as <ALL>, leaves sParam empty here. A null SelectedItem
                    // throws and ends in the catch.
                    if (!(cboFOstatus.SelectedItem.ToString().Trim().Equals("<ALL>") && cboFOstatus.SelectedText.ToString().Trim().Equals(null)))
                    {

                        sStatus = cboFOstatus.SelectedItem.ToString().Trim();
                        switch (sStatus)
                        {
                            case "Open":
                                sParam = " AND FH.FO_STATUS = " + (int)WBizLogics.CEnum.FOStatus.Open + "";
                                break;
                            case "Released":
                                sParam = " AND FH.FO_STATUS = " + (int)WBizLogics.CEnum.FOStatus.Released + "";
                                break;
                            case "Cancelled":
                                sParam = " AND FH.FO_STATUS = " + (int)WBizLogics.CEnum.FOStatus.Cancelled + "";
                                break;
                        }

                        if (!txtFONumber.Text.ToString().Trim().Equals(""))
                            sParam = sParam + " AND FH.FO_NO LIKE '" + oTools.CompileSQL(txtFONumber.Text.ToString()) + "%' ";

                        // Filters by the stored id rather than the displayed number, so the filter
                        // depends on btnSearchProject having set iOrder_id.
                        if (!txtProjNo.Text.ToString().Trim().Equals(""))
                            sParam = sParam + " AND FH.ORDER_ID = " + iOrder_id + "";

                        if (!txtCreatedBy.Text.ToString().Trim().Equals(""))
                            sParam = sParam + " AND FH.CREATED_BY LIKE '" + oTools.CompileSQL(txtCreatedBy.Text.ToString()) + "%' ";

                        if (!txtReleasedBy.Text.ToString().Trim().Equals(""))
                            sParam = sParam + " AND FH.RELEASED_BY LIKE '" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "%' ";

                        // FD is only joined further down when txtParentPartNo has text, and this
                        // same condition guards this filter.
                        if (!txtParentPartNo.Text.ToString().Trim().Equals(""))
                            sParam = sParam + "AND FD.PART_ID =" + iPart_id;

                        // With both pickers ticked, the range runs from 00:00:00 on the From date
                        // to 23:59:59 on the To date, so both whole days are included. With one
                        // ticked, the range is open on the other side. With neither ticked, no
                        // date filter is added. Dates use yyyy/MM/dd with the invariant culture,
                        // so the text does not depend on the user's locale.
                        if (((dtpFOcreatedOn.Checked.Equals(true)) && (dtpFOcreatedTo.Checked.Equals(true))))
                        {
                            sParam = sParam + " AND FH.CREATED_ON  BETWEEN '" + dtpFOcreatedOn.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + @" 00:00:00 ' AND  '" + dtpFOcreatedTo.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + @" 23:59:59 ' ";
                        }
                        else
                        {
                            if (dtpFOcreatedOn.Checked.Equals(true))
                            {
                                sParam = sParam + " AND FH.CREATED_ON  >= '" + dtpFOcreatedOn.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + " 00:00:00 ' ";

                            }
                            else if (dtpFOcreatedTo.Checked.Equals(true))
                            {
                                sParam = sParam + " AND FH.CREATED_ON  <=  '" + dtpFOcreatedTo.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + " 23:59:59 ' ";
                            }
                        }

                        if (((dtpFOreleasedOn.Checked.Equals(true)) && (dtpFOreleasedTo.Checked.Equals(true))))
                        {
                            sParam = sParam + " AND FH.RELEASED_ON BETWEEN '" + dtpFOreleasedOn.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + @" 00:00:00 ' AND  '" + dtpFOreleasedTo.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + @" 23:59:59 ' ";
                        }
                        else
                        {
                            if (dtpFOreleasedOn.Checked.Equals(true))
                            {
                                sParam = sParam + " AND FH.RELEASED_ON  >= '" + dtpFOreleasedOn.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + " 00:00:00 ' ";
                            }
                            else if (dtpFOreleasedTo.Checked.Equals(true))
                            {
                                sParam = sParam + " AND FH.RELEASED_ON <=  '" + dtpFOreleasedTo.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + " 23:59:59 ' ";
                            }

                        }
                    }
                    #endregion
                }
                else
                {
                    // Each criteria item is a caption followed by padding from oTools.GetString
                    // and then the qualified column name, as built by FillSearchCriteria. Skipping
                    // 850 characters and trimming leaves that column name, such as FH.FO_NO. A
                    // shorter item text makes Substring throw, which ends in the catch.
                    sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();

                    #region "BASIC SEARCH"

                    if (sLookFor.ToString().Trim().Equals("FH.FO_STATUS"))
                    {
                        // Same status mapping as the advanced branch, but it reads the toolbar
                        // status combo, which tsSearchCriteria_SelectedIndexChanged shows only for
                        // the status criterion.
                        if (!(tscmbStatus.SelectedItem.ToString().Trim().Equals("<ALL>")) && !(tscmbStatus.SelectedText.ToString().Trim().Equals(null)))
                        {
                            sStatus = tscmbStatus.SelectedItem.ToString().Trim();
                            switch (sStatus)
                            {
                                case "Open":
                                    sParam = " AND FH.FO_STATUS = " + (int)WBizLogics.CEnum.FOStatus.Open + "";
                                    break;
                                case "Released":
                                    sParam = " AND FH.FO_STATUS = " + (int)WBizLogics.CEnum.FOStatus.Released + "";
                                    break;
                                case "Cancelled":
                                    sParam = " AND FH.FO_STATUS = " + (int)WBizLogics.CEnum.FOStatus.Cancelled + "";
                                    break;
                            }
                        }

                    }
                    else if (sLookFor.ToString().Trim().Equals("FH.FO_NO"))
                    {
                        // An empty look-for box adds no filter, so the search returns all orders.
                        // Both sides are upper-cased, so the match ignores case.
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;                            
                            
                            sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();
                            sLookValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();                            
                            if (!tsbCmblookFor.Text.ToString().Trim().Equals(""))
                            {
                                sParam = "AND UPPER(FH.FO_NO) LIKE '" + oTools.CompileSQL(sLookValue.ToString().ToUpper()) + "%' ";

                            }
                        }

                    }
                    else if (sLookFor.ToString().Trim().Equals("FH.CREATED_BY"))
                    {
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;

                            sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();
                            sLookValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            if (!tsbCmblookFor.Text.ToString().Trim().Equals(""))
                            {
                                sParam = "AND UPPER(FH.CREATED_BY) LIKE '" + oTools.CompileSQL(sLookValue.ToString().ToUpper()) + "%' ";
                            }
                        }

                    }
                    else if (sLookFor.ToString().Trim().Equals("FH.RELEASED_BY"))
                    {
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;

                            sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();
                            sLookValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            if (!tsbCmblookFor.Text.ToString().Trim().Equals(""))
                            {
                                sParam = "AND UPPER(FH.RELEASED_BY) LIKE '" + oTools.CompileSQL(sLookValue.ToString().ToUpper()) + "%' ";
                            }
                        }

                    }
                    else if (sLookFor.ToString().Trim().Equals("OM.ORDER_NO"))
                    {
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;

                            sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();
                            sLookValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            if (!tsbCmblookFor.Text.ToString().Trim().Equals(""))
                            {
                                sParam = "AND UPPER(OM.ORDER_NO) LIKE '" + oTools.CompileSQL(sLookValue.ToString().ToUpper()) + "%' ";
                            }
                        }
                    }
                    else
                    {
                        // Fallback for a criterion not named above: the column name taken from the
                        // item text is placed into the query as it stands.
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;

                            sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();
                            sLookValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();

                            if (!tsbCmblookFor.Text.ToString().Trim().Equals(""))
                            {
                                sParam = "And UPPER( " + sLookFor + " ) like '" + oTools.CompileSQL(sLookValue.ToString()) + "%' ";
                            }
                        }
                    }
                    #endregion
                }
                // The statement is passed as the first element of the array to oTools.GetData.
                // Dates come back as text through CONVERT style 106, and the numeric status is
                // turned into OPEN, RELEASED or CANCELLED for display. The inner join drops orders
                // without a matching ORDER_MASTER row.
                sqlQry[0] = "*, SELECT FH.FO_ID, FH.FO_NO, FH.ORDER_ID,FH.CREATED_BY, CONVERT(varchar,FH.CREATED_ON,106) AS CREATED_ON, FH.RELEASED_BY,  CONVERT(varchar,FH.RELEASED_ON,106) AS RELEASED_ON, OM.ORDER_NO, "; 
                sqlQry[0] =  sqlQry[0] + "CASE FH.FO_STATUS WHEN 1 THEN 'OPEN' WHEN 2 THEN 'RELEASED' WHEN 3 then 'CANCELLED'  END AS FO_STATUS ";
                sqlQry[0] = sqlQry[0] + "FROM FO_HDR FH INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = FH.ORDER_ID ";
                
                // The detail table is joined only for a part filter, because FD.PART_ID appears in
                // sParam only in that case.
                if (!(txtParentPartNo.Text.ToString().Trim().Equals("")))
                sqlQry[0] = sqlQry[0] + "LEFT OUTER JOIN FO_DTL FD ON FD.FO_ID = FH.FO_ID";

                // The clause is always true, so each sParam fragment can start with AND.
                sqlQry[0] = sqlQry[0] + " WHERE FH.FO_ID <> -999  " + sParam + "";
                sqlQry[0] = sqlQry[0] + "ORDER BY FH.FO_NO";

                iRetVal = oTools.GetData(oTools.Native, sqlQry, ref oDsSearch, ref sErr);

                // On a failed query the error text is shown and the grid keeps its previous rows.
                // The early return skips the status and cursor reset below, which
                // tsbtnSearch_Click repeats after SearchFO returns.
                if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                DisplaySearch(oDsSearch, ref sErr);

                #endregion

            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }

            // Clears the status message and restores the cursor set by tsbtnSearch_Click; this
            // also runs after a logged exception, since the catch does not rethrow.
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Initial setup. FillSearchCriteria selects the first criterion, which raises that combo's
        /// SelectedIndexChanged handler. SearchFO then runs once, and a second unfiltered query
        /// replaces its result, so the grid opens showing all orders. This query uses a left outer
        /// join, so orders without a matching ORDER_MASTER row are also listed.
        /// </summary>
        private void frmSearchFO_Load(object sender, EventArgs e)
        {
            int iRetVal = -1;
            string[] sqlQry = new string[2];            
            string sErr = String.Empty;
            DataSet oDsSearch = new System.Data.DataSet();
            // Resets the selection output, so a caller reading it after a cancel finds an empty
            // DataSet rather than an earlier result.
            coDsSearchResults = new System.Data.DataSet();
            try
            {
                FillSearchCriteria();
                SearchFO();

                sqlQry[0] = "*, SELECT FH.FO_ID, FH.FO_NO, FH.ORDER_ID,FH.CREATED_BY, CONVERT(varchar,FH.CREATED_ON,106) AS CREATED_ON, FH.RELEASED_BY,  CONVERT(varchar,FH.RELEASED_ON,106) AS RELEASED_ON,OM.ORDER_NO, ";
                sqlQry[0] = sqlQry[0] + "CASE FH.FO_STATUS WHEN 1 THEN 'OPEN' WHEN 2 THEN 'RELEASED' WHEN 3 then 'CANCELLED'  END AS FO_STATUS ";
                sqlQry[0] = sqlQry[0] + "FROM FO_HDR FH LEFT OUTER JOIN ORDER_MASTER OM ON OM.ORDER_ID = FH.ORDER_ID ORDER BY FH.FO_NO";
                
                iRetVal = oTools.GetData(oTools.Native, sqlQry, ref oDsSearch, ref sErr);

                if (iRetVal != (int)WBizLogics.CEnum.ErrorReturn.OK)
                {
                    System.Windows.Forms.MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                DisplaySearch(oDsSearch, ref sErr);

                #region CustomProperties



                Shared.CWEIManager oWEIManager = new Shared.CWEIManager(ref oTools);
                object oFormReference = null;
                oFormReference = this;
                string sErrMsg = string.Empty;

                // Passes the module name, the form name and the form itself to the shared manager;
                // it runs after the grid is bound.
                oWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oFormReference, ref sErrMsg);

                #endregion

            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

        /// <summary>
        /// Binds the first table of the result to the grid. The data source is cleared first, so an
        /// empty or missing result leaves an empty grid rather than stale rows.
        /// </summary>
        private void DisplaySearch(DataSet oDsSearch, ref string sErr)
        {
            DataSet oDsSearchResults = new DataSet();
            DataTable oDT_SearchResults = new DataTable();
            try
            {
                oDsSearchResults = oDsSearch;

                grdFOSearch.DataSource = null;

                if ((oDsSearchResults != null) && (oDsSearchResults.Tables.Count > 0) && (oDsSearchResults.Tables[0].Rows.Count > 0))
                {
                    // Marks all rows as unchanged before binding, so the grid starts from a clean
                    // row state.
                    oDsSearchResults.AcceptChanges();
                    oDT_SearchResults = oDsSearchResults.Tables[0];                    
                    // Binding a DataView is required: SelectFO casts DataSource back to DataView
                    // to rebuild the table.
                    grdFOSearch.DataSource = oDT_SearchResults.DefaultView;
                    grdFOSearch.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

        #region Grid Events

        private void grdFOSearch_DoubleClick(object sender, EventArgs e)
        {
                try
                {
                    SelectFO();
                }
                catch (Exception ex)
                {
                    try
                    {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                    }
                    catch { }
                }
        }

        #endregion

        #region Toolbar Events
        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                SelectFO();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

        /// <summary>
        /// Copies the grid's rows through a DataView into a DataSet, then clones it so
        /// coDsSearchResults has the same schema with no rows. Each selected row is added, FO_ID is
        /// parsed from every selected row so iSelFOId ends with the last one, and the form is
        /// closed. With no selection the result has the schema but no rows. If the grid has no data
        /// source, the DataView cast yields null, ToTable throws and the error is logged.
        /// </summary>
        private void SelectFO()
        {
            DataTable oDT = new System.Data.DataTable();
            DataSet oDSComposit = new DataSet();
            try
            {
                oDT = ((DataView)grdFOSearch.DataSource).ToTable();
                oDSComposit.Merge(oDT);
                coDsSearchResults = oDSComposit.Clone();

                int[] iSelRow = ((DevExpress.XtraGrid.Views.Grid.GridView)grdFOSearch.FocusedView).GetSelectedRows();
                DataRow[] dr = new DataRow[iSelRow.Length];
                if (iSelRow.Length > 0)
                {
                    for (int i = 0; i < iSelRow.Length; i++)
                    {
                        int.TryParse(Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)grdFOSearch.FocusedView).GetRowCellValue(iSelRow[i], "FO_ID")), out iSelFOId);

                        dr[i] = ((DevExpress.XtraGrid.Views.Grid.GridView)grdFOSearch.FocusedView).GetDataRow(iSelRow[i]);
                    }
                }

                // Merging the collected DataRow objects adds copies of the selected rows into the
                // cloned, empty schema.
                coDsSearchResults.Merge(dr);
                coDsSearchResults.AcceptChanges();

                Close();
               

                // rsErr is assigned after Close returns.
                rsErr = WMsg.MsgManager.GetMessage("M_6840");
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Factory Order");
                }
                catch { }
            }
        }

        /// <summary>
        /// Clears only the five text boxes; the date pickers, the status combo and the stored order
        /// and part ids keep their values.
        /// </summary>
        private void ClearAdvancedFields()
        {
            txtFONumber.Text = string.Empty;
            txtProjNo.Text = string.Empty;
            txtReleasedBy.Text = string.Empty;
            txtCreatedBy.Text = string.Empty;
            txtParentPartNo.Text = string.Empty;
        }

        /// <summary>
        /// Explicit search started from the toolbar. Select is disabled first and re-enabled only
        /// when the grid has rows after the search, so the user cannot select from an empty grid.
        /// When the basic mode is active, the advanced text boxes are cleared after the search, so
        /// hidden values cannot affect a later advanced search.
        /// </summary>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            oTools.Msg("Searching...");
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
           
            try
            {
                tsbtnSelect.Enabled = false;
                
                // A null SelectedText on the advanced status combo shows a required-field message
                // instead of searching.
                if (cboFOstatus.SelectedText == null)
                {
                    System.Windows.Forms.MessageBox.Show(
                    oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7722"), (int)WBizLogics.WBizErrors.REQUIRED, true),
                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                               
                else
                {

                    if (pnlAdvanced.Visible.Equals(true))
                    {
                        txtFONumber.Focus();
                    }
                    SearchFO();
                    if (pnlAdvanced.Visible.Equals(false))
                    {
                        ClearAdvancedFields();
                    }

                    tsbtnSelect.Enabled = grdFOSearch.DefaultView.RowCount > 0;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }

            oTools.Msg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the advanced fields and the status combo to its first item, then searches again.
        /// Exceptions are swallowed silently, and the finally block always restores the status
        /// message and the cursor.
        /// </summary>
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                oTools.Msg("Initialising...");
               
                txtFONumber.Focus();
                ClearAdvancedFields();
                cboFOstatus.SelectedIndex = 0;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                SearchFO();
               
            }
            catch
            { }
            finally
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Records the cancel message and hides the form instead of closing it, so the instance
        /// stays usable and FormClosing is not raised.
        /// </summary>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                rsErr = WMsg.MsgManager.GetMessage("M_5439");
                this.Hide();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

     
        /// <summary>
        /// Toggles the advanced panel. The button image is chosen from the resources before the
        /// toggle, based on the current visibility. Leaving advanced mode clears its fields and
        /// re-enables the basic toolbar controls. Entering it resets the status combo and disables
        /// them, so only one mode's inputs can be edited at a time.
        /// </summary>
        private void tsbtnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                System.ComponentModel.ComponentResourceManager oCompSrcMgr = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchFO));

                tsbtnAdvanced.Image = pnlAdvanced.Visible == true ? ((System.Drawing.Image)(oCompSrcMgr.GetObject("tsbtnAdvanced.Image"))) : ((System.Drawing.Image)(oCompSrcMgr.GetObject("toolStripButton3.Image")));

                if (pnlAdvanced.Visible.Equals(true))
                {
                    ClearAdvancedFields();
                    tsbtnAdvanced.CheckState = CheckState.Unchecked;
                    tslLookFor.Enabled = true;
                    tsSearchCriteria.Enabled = true;
                    tscmbStatus.Enabled = true;
                    tsbCmblookFor.Enabled = true;
                }

                if (pnlAdvanced.Visible.Equals(false))
                {
                    cboFOstatus.SelectedIndex = 0;
                    tsbtnAdvanced.CheckState = CheckState.Checked;
                    tslLookFor.Enabled = false;
                    tscmbStatus.Enabled = false;
                    tsSearchCriteria.Enabled = false;
                    tsbCmblookFor.Enabled = false;
                }

                pnlAdvanced.Visible = !pnlAdvanced.Visible;

            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, " ", this.Name, " CR");
                }
                catch { }
            }
        }
        #endregion

        #region Key Trapping Events

        /// <summary>
        /// Enter in the FO number box runs the same path as the Search button, including the
        /// Select-button update.
        /// </summary>
        private void txtFONumber_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    tsbtnSearch_Click(sender, e);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Search Helpers
        /// <summary>
        /// Fills the criteria combo from the visible grid columns, skipping the two date columns.
        /// Each entry is the caption, padding from oTools.GetString and the qualified SQL column,
        /// which SearchFO reads back from character 850 on. A visible field missing from the switch
        /// keeps the previous column's name, or an empty one if it comes first. Selecting index 0
        /// raises the combo's SelectedIndexChanged handler.
        /// </summary>
        private void FillSearchCriteria()
        {
            string sShadowFieldName = string.Empty;
            foreach (GridColumn oColumn in gridView1.Columns)
            {
                if (oColumn.VisibleIndex == -1)
                    continue;

                if (oColumn.FieldName == "CREATED_ON" || oColumn.FieldName == "RELEASED_ON")
                {
                    continue;
                }

                switch (oColumn.FieldName)
                {    
                    case "FO_NO":
                        sShadowFieldName = "FH.FO_NO";
                        break;  
                    case "ORDER_NO":
                        sShadowFieldName = "OM.ORDER_NO";
                        break;                 
                    case "CREATED_BY":
                        sShadowFieldName = "FH.CREATED_BY";
                        break;
                    case "RELEASED_BY":
                        sShadowFieldName = "FH.RELEASED_BY";
                        break;
                    case "FO_STATUS":
                        sShadowFieldName = "FH.FO_STATUS";
                        break;

                }
                tsSearchCriteria.Items.Add(oColumn.Caption + oTools.GetString(" ", 1000) + sShadowFieldName.ToString());
               
            }
            tsSearchCriteria.SelectedIndex = tsSearchCriteria.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Adds the trimmed look-for text to that combo's drop-down list once; empty text and
        /// duplicates are not added.
        /// </summary>
        private void SaveSerachCritera()
        {
            try
            {
                if (tsbCmblookFor.Text.ToString().Trim().Equals(string.Empty))
                    return;

                if (!tsbCmblookFor.Text.Trim().Equals(string.Empty))
                {
                    if (!tsbCmblookFor.Items.Contains(this.tsbCmblookFor.Text.Trim()))
                    {
                        tsbCmblookFor.Items.Add(this.tsbCmblookFor.Text.Trim());
                    }
                }
           }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
        }

        /// <summary>
        /// Wired to the KeyDown event of both toolbar combos. Enter runs SearchFO directly, without
        /// the Search button's wait cursor or Select-button update.
        /// </summary>
        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SearchFO();
                }
            }
            catch
            { }
        }

        #endregion
        /// <summary>
        /// Shows the status drop-down for the status criterion and the free-text box for all
        /// others. Setting the status index to 1 raises its SelectedIndexChanged handler, which
        /// runs a search. Exceptions, including those from a short item text, are swallowed.
        /// </summary>
        private void tsSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string sLookFor = "";

                sLookFor = tsSearchCriteria.Text.Substring(850, tsSearchCriteria.Text.Length - 850).Trim();

                if (sLookFor.ToString().Trim().Equals("FH.FO_STATUS"))
                {
                    tsbCmblookFor.Visible = false;
                    tscmbStatus.Visible = true;
                    tscmbStatus.SelectedIndex = 1;
                }
                else
                {
                    tsbCmblookFor.Visible = true;
                    tscmbStatus.Visible = false;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Enter runs the full Search button path for the look-for box.
        /// </summary>
        private void tsbCmblookFor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    tsbtnSearch_Click(sender, e);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Enter runs the full Search button path for the status combo.
        /// </summary>
        private void tscmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    tsbtnSearch_Click(sender, e);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The form has KeyPreview set, so Escape closes it even while a child control has focus.
        /// </summary>
        private void frmSearchFO_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Closes the form; any exception is swallowed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Flags that the caller should create a new order, records message M_6437 and closes the
        /// form without filling any selection.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            try
            {
                bIsNewSelected = true;
                rsErr = WMsg.MsgManager.GetMessage("M_6437");
                Close();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Changing the criterion text triggers a search immediately.
        /// </summary>
        private void tsSearchCriteria_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchFO();
            }
            catch (Exception)
            {                
                
            }
        }

        private void tscmbStatus_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchFO();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Runs a query on every text change, so each keystroke in the look-for box searches again.
        /// </summary>
        private void tsbCmblookFor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchFO();
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// Fills in the cancel message whenever the form closes without one already set, for
        /// example when it is closed with Escape.
        /// </summary>
        private void frmSearchFO_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (rsErr == string.Empty)
                    rsErr = WMsg.MsgManager.GetMessage("M_5439");
            }
            catch (Exception)
            {                
            }
        }

        /// <summary>
        /// A new status choice triggers a search immediately; this also fires when other code sets
        /// SelectedIndex.
        /// </summary>
        private void tscmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SearchFO();
            }
            catch (Exception)
            {                
                
            }
        }

        /// <summary>
        /// Opens the part search modally with the BASIC category and keeps the first returned row's
        /// PART_NO and PART_ID. Rows with an empty PART_ID are ignored. A PART_ID that does not
        /// convert to an integer throws and is logged, and the previous part stays selected.
        /// </summary>
        private void btnBrowsePartNo_Click(object sender, EventArgs e)
        {
            DataSet oDsSearchResults = new DataSet();
            try
            {
                PartMaster.frmPartSearch oSearch = new PartMaster.frmPartSearch(ref oTools, (int)WBizLogics.CEnum.BOMCategory.BASIC);




                oSearch.ShowDialog();

                oDsSearchResults = oSearch.PropDsSearchResults;
                // The dialog is disposed only after its result set has been read, so the data is
                // taken before disposal.
                oSearch.Dispose();

                if (oDsSearchResults != null && oDsSearchResults.Tables.Count > 0 && oDsSearchResults.Tables[0].Rows.Count > 0)
                {
                    if (oDsSearchResults.Tables[0].Rows[0]["PART_ID"].ToString() != string.Empty)
                    {
                        txtParentPartNo.Text = oDsSearchResults.Tables[0].Rows[0]["PART_NO"].ToString();
                        // The id is kept both in the text box Tag and in iPart_id; SearchFO reads
                        // iPart_id.
                        txtParentPartNo.Tag = Convert.ToInt32(oDsSearchResults.Tables[0].Rows[0]["PART_ID"].ToString());
                        iPart_id = Convert.ToInt32(oDsSearchResults.Tables[0].Rows[0]["PART_ID"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search Factory Order");
                }
                catch { }
            }
            finally
            {
                oDsSearchResults = null;
            }
        }
    }
}
