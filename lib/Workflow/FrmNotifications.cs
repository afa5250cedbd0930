/*
 * Shows a pick dialog over all users in USER_MASTER, sorted by name, with a panel on top where one
 * of the object type's notification templates is chosen and its message is read. Choose overrides
 * the base and joins each chosen user with the current template into a single table, which callers
 * read from oDsResourcePoolNotifiy.
 */
namespace Workflow
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;

    /// <summary>Picks a notification template and the users to notify.</summary>
    public class FrmNotifications : frmPick
    {
        Tools oTools;
        int iObjectType;
        ComboBox cboTemplate = new ComboBox();
        TextBox txtMessage = new TextBox();
        TableLayoutPanel pnlTemplate = new TableLayoutPanel();
        /// <summary>
        /// Empty until a Choose call passes its template check; each such call replaces it with a
        /// new DataSet, so a reference kept from an earlier call still points at the older result.
        /// </summary>
        public DataSet oDsResourcePoolNotifiy = new DataSet();

        public FrmNotifications(ref Tools roTools, int iObjType)
            : base("Notifications", Rows(roTools, "*, SELECT LOGIN_NAME, USER_NAME, EMAIL FROM USER_MASTER ORDER BY USER_NAME"), "USER_NAME", true)
        {
            oTools = roTools;
            iObjectType = iObjType;

            // The templates of this object type: the subject is chosen, its message is shown below it.
            DataTable oDtTemplates = Rows(oTools, "*, SELECT TEMPLATE_ID, SUBJECT, MESSGE FROM NOTIFICATION_TEMPLATE WHERE OBJECT_TYPE = @P0 ORDER BY TEMPLATE_ID", iObjectType);
            cboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTemplate.Dock = DockStyle.Fill;
            // The combo and the message box are bound to the same oDtTemplates, so picking another
            // subject also moves the message box to that template's MESSGE.
            cboTemplate.DataSource = oDtTemplates;
            cboTemplate.DisplayMember = "SUBJECT";
            txtMessage.Multiline = true;
            txtMessage.ReadOnly = true;
            txtMessage.Dock = DockStyle.Fill;
            txtMessage.DataBindings.Add("Text", oDtTemplates, "MESSGE");

            pnlTemplate.Dock = DockStyle.Top;
            pnlTemplate.Height = 90;
            pnlTemplate.ColumnCount = 2;
            // Column 0 is 70 pixels wide for the labels, and column 1 takes the rest of the width.
            pnlTemplate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
            pnlTemplate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            pnlTemplate.Controls.Add(new Label() { Text = "Template", AutoSize = true }, 0, 0);
            pnlTemplate.Controls.Add(cboTemplate, 1, 0);
            pnlTemplate.Controls.Add(new Label() { Text = "Message", AutoSize = true }, 0, 1);
            pnlTemplate.Controls.Add(txtMessage, 1, 1);
            Controls.Add(pnlTemplate);
        }

        /// <summary>One row per chosen user: LOGIN_NAME, EMAIL and the template's SUBJECT and MESSGE.</summary>
        protected override void Choose()
        {
            DataRowView oTemplate = cboTemplate.SelectedItem as DataRowView;
            // With no template chosen, for example when the object type has none, the method
            // returns before base.Choose and the earlier result stays as it was.
            if (oTemplate == null) return;
            base.Choose();

            DataTable oDt = new DataTable();
            oDt.Columns.Add("LOGIN_NAME");
            oDt.Columns.Add("EMAIL");
            oDt.Columns.Add("SUBJECT");
            oDt.Columns.Add("MESSGE");
            // Every row repeats the same SUBJECT and MESSGE: three chosen users give three rows
            // that differ only in LOGIN_NAME and EMAIL.
            foreach (DataRow dr in Selected.Rows)
                oDt.Rows.Add(dr["LOGIN_NAME"], dr["EMAIL"], oTemplate["SUBJECT"], oTemplate["MESSGE"]);
            oDsResourcePoolNotifiy = new DataSet();
            oDsResourcePoolNotifiy.Tables.Add(oDt);
        }
    }
}
