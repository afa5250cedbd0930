namespace BOM
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;
    using WBizLogics;

    /// <summary>
    /// Shows the lines of a BOM, view 0 every level below it (a child part heading a BOM brings its
    /// own lines, indented under it), view 1 the first level only; OK puts the selected lines into
    /// BOMFO. The view in use when it closes is kept for the login (BOMUtilities).
    /// </summary>
    public class frmBOMExplorerComprehensiveView : frmPick
    {
        public enum CalledFrom { FactoryOrderNew }

        Tools oTools;
        int iView;
        public int iParentBOMId;
        public WBizLogics.CEnum.BOMCategory eBOMCategory;
        public DataSet BOMFO = new DataSet();
        Button btnSwitchView = new Button();
        DataTable oDtLines;

        public frmBOMExplorerComprehensiveView(int iViewType, ref Tools roTools, CalledFrom eCalledFrom) : base("BOM Explorer", NewLines(), null, true)
        {
            iView = iViewType;
            oTools = roTools;
            oDtLines = ((DataView)grdPick.DataSource).Table;
            btnSwitchView.Text = "Switch View";
            btnSwitchView.AutoSize = true;
            btnSwitchView.Click += delegate { iView = 1 - iView; FillLines(); };
            pnlButtons.Controls.Add(btnSwitchView);
        }

        /// <summary>ITEM is the part number indented by its level; the other columns are those of BOMFO.</summary>
        static DataTable NewLines()
        {
            DataTable oDt = new DataTable();
            foreach (string sCol in new string[] { "ITEM", "PART_DESC", "GENEALOGY_STRING", "DISPLAY_QTY", "PARENT_PART_ID", "BOM_ID", "CHILD_PART_ID", "PART_NO" })
                oDt.Columns.Add(sCol);
            return oDt;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "BOM Explorer - " + eBOMCategory;
            FillLines();
            string[] sHeaders = { "Part No", "Description", "Genealogy", "Qty", "Parent" };
            for (int i = 0; i < grdPick.Columns.Count; i++)
            {
                grdPick.Columns[i].Visible = i < sHeaders.Length;
                if (i < sHeaders.Length) grdPick.Columns[i].HeaderText = sHeaders[i];
            }
        }

        void FillLines()
        {
            string sErr = string.Empty;
            oDtLines.Rows.Clear();
            if (AddLines(iParentBOMId, 0, ref sErr) != (int)CEnum.ErrorReturn.OK)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Adds the lines of one BOM, and in view 0 those of each child part's own BOM below it.</summary>
        int AddLines(int iBOMId, int iLevel, ref string sErr)
        {
            DataSet oDs = new DataSet();
            int iRetVal = oTools.GetData(oTools.Native, new string[] { "*, SELECT BD.BOM_ID, BD.CHILD_PART_ID, PP.PART_NO AS PARENT_PART_ID, PM.PART_NO, PM.PART_DESC, G.GENEALOGY_STRING, BD.QTY AS DISPLAY_QTY," +
                " (SELECT MIN(CB.BOM_ID) FROM BOM_HDR CB WHERE CB.PARENT_PART_ID = BD.CHILD_PART_ID) AS CHILD_BOM_ID" +
                " FROM BOM_DTL BD INNER JOIN BOM_HDR BH ON BH.BOM_ID = BD.BOM_ID" +
                " INNER JOIN PART_MASTER PP ON PP.PART_ID = BH.PARENT_PART_ID" +
                " INNER JOIN PART_MASTER PM ON PM.PART_ID = BD.CHILD_PART_ID" +
                " LEFT JOIN GENEALOGY G ON G.GENO_KEY = PM.GENO_KEY" +
                " WHERE BD.BOM_ID = @P0 ORDER BY PM.PART_NO" }, ref oDs, ref sErr, iBOMId);
            if (iRetVal != (int)CEnum.ErrorReturn.OK) return iRetVal;

            foreach (DataRow oRow in oDs.Tables[0].Rows)
            {
                oDtLines.Rows.Add(new string(' ', 4 * iLevel) + oRow["PART_NO"], oRow["PART_DESC"], oRow["GENEALOGY_STRING"], oRow["DISPLAY_QTY"],
                    oRow["PARENT_PART_ID"], oRow["BOM_ID"], oRow["CHILD_PART_ID"], oRow["PART_NO"]);
                if (iView == 0 && oRow["CHILD_BOM_ID"] != DBNull.Value
                    && (iRetVal = AddLines(Convert.ToInt32(oRow["CHILD_BOM_ID"]), iLevel + 1, ref sErr)) != (int)CEnum.ErrorReturn.OK) return iRetVal;
            }
            return (int)CEnum.ErrorReturn.OK;
        }

        /// <summary>BOMFO gets one table of the selected lines, without the ITEM column.</summary>
        protected override void Choose()
        {
            base.Choose();
            Selected.Columns.Remove("ITEM");
            BOMFO.Tables.Add(Selected);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            string sErr = string.Empty;
            if (new BOMUtilities(ref oTools).CacheBOMView(iView, ref sErr) != (int)CEnum.ErrorReturn.OK)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            base.OnFormClosed(e);
        }
    }
}
