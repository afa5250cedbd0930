namespace Shared
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using WBizLogics;

    /// <summary>
    /// The product's pick list: the rows of a table in a grid, narrowed by a typed prefix of one
    /// column, and chosen with OK or a double-click. Selected holds the chosen rows after OK and
    /// no rows after Cancel.
    /// </summary>
    public class frmPick : Form
    {
        protected DataGridView grdPick = new DataGridView();
        protected TextBox txtFilter = new TextBox();
        protected Button btnOK = new Button();
        protected Button btnCancel = new Button();
        protected FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        string sFilterColumn;
        public DataTable Selected = new DataTable();

        public frmPick(string sCaption, DataTable oDtRows, string sFilterOn, bool bMultiSelect)
        {
            Text = sCaption;
            Width = 520;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            sFilterColumn = sFilterOn;

            grdPick.Dock = DockStyle.Fill;
            grdPick.ReadOnly = true;
            grdPick.AllowUserToAddRows = false;
            grdPick.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdPick.MultiSelect = bMultiSelect;
            grdPick.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grdPick.DataSource = oDtRows.DefaultView;
            grdPick.DoubleClick += delegate { Choose(); };

            txtFilter.Dock = DockStyle.Top;
            txtFilter.Visible = sFilterOn != null;
            txtFilter.TextChanged += delegate
            {
                oDtRows.DefaultView.RowFilter = sFilterColumn + " LIKE '" + txtFilter.Text.Replace("'", "''") + "*'";
            };

            btnOK.Text = "OK";
            btnCancel.Text = "Cancel";
            btnOK.Click += delegate { Choose(); };
            btnCancel.Click += delegate { Close(); };
            CancelButton = btnCancel;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 34;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Controls.AddRange(new Control[] { btnCancel, btnOK });

            Controls.Add(grdPick);
            Controls.Add(txtFilter);
            Controls.Add(pnlButtons);
            Selected = oDtRows.Clone();
        }

        /// <summary>The rows of a query for a pick list; a failure is shown and leaves an empty table.</summary>
        protected static DataTable Rows(Tools oTools, string sSql, params object[] oValues)
        {
            DataSet oDs = null;
            string sErr = string.Empty;
            if (oTools.GetData(oTools.Native, new string[] { sSql }, ref oDs, ref sErr, oValues) == (int)CEnum.ErrorReturn.OK) return oDs.Tables[0];
            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return new DataTable();
        }

        /// <summary>Takes the selected rows, in the order shown, and closes with OK.</summary>
        protected virtual void Choose()
        {
            foreach (DataGridViewRow oRow in grdPick.Rows)
            {
                if (oRow.Selected) Selected.ImportRow(((DataRowView)oRow.DataBoundItem).Row);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
