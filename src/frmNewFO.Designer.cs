namespace Factory_Order
{
    partial class frmNewFO
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewFO));
            this.panelmain = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.gridPartAdd = new DevExpress.XtraGrid.GridControl();
            this.cmnuFO = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuRemoveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuCancelItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuShowChangeNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPartNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPartDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPartGen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcQTY = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rISEditQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcParentPNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelDetails = new System.Windows.Forms.Panel();
            this.deReleasedOn = new DevExpress.XtraEditors.DateEdit();
            this.deCreatedOn = new DevExpress.XtraEditors.DateEdit();
            this.btnDelProj = new System.Windows.Forms.Button();
            this.btnFONumber = new System.Windows.Forms.Button();
            this.btnSearchProject = new System.Windows.Forms.Button();
            this.lblFONo = new System.Windows.Forms.Label();
            this.txtFONumber = new System.Windows.Forms.TextBox();
            this.txtReleasedBy = new System.Windows.Forms.TextBox();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtCreatedBy = new System.Windows.Forms.TextBox();
            this.lblCreatedBy = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.lblCreatedOn = new System.Windows.Forms.Label();
            this.txtProjNo = new System.Windows.Forms.TextBox();
            this.lblReleasedBy = new System.Windows.Forms.Label();
            this.lblReleasedOn = new System.Windows.Forms.Label();
            this.panelNavBar = new System.Windows.Forms.Panel();
            this.nBCFO = new DevExpress.XtraNavBar.NavBarControl();
            this.nBGFOOption = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiSentMail = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRelease = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRemove = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCancel = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgItemOption = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiAddItem = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiRemoveItem = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCancelItem = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgReport = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiFOReport = new DevExpress.XtraNavBar.NavBarItem();
            this.panelToolStrip = new System.Windows.Forms.Panel();
            this.toolStripNFO = new System.Windows.Forms.ToolStrip();
            this.tsmNew = new System.Windows.Forms.ToolStripButton();
            this.tsmOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmEdit = new System.Windows.Forms.ToolStripButton();
            this.tsmSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmClear = new System.Windows.Forms.ToolStripButton();
            this.tsmClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimize = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.tsmApprove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSubmit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmChecklist = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWorkflow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmViewMOM = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmViewDocDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.panelmain.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPartAdd)).BeginInit();
            this.cmnuFO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rISEditQty)).BeginInit();
            this.panelDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deReleasedOn.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReleasedOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCreatedOn.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCreatedOn.Properties)).BeginInit();
            this.panelNavBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nBCFO)).BeginInit();
            this.panelToolStrip.SuspendLayout();
            this.toolStripNFO.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelmain
            // 
            this.panelmain.Controls.Add(this.pnlGrid);
            this.panelmain.Controls.Add(this.panelDetails);
            this.panelmain.Controls.Add(this.panelNavBar);
            this.panelmain.Controls.Add(this.panelToolStrip);
            resources.ApplyResources(this.panelmain, "panelmain");
            this.panelmain.Name = "panelmain";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gridPartAdd);
            resources.ApplyResources(this.pnlGrid, "pnlGrid");
            this.pnlGrid.Name = "pnlGrid";
            // 
            // gridPartAdd
            // 
            this.gridPartAdd.ContextMenuStrip = this.cmnuFO;
            resources.ApplyResources(this.gridPartAdd, "gridPartAdd");
            this.gridPartAdd.MainView = this.gridView1;
            this.gridPartAdd.Name = "gridPartAdd";
            this.gridPartAdd.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rISEditQty});
            this.gridPartAdd.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // cmnuFO
            // 
            this.cmnuFO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuAddItem,
            this.cmnuRemoveItem,
            this.cmnuCancelItem,
            this.cmnuShowChangeNotes});
            this.cmnuFO.Name = "cmnuFO";
            resources.ApplyResources(this.cmnuFO, "cmnuFO");
            this.cmnuFO.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuFO_Opening);
            // 
            // cmnuAddItem
            // 
            this.cmnuAddItem.Name = "cmnuAddItem";
            resources.ApplyResources(this.cmnuAddItem, "cmnuAddItem");
            this.cmnuAddItem.Click += new System.EventHandler(this.cmnuAddItem_Click);
            // 
            // cmnuRemoveItem
            // 
            this.cmnuRemoveItem.Name = "cmnuRemoveItem";
            resources.ApplyResources(this.cmnuRemoveItem, "cmnuRemoveItem");
            this.cmnuRemoveItem.Click += new System.EventHandler(this.cmnuRemoveItem_Click);
            // 
            // cmnuCancelItem
            // 
            this.cmnuCancelItem.Name = "cmnuCancelItem";
            resources.ApplyResources(this.cmnuCancelItem, "cmnuCancelItem");
            this.cmnuCancelItem.Click += new System.EventHandler(this.cmnuCancelItem_Click);
            // 
            // cmnuShowChangeNotes
            // 
            this.cmnuShowChangeNotes.Name = "cmnuShowChangeNotes";
            resources.ApplyResources(this.cmnuShowChangeNotes, "cmnuShowChangeNotes");
            this.cmnuShowChangeNotes.Click += new System.EventHandler(this.cmnuShowChangeNotes_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPartNo,
            this.gcPartDesc,
            this.gcPartGen,
            this.gcQTY,
            this.gcParentPNumber,
            this.grcStatus});
            this.gridView1.GridControl = this.gridPartAdd;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            // 
            // gcPartNo
            // 
            resources.ApplyResources(this.gcPartNo, "gcPartNo");
            this.gcPartNo.FieldName = "PART_NO";
            this.gcPartNo.Name = "gcPartNo";
            this.gcPartNo.OptionsColumn.AllowEdit = false;
            this.gcPartNo.OptionsColumn.AllowMove = false;
            this.gcPartNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcPartDesc
            // 
            resources.ApplyResources(this.gcPartDesc, "gcPartDesc");
            this.gcPartDesc.FieldName = "PART_DESC";
            this.gcPartDesc.Name = "gcPartDesc";
            this.gcPartDesc.OptionsColumn.AllowEdit = false;
            this.gcPartDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcPartGen
            // 
            resources.ApplyResources(this.gcPartGen, "gcPartGen");
            this.gcPartGen.FieldName = "GENEALOGY_STRING";
            this.gcPartGen.Name = "gcPartGen";
            this.gcPartGen.OptionsColumn.AllowEdit = false;
            this.gcPartGen.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcQTY
            // 
            resources.ApplyResources(this.gcQTY, "gcQTY");
            this.gcQTY.ColumnEdit = this.rISEditQty;
            this.gcQTY.FieldName = "DISPLAY_QTY";
            this.gcQTY.Name = "gcQTY";
            this.gcQTY.OptionsColumn.AllowEdit = false;
            this.gcQTY.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rISEditQty
            // 
            resources.ApplyResources(this.rISEditQty, "rISEditQty");
            this.rISEditQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rISEditQty.Name = "rISEditQty";
            // 
            // gcParentPNumber
            // 
            resources.ApplyResources(this.gcParentPNumber, "gcParentPNumber");
            this.gcParentPNumber.FieldName = "PARENT_PART_ID";
            this.gcParentPNumber.Name = "gcParentPNumber";
            this.gcParentPNumber.OptionsColumn.AllowEdit = false;
            this.gcParentPNumber.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grcStatus
            // 
            resources.ApplyResources(this.grcStatus, "grcStatus");
            this.grcStatus.FieldName = "P_STATUS";
            this.grcStatus.Name = "grcStatus";
            this.grcStatus.OptionsColumn.AllowEdit = false;
            this.grcStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // panelDetails
            // 
            this.panelDetails.Controls.Add(this.deReleasedOn);
            this.panelDetails.Controls.Add(this.deCreatedOn);
            this.panelDetails.Controls.Add(this.btnDelProj);
            this.panelDetails.Controls.Add(this.btnFONumber);
            this.panelDetails.Controls.Add(this.btnSearchProject);
            this.panelDetails.Controls.Add(this.lblFONo);
            this.panelDetails.Controls.Add(this.txtFONumber);
            this.panelDetails.Controls.Add(this.txtReleasedBy);
            this.panelDetails.Controls.Add(this.lblOrderNo);
            this.panelDetails.Controls.Add(this.lblStatus);
            this.panelDetails.Controls.Add(this.txtCreatedBy);
            this.panelDetails.Controls.Add(this.lblCreatedBy);
            this.panelDetails.Controls.Add(this.txtStatus);
            this.panelDetails.Controls.Add(this.lblCreatedOn);
            this.panelDetails.Controls.Add(this.txtProjNo);
            this.panelDetails.Controls.Add(this.lblReleasedBy);
            this.panelDetails.Controls.Add(this.lblReleasedOn);
            resources.ApplyResources(this.panelDetails, "panelDetails");
            this.panelDetails.Name = "panelDetails";
            // 
            // deReleasedOn
            // 
            resources.ApplyResources(this.deReleasedOn, "deReleasedOn");
            this.deReleasedOn.Name = "deReleasedOn";
            this.deReleasedOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deReleasedOn.Properties.Buttons"))))});
            this.deReleasedOn.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // deCreatedOn
            // 
            resources.ApplyResources(this.deCreatedOn, "deCreatedOn");
            this.deCreatedOn.Name = "deCreatedOn";
            this.deCreatedOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deCreatedOn.Properties.Buttons"))))});
            this.deCreatedOn.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // btnDelProj
            // 
            resources.ApplyResources(this.btnDelProj, "btnDelProj");
            this.btnDelProj.Name = "btnDelProj";
            this.btnDelProj.Click += new System.EventHandler(this.btnDelProj_Click);
            // 
            // btnFONumber
            // 
            resources.ApplyResources(this.btnFONumber, "btnFONumber");
            this.btnFONumber.Name = "btnFONumber";
            this.btnFONumber.Click += new System.EventHandler(this.btnFONumber_Click);
            // 
            // btnSearchProject
            // 
            resources.ApplyResources(this.btnSearchProject, "btnSearchProject");
            this.btnSearchProject.Name = "btnSearchProject";
            this.btnSearchProject.Click += new System.EventHandler(this.btnSearchProject_Click);
            // 
            // lblFONo
            // 
            resources.ApplyResources(this.lblFONo, "lblFONo");
            this.lblFONo.Name = "lblFONo";
            // 
            // txtFONumber
            // 
            resources.ApplyResources(this.txtFONumber, "txtFONumber");
            this.txtFONumber.Name = "txtFONumber";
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
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // txtCreatedBy
            // 
            resources.ApplyResources(this.txtCreatedBy, "txtCreatedBy");
            this.txtCreatedBy.Name = "txtCreatedBy";
            // 
            // lblCreatedBy
            // 
            resources.ApplyResources(this.lblCreatedBy, "lblCreatedBy");
            this.lblCreatedBy.Name = "lblCreatedBy";
            // 
            // txtStatus
            // 
            resources.ApplyResources(this.txtStatus, "txtStatus");
            this.txtStatus.Name = "txtStatus";
            // 
            // lblCreatedOn
            // 
            resources.ApplyResources(this.lblCreatedOn, "lblCreatedOn");
            this.lblCreatedOn.Name = "lblCreatedOn";
            // 
            // txtProjNo
            // 
            resources.ApplyResources(this.txtProjNo, "txtProjNo");
            this.txtProjNo.Name = "txtProjNo";
            this.txtProjNo.TabStop = false;
            // 
            // lblReleasedBy
            // 
            resources.ApplyResources(this.lblReleasedBy, "lblReleasedBy");
            this.lblReleasedBy.Name = "lblReleasedBy";
            // 
            // lblReleasedOn
            // 
            resources.ApplyResources(this.lblReleasedOn, "lblReleasedOn");
            this.lblReleasedOn.Name = "lblReleasedOn";
            // 
            // panelNavBar
            // 
            this.panelNavBar.Controls.Add(this.nBCFO);
            resources.ApplyResources(this.panelNavBar, "panelNavBar");
            this.panelNavBar.Name = "panelNavBar";
            // 
            // nBCFO
            // 
            this.nBCFO.ActiveGroup = this.nBGFOOption;
            this.nBCFO.ContentButtonHint = null;
            resources.ApplyResources(this.nBCFO, "nBCFO");
            this.nBCFO.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nBGFOOption,
            this.nbgItemOption,
            this.nbgReport});
            this.nBCFO.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiSentMail,
            this.nbiRelease,
            this.nbiRemove,
            this.nbiCancel,
            this.nbiAddItem,
            this.nbiRemoveItem,
            this.nbiCancelItem,
            this.nbiFOReport});
            this.nBCFO.Name = "nBCFO";
            this.nBCFO.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.nBCFO.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            // 
            // nBGFOOption
            // 
            resources.ApplyResources(this.nBGFOOption, "nBGFOOption");
            this.nBGFOOption.Expanded = true;
            this.nBGFOOption.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nBGFOOption.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSentMail),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRelease),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRemove),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCancel)});
            this.nBGFOOption.Name = "nBGFOOption";
            // 
            // nbiSentMail
            // 
            resources.ApplyResources(this.nbiSentMail, "nbiSentMail");
            this.nbiSentMail.Name = "nbiSentMail";
            this.nbiSentMail.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSentMail_LinkClicked);
            // 
            // nbiRelease
            // 
            resources.ApplyResources(this.nbiRelease, "nbiRelease");
            this.nbiRelease.Name = "nbiRelease";
            this.nbiRelease.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRelease_LinkClicked);
            // 
            // nbiRemove
            // 
            resources.ApplyResources(this.nbiRemove, "nbiRemove");
            this.nbiRemove.Name = "nbiRemove";
            this.nbiRemove.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRemove_LinkClicked);
            // 
            // nbiCancel
            // 
            resources.ApplyResources(this.nbiCancel, "nbiCancel");
            this.nbiCancel.Name = "nbiCancel";
            this.nbiCancel.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCancel_LinkClicked);
            // 
            // nbgItemOption
            // 
            resources.ApplyResources(this.nbgItemOption, "nbgItemOption");
            this.nbgItemOption.Expanded = true;
            this.nbgItemOption.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgItemOption.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAddItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiRemoveItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCancelItem)});
            this.nbgItemOption.Name = "nbgItemOption";
            // 
            // nbiAddItem
            // 
            resources.ApplyResources(this.nbiAddItem, "nbiAddItem");
            this.nbiAddItem.Name = "nbiAddItem";
            this.nbiAddItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiAddItem_LinkClicked);
            // 
            // nbiRemoveItem
            // 
            resources.ApplyResources(this.nbiRemoveItem, "nbiRemoveItem");
            this.nbiRemoveItem.Name = "nbiRemoveItem";
            this.nbiRemoveItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiRemoveItem_LinkClicked);
            // 
            // nbiCancelItem
            // 
            resources.ApplyResources(this.nbiCancelItem, "nbiCancelItem");
            this.nbiCancelItem.Name = "nbiCancelItem";
            this.nbiCancelItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCancelItem_LinkClicked);
            // 
            // nbgReport
            // 
            resources.ApplyResources(this.nbgReport, "nbgReport");
            this.nbgReport.Expanded = true;
            this.nbgReport.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgReport.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiFOReport)});
            this.nbgReport.Name = "nbgReport";
            // 
            // nbiFOReport
            // 
            resources.ApplyResources(this.nbiFOReport, "nbiFOReport");
            this.nbiFOReport.Name = "nbiFOReport";
            // 
            // panelToolStrip
            // 
            this.panelToolStrip.Controls.Add(this.toolStripNFO);
            resources.ApplyResources(this.panelToolStrip, "panelToolStrip");
            this.panelToolStrip.Name = "panelToolStrip";
            // 
            // toolStripNFO
            // 
            resources.ApplyResources(this.toolStripNFO, "toolStripNFO");
            this.toolStripNFO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNew,
            this.tsmOpen,
            this.toolStripSeparator4,
            this.tsmEdit,
            this.tsmSave,
            this.toolStripSeparator3,
            this.tsmClear,
            this.tsmClose,
            this.toolStripSeparator8,
            this.tsbClose,
            this.tsbRestore,
            this.tsbMinimize,
            this.tsbHelp});
            this.toolStripNFO.Name = "toolStripNFO";
            this.toolStripNFO.TabStop = true;
            // 
            // tsmNew
            // 
            resources.ApplyResources(this.tsmNew, "tsmNew");
            this.tsmNew.Name = "tsmNew";
            this.tsmNew.Click += new System.EventHandler(this.tsmNew_Click);
            // 
            // tsmOpen
            // 
            resources.ApplyResources(this.tsmOpen, "tsmOpen");
            this.tsmOpen.Name = "tsmOpen";
            this.tsmOpen.Click += new System.EventHandler(this.tsmOpen_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsmEdit
            // 
            resources.ApplyResources(this.tsmEdit, "tsmEdit");
            this.tsmEdit.Name = "tsmEdit";
            this.tsmEdit.Click += new System.EventHandler(this.tsmEdit_Click);
            // 
            // tsmSave
            // 
            resources.ApplyResources(this.tsmSave, "tsmSave");
            this.tsmSave.Name = "tsmSave";
            this.tsmSave.Click += new System.EventHandler(this.tsmSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmClear
            // 
            resources.ApplyResources(this.tsmClear, "tsmClear");
            this.tsmClear.Name = "tsmClear";
            this.tsmClear.Click += new System.EventHandler(this.tsmClear_Click);
            // 
            // tsmClose
            // 
            resources.ApplyResources(this.tsmClose, "tsmClose");
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbRestore
            // 
            this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRestore, "tsbRestore");
            this.tsbRestore.Name = "tsbRestore";
            this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
            // 
            // tsbMinimize
            // 
            this.tsbMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbMinimize, "tsbMinimize");
            this.tsbMinimize.Name = "tsbMinimize";
            this.tsbMinimize.Click += new System.EventHandler(this.tsbMinimize_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // tsmApprove
            // 
            this.tsmApprove.Name = "tsmApprove";
            resources.ApplyResources(this.tsmApprove, "tsmApprove");
            this.tsmApprove.Tag = "approve";
            // 
            // tsmReject
            // 
            this.tsmReject.Name = "tsmReject";
            resources.ApplyResources(this.tsmReject, "tsmReject");
            this.tsmReject.Tag = "reject";
            // 
            // tsmSubmit
            // 
            this.tsmSubmit.Name = "tsmSubmit";
            resources.ApplyResources(this.tsmSubmit, "tsmSubmit");
            this.tsmSubmit.Tag = "submit";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsmChecklist
            // 
            this.tsmChecklist.Name = "tsmChecklist";
            resources.ApplyResources(this.tsmChecklist, "tsmChecklist");
            this.tsmChecklist.Tag = "checklist";
            // 
            // tsmWorkflow
            // 
            this.tsmWorkflow.Name = "tsmWorkflow";
            resources.ApplyResources(this.tsmWorkflow, "tsmWorkflow");
            this.tsmWorkflow.Tag = "workflow";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsmViewMOM
            // 
            this.tsmViewMOM.Name = "tsmViewMOM";
            resources.ApplyResources(this.tsmViewMOM, "tsmViewMOM");
            this.tsmViewMOM.Tag = "viewmom";
            // 
            // tsmViewDocDetails
            // 
            this.tsmViewDocDetails.Name = "tsmViewDocDetails";
            resources.ApplyResources(this.tsmViewDocDetails, "tsmViewDocDetails");
            // 
            // frmNewFO
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelmain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmNewFO";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewFO_FormClosing);
            this.Load += new System.EventHandler(this.frmNewFO_Load);
            this.Resize += new System.EventHandler(this.frmNewFO_Resize);
            this.panelmain.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPartAdd)).EndInit();
            this.cmnuFO.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rISEditQty)).EndInit();
            this.panelDetails.ResumeLayout(false);
            this.panelDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deReleasedOn.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deReleasedOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCreatedOn.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deCreatedOn.Properties)).EndInit();
            this.panelNavBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nBCFO)).EndInit();
            this.panelToolStrip.ResumeLayout(false);
            this.panelToolStrip.PerformLayout();
            this.toolStripNFO.ResumeLayout(false);
            this.toolStripNFO.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelmain;
        private System.Windows.Forms.Panel panelNavBar;
        private System.Windows.Forms.Panel panelToolStrip;
        private DevExpress.XtraNavBar.NavBarControl nBCFO;
        private DevExpress.XtraNavBar.NavBarGroup nBGFOOption;
        private DevExpress.XtraNavBar.NavBarItem nbiCancel;
        private DevExpress.XtraNavBar.NavBarItem nbiRemove;
        private DevExpress.XtraNavBar.NavBarItem nbiRelease;
        private DevExpress.XtraNavBar.NavBarItem nbiSentMail;
        private DevExpress.XtraNavBar.NavBarGroup nbgItemOption;
        private DevExpress.XtraNavBar.NavBarItem nbiAddItem;
        private DevExpress.XtraNavBar.NavBarItem nbiRemoveItem;
        private DevExpress.XtraNavBar.NavBarItem nbiCancelItem;
        private DevExpress.XtraNavBar.NavBarGroup nbgReport;
        private DevExpress.XtraNavBar.NavBarItem nbiFOReport;
        private System.Windows.Forms.ToolStrip toolStripNFO;
        private System.Windows.Forms.ToolStripButton tsmNew;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsmEdit;
        private System.Windows.Forms.ToolStripButton tsmSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsmClear;
        private System.Windows.Forms.ToolStripButton tsmClose;
        private System.Windows.Forms.ToolStripMenuItem tsmApprove;
        private System.Windows.Forms.ToolStripMenuItem tsmReject;
        private System.Windows.Forms.ToolStripMenuItem tsmSubmit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem tsmChecklist;
        private System.Windows.Forms.ToolStripMenuItem tsmWorkflow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsmViewMOM;
        private System.Windows.Forms.ToolStripMenuItem tsmViewDocDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.TextBox txtReleasedBy;
        private System.Windows.Forms.TextBox txtCreatedBy;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox txtProjNo;
        private System.Windows.Forms.Label lblReleasedOn;
        private System.Windows.Forms.Label lblReleasedBy;
        private System.Windows.Forms.Label lblCreatedOn;
        private System.Windows.Forms.Label lblCreatedBy;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Label lblFONo;
        private System.Windows.Forms.TextBox txtFONumber;
        private System.Windows.Forms.Panel panelDetails;
        private System.Windows.Forms.Button btnFONumber;
        private System.Windows.Forms.Button btnSearchProject;
        private System.Windows.Forms.Button btnDelProj;
        private System.Windows.Forms.Panel pnlGrid;
        private DevExpress.XtraGrid.GridControl gridPartAdd;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcPartNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcPartDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcPartGen;
        private DevExpress.XtraGrid.Columns.GridColumn gcQTY;
        private DevExpress.XtraGrid.Columns.GridColumn gcParentPNumber;
        private DevExpress.XtraEditors.DateEdit deCreatedOn;
        private DevExpress.XtraEditors.DateEdit deReleasedOn;
        private DevExpress.XtraGrid.Columns.GridColumn grcStatus;
        private System.Windows.Forms.ContextMenuStrip cmnuFO;
        private System.Windows.Forms.ToolStripMenuItem cmnuAddItem;
        private System.Windows.Forms.ToolStripMenuItem cmnuRemoveItem;
        private System.Windows.Forms.ToolStripMenuItem cmnuCancelItem;
        private System.Windows.Forms.ToolStripMenuItem cmnuShowChangeNotes;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbMinimize;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rISEditQty;
        private System.Windows.Forms.ToolStripButton tsmOpen;
        private System.Windows.Forms.ToolStripButton tsbHelp;
    }
}
