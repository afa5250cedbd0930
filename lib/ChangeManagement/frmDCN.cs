/*
 * Loads one change note and the part rows it names when the form first shows, filling a reference
 * label, a description label and a read-only grid. The id passed to the constructor is the only
 * input. A failed query or an unknown id leaves its message in the reference label and the grid
 * empty.
 */
namespace ChangeManagement
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;
    using WBizLogics;

    /// <summary>Shows one change note (DCN_MST) with the parts it names and their revisions.</summary>
    public class frmDCN : Form
    {
        Tools oTools;
        int iDCNId;
        Label lblRefNo = new Label();
        Label lblDesc = new Label();
        DataGridView grdParts = new DataGridView();
        Button btnClose = new Button();

        public frmDCN(ref Tools roTools, int iDCN_ID)
        {
            oTools = roTools;
            iDCNId = iDCN_ID;
            Text = "Change Note";
            Width = 520;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            lblRefNo.Dock = DockStyle.Top;
            lblDesc.Dock = DockStyle.Top;
            lblDesc.Height = 40;
            grdParts.Dock = DockStyle.Fill;
            grdParts.ReadOnly = true;
            grdParts.AllowUserToAddRows = false;
            grdParts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.Click += delegate { Close(); };
            CancelButton = btnClose;
            // The order of adding sets the docking. The button, added last, takes the bottom edge
            // first. The reference label then takes the top, with the description label below it,
            // and the grid, added first, fills what is left.
            Controls.Add(grdParts);
            Controls.Add(lblDesc);
            Controls.Add(lblRefNo);
            Controls.Add(btnClose);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataSet oDs = new DataSet();
            string sErr = string.Empty;
            // Both queries run in one call and each receives @P0 and @P1, so the note query also
            // gets the object type it does not use. The part query keeps only rows whose
            // OBJECT_TYPE is a part.
            if (oTools.GetData(oTools.Native, new string[] { "NOTE, SELECT DCN_REF_NO, DCN_DESC FROM DCN_MST WHERE DCN_ID = @P0",
                "PARTS, SELECT PM.PART_NO, PM.PART_DESC, CO.REVISION_NO FROM DCN_OBJECTS CO INNER JOIN PART_MASTER PM ON PM.PART_ID = CO.OBJECT_ID" +
                " WHERE CO.DCN_ID = @P0 AND CO.OBJECT_TYPE = @P1 ORDER BY PM.PART_NO" }, ref oDs, ref sErr, iDCNId, (int)WBizLogics.CEnum.BUSINESSOBJTYPE.PART) != (int)CEnum.ErrorReturn.OK)
            {
                lblRefNo.Text = sErr;
                return;
            }
            DataTable oDtNote = oDs.Tables["NOTE"];
            if (oDtNote.Rows.Count == 0)
            {
                lblRefNo.Text = "There is no change note with id " + iDCNId + ".";
                return;
            }
            Text = "Change Note " + oDtNote.Rows[0]["DCN_REF_NO"];
            lblRefNo.Text = "Reference: " + oDtNote.Rows[0]["DCN_REF_NO"];
            lblDesc.Text = "Description: " + oDtNote.Rows[0]["DCN_DESC"];
            grdParts.DataSource = oDs.Tables["PARTS"];
        }
    }
}
