namespace Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using Factory_Order;
    using Xunit;

    /// <summary>The jobs of the other modules' dialogs, through the forms: project, part, BOM explorer, change notes.</summary>
    public class DialogJobTests
    {
        static DataGridView Grid(Form f) { return Kit.All(f).OfType<DataGridView>().First(); }

        /// <summary>Answers a pick dialog: types the prefix, selects the first row shown, presses OK.</summary>
        static Action<Form> Pick(string sPrefix)
        {
            return f =>
            {
                Kit.All(f).OfType<TextBox>().First().Text = sPrefix;
                Grid(f).ClearSelection();
                Grid(f).Rows[0].Selected = true;
                Kit.Press(f, "OK");
            };
        }

        [Fact]
        public void ProjectButtonFillsTheProjectAndAddItemWithoutBomSaysSo()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                Kit.Project("P-100", "C-1", 2);
                Kit.Project("Q-1");
                Shared.Tools t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t));
                Kit.Get<ToolStripButton>(f, "tsmNew").PerformClick();
                using (Kit.Answer(Pick("Q"))) Kit.Get<Button>(f, "btnSearchProject").PerformClick();
                Assert.Equal("Q-1", Kit.Get<TextBox>(f, "txtProjNo").Text);
                using (var a = Kit.Answer("OK"))
                {
                    Kit.Get<DevExpress.XtraNavBar.NavBarItem>(f, "nbiAddItem").PerformClick();
                    Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_2149") }, a.Seen);
                }
            });
        }

        [Fact]
        public void AddItemTakesTheChosenBomLinesOnceAndDeleteClearsThem()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                Kit.Project("P-100", "C-1", 2, "C-2", 5);
                Kit.Sql("INSERT INTO BOM_DTL (BOM_ID, CHILD_PART_ID, QTY) VALUES (" + Kit.Bom(Kit.Part("C-2")) + ", " + Kit.Part("C-3") + ", 7)");
                Shared.Tools t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t));
                Kit.Get<ToolStripButton>(f, "tsmNew").PerformClick();
                using (Kit.Answer(Pick("P-1"))) Kit.Get<Button>(f, "btnSearchProject").PerformClick();
                // First level shown first; the user switches to all levels and takes every line.
                using (Kit.Answer((Action<Form>)(v => { Kit.Press(v, "Switch View"); Grid(v).SelectAll(); Kit.Press(v, "OK"); })))
                    Kit.Get<DevExpress.XtraNavBar.NavBarItem>(f, "nbiAddItem").PerformClick();
                // The explorer opens again on all levels; the lines already there are skipped.
                int iShown = 0;
                using (Kit.Answer((Action<Form>)(v => { iShown = Grid(v).Rows.Count; Grid(v).SelectAll(); Kit.Press(v, "OK"); })))
                    Kit.Get<ToolStripMenuItem>(f, "cmnuAddItem").PerformClick();
                Assert.Equal(3, iShown);

                Kit.Get<TextBox>(f, "txtFONumber").Text = "FO-1";
                using (Kit.Answer("OK", "OK")) Kit.Get<ToolStripButton>(f, "tsmSave").PerformClick();
                DataTable oDt = Kit.Rows("SELECT PM.PART_NO, FD.QTY, PP.PART_NO AS PARENT FROM FO_DTL FD INNER JOIN PART_MASTER PM ON PM.PART_ID = FD.PART_ID" +
                    " INNER JOIN BOM_HDR BH ON BH.BOM_ID = FD.BOM_ID INNER JOIN PART_MASTER PP ON PP.PART_ID = BH.PARENT_PART_ID ORDER BY PM.PART_NO");
                Assert.Equal("C-1 2 P-100,C-2 5 P-100,C-3 7 C-2", string.Join(",", oDt.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + r[2])));

                Kit.Get<Button>(f, "btnDelProj").PerformClick();
                Assert.Equal("", Kit.Get<TextBox>(f, "txtProjNo").Text + Kit.Get<TextBox>(f, "txtFONumber").Text);
                Assert.Null(Kit.Get<GridControl>(f, "gridPartAdd").DataSource);
            });
        }

        [Fact]
        public void AdvancedSearchFindsByTheChosenProjectAndPart()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                Kit.Order("FO-1", "P-100", 1, "C-1", 2);
                Kit.Order("FO-2", "P-100", 1, "C-2", 2);
                Kit.Order("FO-3", "P-200", 1, "C-1", 2);
                Shared.Tools t = Kit.Tools;
                frmSearchFO f = Kit.Show(new frmSearchFO(ref t));
                Kit.Get<ToolStripButton>(f, "tsbtnAdvanced").PerformClick();
                using (Kit.Answer(Pick("P-1"))) Kit.Get<Button>(f, "btnSearchProject").PerformClick();
                using (Kit.Answer(Pick("C-1"))) Kit.Get<Button>(f, "btnBrowsePartNo").PerformClick();
                Kit.Get<ToolStripButton>(f, "tsbtnSearch").PerformClick();
                DataView oShown = (DataView)Kit.Get<GridControl>(f, "grdFOSearch").DataSource;
                Assert.Equal(new[] { "FO-1" }, oShown.Cast<DataRowView>().Select(r => r["FO_NO"].ToString()));

                Kit.Get<Button>(f, "btnDelProj").PerformClick();
                Assert.Equal("", Kit.Get<TextBox>(f, "txtProjNo").Text);
            });
        }

        [Fact]
        public void ShowChangeNotesOpensTheNoteOrTheListOfNotes()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                int iFO = Kit.Order("FO-1", "P-100", 1, "C-1", 2, "C-2", 5, "C-3", 1);
                Kit.Sql("INSERT INTO DCN_MST (DCN_ID, DCN_REF_NO, CR_ID, DCN_DESC) VALUES (1, 'DCN-1', 1, 'New bolt'), (2, 'DCN-2', 1, 'A'), (3, 'DCN-3', 1, 'B')",
                    "INSERT INTO DCN_OBJECTS (DCN_ID, OBJECT_TYPE, OBJECT_ID, REVISION_NO) VALUES (1, 1, " + Kit.Part("C-1") + ", 1), (2, 1, " +
                    Kit.Part("C-2") + ", 1), (3, 1, " + Kit.Part("C-2") + ", 1)");
                Shared.Tools t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t, ref iFO));
                DataGridView oLines = Kit.Get<GridControl>(f, "gridPartAdd").Grid;
                Func<string, Kit.Answers, Kit.Answers> ShowNotes = (sPart, a) =>
                {
                    foreach (DataGridViewRow r in oLines.Rows) r.Selected = ((DataRowView)r.DataBoundItem)["PART_NO"].ToString() == sPart;
                    using (a) Kit.Get<ToolStripMenuItem>(f, "cmnuShowChangeNotes").PerformClick();
                    return a;
                };

                Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_2078") }, ShowNotes("C-3", Kit.Answer("OK")).Seen);
                string sParts = null;
                Assert.Equal(new[] { "Change Note DCN-1" }, ShowNotes("C-1", Kit.Answer((Action<Form>)(d =>
                {
                    sParts = string.Join(",", Grid(d).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " rev " + r.Cells[2].Value));
                    Kit.Press(d, "Close");
                }))).Seen);
                Assert.Equal("C-1 rev 1", sParts);

                // Several notes: the list opens; Show opens the second one, then Close closes the list.
                Form oList = null;
                string sSecond = null;
                var oSeen = ShowNotes("C-2", Kit.Answer(
                    (Action<Form>)(l =>
                    {
                        oList = l;
                        sSecond = ((DataView)Kit.Get<GridControl>(l, "grdCN").DataSource)[1]["DCN_REF_NO"].ToString();
                        Grid(l).ClearSelection();
                        Grid(l).Rows[1].Selected = true;
                        l.BeginInvoke((Action)(() => Kit.Press(l, "Show")));
                    }),
                    (Action<Form>)(d => { Kit.Press(d, "Close"); oList.BeginInvoke((Action)(() => Kit.Press(oList, "Close"))); }))).Seen;
                Assert.Equal("Change Note " + sSecond, oSeen[1]);
                Assert.False(oList.Visible);
            });
        }
    }
}
