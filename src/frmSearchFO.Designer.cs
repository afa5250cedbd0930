namespace Factory_Order
{
    partial class frmSearchFO
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchFO));
            this.TS_DCR = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmblookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSearchCriteria = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAdvanced = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowsePartNo = new System.Windows.Forms.Button();
            this.lblReleasedTo = new System.Windows.Forms.Label();
            this.txtParentPartNo = new System.Windows.Forms.TextBox();
            this.lblCreatedTo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpFOreleasedTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFOreleasedOn = new System.Windows.Forms.DateTimePicker();
            this.dtpFOcreatedTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFOcreatedOn = new System.Windows.Forms.DateTimePicker();
            this.lblFOstatus = new System.Windows.Forms.Label();
            this.cboFOstatus = new System.Windows.Forms.ComboBox();
            this.lblFONo = new System.Windows.Forms.Label();
            this.lblReleasedOn = new System.Windows.Forms.Label();
            this.lblReleasedBy = new System.Windows.Forms.Label();
            this.btnDelProj = new System.Windows.Forms.Button();
            this.txtProjNo = new System.Windows.Forms.TextBox();
            this.btnSearchProject = new System.Windows.Forms.Button();
            this.lblCreatedOn = new System.Windows.Forms.Label();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txtFONumber = new System.Windows.Forms.TextBox();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.txtReleasedBy = new System.Windows.Forms.TextBox();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.pnlDCRDetails = new System.Windows.Forms.Panel();
            this.grdFOSearch = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcFOID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcFONumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcProjNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcCreatedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcReleasedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcReleasedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TS_DCR.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlDCRDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFOSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // TS_DCR
            // 
            this.TS_DCR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmblookFor,
            this.tscmbStatus,
            this.toolStripSeparator1,
            this.tsSearchCriteria,
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.tsbNew,
            this.tsbtnAdvanced,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_DCR, "TS_DCR");
            this.TS_DCR.Name = "TS_DCR";
            this.TS_DCR.TabStop = true;
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmblookFor
            // 
            this.tsbCmblookFor.Name = "tsbCmblookFor";
            resources.ApplyResources(this.tsbCmblookFor, "tsbCmblookFor");
            this.tsbCmblookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            this.tsbCmblookFor.TextChanged += new System.EventHandler(this.tsbCmblookFor_TextChanged);
            // 
            // tscmbStatus
            // 
            this.tscmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbStatus.Items.AddRange(new object[] {
            resources.GetString("tscmbStatus.Items"),
            resources.GetString("tscmbStatus.Items1"),
            resources.GetString("tscmbStatus.Items2"),
            resources.GetString("tscmbStatus.Items3")});
            this.tscmbStatus.Name = "tscmbStatus";
            resources.ApplyResources(this.tscmbStatus, "tscmbStatus");
            this.tscmbStatus.SelectedIndexChanged += new System.EventHandler(this.tscmbStatus_SelectedIndexChanged);
            this.tscmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            this.tscmbStatus.TextChanged += new System.EventHandler(this.tscmbStatus_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsSearchCriteria
            // 
            this.tsSearchCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchCriteria.Name = "tsSearchCriteria";
            resources.ApplyResources(this.tsSearchCriteria, "tsSearchCriteria");
            this.tsSearchCriteria.SelectedIndexChanged += new System.EventHandler(this.tsSearchCriteria_SelectedIndexChanged);
            this.tsSearchCriteria.TextChanged += new System.EventHandler(this.tsSearchCriteria_TextChanged);
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnClear
            // 
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // tsbtnSelect
            // 
            resources.ApplyResources(this.tsbtnSelect, "tsbtnSelect");
            this.tsbtnSelect.Name = "tsbtnSelect";
            this.tsbtnSelect.Click += new System.EventHandler(this.tsbtnSelect_Click);
            // 
            // tsbNew
            // 
            resources.ApplyResources(this.tsbNew, "tsbNew");
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbtnAdvanced
            // 
            resources.ApplyResources(this.tsbtnAdvanced, "tsbtnAdvanced");
            this.tsbtnAdvanced.Name = "tsbtnAdvanced";
            this.tsbtnAdvanced.Click += new System.EventHandler(this.tsbtnAdvanced_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnBrowsePartNo);
            this.groupBox1.Controls.Add(this.lblReleasedTo);
            this.groupBox1.Controls.Add(this.txtParentPartNo);
            this.groupBox1.Controls.Add(this.lblCreatedTo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpFOreleasedTo);
            this.groupBox1.Controls.Add(this.dtpFOreleasedOn);
            this.groupBox1.Controls.Add(this.dtpFOcreatedTo);
            this.groupBox1.Controls.Add(this.dtpFOcreatedOn);
            this.groupBox1.Controls.Add(this.lblFOstatus);
            this.groupBox1.Controls.Add(this.cboFOstatus);
            this.groupBox1.Controls.Add(this.lblFONo);
            this.groupBox1.Controls.Add(this.lblReleasedOn);
            this.groupBox1.Controls.Add(this.lblReleasedBy);
            this.groupBox1.Controls.Add(this.btnDelProj);
            this.groupBox1.Controls.Add(this.txtProjNo);
            this.groupBox1.Controls.Add(this.btnSearchProject);
            this.groupBox1.Controls.Add(this.lblCreatedOn);
            this.groupBox1.Controls.Add(this.lblCreatedBy);
            this.groupBox1.Controls.Add(this.txtFONumber);
            this.groupBox1.Controls.Add(this.txtCreatedBy);
            this.groupBox1.Controls.Add(this.txtReleasedBy);
            this.groupBox1.Controls.Add(this.lblOrderNo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnBrowsePartNo
            // 
            resources.ApplyResources(this.btnBrowsePartNo, "btnBrowsePartNo");
            this.btnBrowsePartNo.Name = "btnBrowsePartNo";
            this.btnBrowsePartNo.Click += new System.EventHandler(this.btnBrowsePartNo_Click);
            // 
            // lblReleasedTo
            // 
            resources.ApplyResources(this.lblReleasedTo, "lblReleasedTo");
            this.lblReleasedTo.Name = "lblReleasedTo";
            // 
            // txtParentPartNo
            // 
            resources.ApplyResources(this.txtParentPartNo, "txtParentPartNo");
            this.txtParentPartNo.Name = "txtParentPartNo";
            // 
            // lblCreatedTo
            // 
            resources.ApplyResources(this.lblCreatedTo, "lblCreatedTo");
            this.lblCreatedTo.Name = "lblCreatedTo";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dtpFOreleasedTo
            // 
            resources.ApplyResources(this.dtpFOreleasedTo, "dtpFOreleasedTo");
            this.dtpFOreleasedTo.Checked = false;
            this.dtpFOreleasedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFOreleasedTo.Name = "dtpFOreleasedTo";
            this.dtpFOreleasedTo.ShowCheckBox = true;
            // 
            // dtpFOreleasedOn
            // 
            resources.ApplyResources(this.dtpFOreleasedOn, "dtpFOreleasedOn");
            this.dtpFOreleasedOn.Checked = false;
            this.dtpFOreleasedOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFOreleasedOn.Name = "dtpFOreleasedOn";
            this.dtpFOreleasedOn.ShowCheckBox = true;
            // 
            // dtpFOcreatedTo
            // 
            resources.ApplyResources(this.dtpFOcreatedTo, "dtpFOcreatedTo");
            this.dtpFOcreatedTo.Checked = false;
            this.dtpFOcreatedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFOcreatedTo.Name = "dtpFOcreatedTo";
            this.dtpFOcreatedTo.ShowCheckBox = true;
            // 
            // dtpFOcreatedOn
            // 
            resources.ApplyResources(this.dtpFOcreatedOn, "dtpFOcreatedOn");
            this.dtpFOcreatedOn.Checked = false;
            this.dtpFOcreatedOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFOcreatedOn.Name = "dtpFOcreatedOn";
            this.dtpFOcreatedOn.ShowCheckBox = true;
            // 
            // lblFOstatus
            // 
            resources.ApplyResources(this.lblFOstatus, "lblFOstatus");
            this.lblFOstatus.Name = "lblFOstatus";
            // 
            // cboFOstatus
            // 
            this.cboFOstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFOstatus, "cboFOstatus");
            this.cboFOstatus.FormattingEnabled = true;
            this.cboFOstatus.Items.AddRange(new object[] {
            resources.GetString("cboFOstatus.Items"),
            resources.GetString("cboFOstatus.Items1"),
            resources.GetString("cboFOstatus.Items2"),
            resources.GetString("cboFOstatus.Items3")});
            this.cboFOstatus.Name = "cboFOstatus";
            // 
            // lblFONo
            // 
            resources.ApplyResources(this.lblFONo, "lblFONo");
            this.lblFONo.Name = "lblFONo";
            // 
            // lblReleasedOn
            // 
            resources.ApplyResources(this.lblReleasedOn, "lblReleasedOn");
            this.lblReleasedOn.Name = "lblReleasedOn";
            // 
            // lblReleasedBy
            // 
            resources.ApplyResources(this.lblReleasedBy, "lblReleasedBy");
            this.lblReleasedBy.Name = "lblReleasedBy";
            // 
            // btnDelProj
            // 
            resources.ApplyResources(this.btnDelProj, "btnDelProj");
            this.btnDelProj.Name = "btnDelProj";
            this.btnDelProj.Click += new System.EventHandler(this.btnDelProj_Click);
            // 
            // txtProjNo
            // 
            resources.ApplyResources(this.txtProjNo, "txtProjNo");
            this.txtProjNo.Name = "txtProjNo";
            this.txtProjNo.TabStop = false;
            // 
            // btnSearchProject
            // 
            resources.ApplyResources(this.btnSearchProject, "btnSearchProject");
            this.btnSearchProject.Name = "btnSearchProject";
            this.btnSearchProject.Click += new System.EventHandler(this.btnSearchProject_Click);
            // 
            // lblCreatedOn
            // 
            resources.ApplyResources(this.lblCreatedOn, "lblCreatedOn");
            this.lblCreatedOn.Name = "lblCreatedOn";
            // 
            // lblCreatedBy
            // 
            resources.ApplyResources(this.lblCreatedBy, "lblCreatedBy");
            this.lblCreatedBy.Name = "lblCreatedBy";
            // 
            // txtFONumber
            // 
            resources.ApplyResources(this.txtFONumber, "txtFONumber");
            this.txtFONumber.Name = "txtFONumber";
            this.txtFONumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFONumber_KeyDown);
            // 
            // txtCreatedBy
            // 
            resources.ApplyResources(this.txtCreatedBy, "txtCreatedBy");
            this.txtCreatedBy.Name = "txtCreatedBy";
            // 
            // txtReleasedBy
            // 
            resources.ApplyResources(this.txtReleasedBy, "txtReleasedBy");
            this.txtReleasedBy.Name = "txtReleasedBy";
            // 
            // lblOrderNo
            // 
            resources.ApplyResources(this.lblOrderNo, "lblOrderNo");
            this.lblOrderNo.Name = "lblOrderNo";
            // 
            // pnlDCRDetails
            // 
            this.pnlDCRDetails.Controls.Add(this.grdFOSearch);
            resources.ApplyResources(this.pnlDCRDetails, "pnlDCRDetails");
            this.pnlDCRDetails.Name = "pnlDCRDetails";
            // 
            // grdFOSearch
            // 
            resources.ApplyResources(this.grdFOSearch, "grdFOSearch");
            this.grdFOSearch.MainView = this.gridView1;
            this.grdFOSearch.Name = "grdFOSearch";
            this.grdFOSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grdFOSearch.DoubleClick += new System.EventHandler(this.grdFOSearch_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grcFOID,
            this.grcFONumber,
            this.grcOrderID,
            this.grcProjNo,
            this.grcCreatedBy,
            this.grcCreatedOn,
            this.grcReleasedBy,
            this.grcReleasedOn,
            this.grcStatus});
            this.gridView1.GridControl = this.grdFOSearch;
            this.gridView1.Name = "gridView1";
            // 
            // grcFOID
            // 
            resources.ApplyResources(this.grcFOID, "grcFOID");
            this.grcFOID.FieldName = "FO_ID";
            this.grcFOID.Name = "grcFOID";
            this.grcFOID.OptionsColumn.AllowEdit = false;
            // 
            // grcFONumber
            // 
            resources.ApplyResources(this.grcFONumber, "grcFONumber");
            this.grcFONumber.FieldName = "FO_NO";
            this.grcFONumber.Name = "grcFONumber";
            this.grcFONumber.OptionsColumn.AllowEdit = false;
            // 
            // grcOrderID
            // 
            resources.ApplyResources(this.grcOrderID, "grcOrderID");
            this.grcOrderID.FieldName = "ORDER_ID";
            this.grcOrderID.Name = "grcOrderID";
            this.grcOrderID.OptionsColumn.AllowEdit = false;
            // 
            // grcProjNo
            // 
            resources.ApplyResources(this.grcProjNo, "grcProjNo");
            this.grcProjNo.FieldName = "ORDER_NO";
            this.grcProjNo.Name = "grcProjNo";
            this.grcProjNo.OptionsColumn.AllowEdit = false;
            // 
            // grcCreatedBy
            // 
            resources.ApplyResources(this.grcCreatedBy, "grcCreatedBy");
            this.grcCreatedBy.FieldName = "CREATED_BY";
            this.grcCreatedBy.Name = "grcCreatedBy";
            this.grcCreatedBy.OptionsColumn.AllowEdit = false;
            // 
            // grcCreatedOn
            // 
            resources.ApplyResources(this.grcCreatedOn, "grcCreatedOn");
            this.grcCreatedOn.FieldName = "CREATED_ON";
            this.grcCreatedOn.Name = "grcCreatedOn";
            this.grcCreatedOn.OptionsColumn.AllowEdit = false;
            // 
            // grcReleasedBy
            // 
            resources.ApplyResources(this.grcReleasedBy, "grcReleasedBy");
            this.grcReleasedBy.FieldName = "RELEASED_BY";
            this.grcReleasedBy.Name = "grcReleasedBy";
            this.grcReleasedBy.OptionsColumn.AllowEdit = false;
            // 
            // grcReleasedOn
            // 
            resources.ApplyResources(this.grcReleasedOn, "grcReleasedOn");
            this.grcReleasedOn.FieldName = "RELEASED_ON";
            this.grcReleasedOn.Name = "grcReleasedOn";
            this.grcReleasedOn.OptionsColumn.AllowEdit = false;
            // 
            // grcStatus
            // 
            resources.ApplyResources(this.grcStatus, "grcStatus");
            this.grcStatus.FieldName = "FO_STATUS";
            this.grcStatus.Name = "grcStatus";
            this.grcStatus.OptionsColumn.AllowEdit = false;
            // 
            // frmSearchFO
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlDCRDetails);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.TS_DCR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchFO";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchFO_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchFO_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchFO_KeyDown);
            this.TS_DCR.ResumeLayout(false);
            this.TS_DCR.PerformLayout();
            this.pnlAdvanced.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlDCRDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFOSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TS_DCR;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton tsbtnAdvanced;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlDCRDetails;
        private System.Windows.Forms.ToolStripComboBox tsbCmblookFor;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tscmbStatus;
        private System.Windows.Forms.ToolStripComboBox tsSearchCriteria;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private DevExpress.XtraGrid.GridControl grdFOSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        #region All Fields

        #region PRIVATE_VARIABLES

        private System.Windows.Forms.Label lblFOstatus;
        private System.Windows.Forms.ComboBox cboFOstatus;
        private System.Windows.Forms.Button btnDelProj;
        private System.Windows.Forms.Button btnSearchProject;
        #endregion

        private System.Windows.Forms.Label lblFONo;
        private System.Windows.Forms.TextBox txtFONumber;
        private System.Windows.Forms.TextBox txtReleasedBy;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblCreatedOn;
        private System.Windows.Forms.TextBox txtProjNo;
        #endregion
        private DevExpress.XtraGrid.Columns.GridColumn grcFOID;
        private DevExpress.XtraGrid.Columns.GridColumn grcFONumber;
        private DevExpress.XtraGrid.Columns.GridColumn grcOrderID;
        private DevExpress.XtraGrid.Columns.GridColumn grcProjNo;
        private DevExpress.XtraGrid.Columns.GridColumn grcCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn grcCreatedOn;
        private DevExpress.XtraGrid.Columns.GridColumn grcReleasedBy;
        private DevExpress.XtraGrid.Columns.GridColumn grcReleasedOn;
        private DevExpress.XtraGrid.Columns.GridColumn grcStatus;
        private System.Windows.Forms.Label lblReleasedBy;
        private System.Windows.Forms.Label lblReleasedOn;
        private System.Windows.Forms.DateTimePicker dtpFOcreatedOn;
        private System.Windows.Forms.Label lblReleasedTo;
        private System.Windows.Forms.Label lblCreatedTo;
        private System.Windows.Forms.DateTimePicker dtpFOreleasedTo;
        private System.Windows.Forms.DateTimePicker dtpFOreleasedOn;
        private System.Windows.Forms.DateTimePicker dtpFOcreatedTo;
        private System.Windows.Forms.TextBox txtParentPartNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowsePartNo;



    }
}
