/*
 * Drives frmNewFO through the dialogs it opens: the project pick, the BOM explorer behind Add
 * item, and the change note windows for a selected line. Each test seeds data through Kit, clicks
 * items by name, answers the windows the click opens, and then checks the text boxes, the line
 * grid, the windows met or the saved FO_DTL rows.
 */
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
        static string Text(Form f, string sBox) { return Kit.Get<TextBox>(f, sBox).Text; }
        static DataGridView Lines(Form f) { return Kit.Get<GridControl>(f, "gridPartAdd").Grid; }

        /// <summary>Clicks a button, tool strip item or nav bar item.</summary>
        static void Click(Form f, string sItem)
        {
            // Buttons, tool strip items and nav bar items share no base type with PerformClick, so
            // the parameterless method is found by reflection; an item without one makes Invoke
            // fail on a null method.
            object o = Kit.Get<object>(f, sItem);
            o.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(o, null);
        }

        static void Select(DataGridView g, string sColumn, string sValue)
        {
            // Every row is set, so rows that don't match are deselected and only rows whose bound
            // column text equals the value stay selected.
            foreach (DataGridViewRow r in g.Rows) r.Selected = ((DataRowView)r.DataBoundItem)[sColumn].ToString() == sValue;
        }

        /// <summary>Selects the line of a part, clicks Show change notes and gives the windows met.</summary>
        static System.Collections.Generic.List<string> ShowNotes(Form f, string sPart, params object[] oSteps)
        {
            Select(Lines(f), "PART_NO", sPart);
            using (var a = Kit.Answer(oSteps))
            {
                Click(f, "cmnuShowChangeNotes");
                return a.Seen;
            }
        }

        /// <summary>Answers the BOM explorer: takes every line shown.</summary>
        static readonly Action<Form> TakeAll = v => { Grid(v).SelectAll(); Kit.Press(v, "OK"); };

        [Fact]
        public void ProjectButtonFillsTheProjectDeleteClearsItAndAddItemWithoutBomSaysSo()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                Kit.Project("P-100", "C-1", 2);
                Kit.Project("Q-1");
                var t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t));
                Click(f, "tsmNew");
                using (Kit.Answer(Kit.Pick("P"))) Click(f, "btnSearchProject");
                using (Kit.Answer(TakeAll)) Click(f, "nbiAddItem");
                Kit.Get<TextBox>(f, "txtFONumber").Text = "FO-1";
                Assert.Equal(1, Lines(f).Rows.Count);

                // Deleting the project also empties the FO number and drops the lines already
                // taken from it.
                Click(f, "btnDelProj");
                Assert.Equal("", Text(f, "txtProjNo") + Text(f, "txtFONumber"));
                Assert.Equal(0, Lines(f).Rows.Count);

                using (Kit.Answer(Kit.Pick("Q"))) Click(f, "btnSearchProject");
                Assert.Equal("Q-1", Text(f, "txtProjNo"));
                // For Q-1 the only window met is the message M_2149, answered OK; no BOM explorer
                // opens.
                using (var a = Kit.Answer("OK"))
                {
                    Click(f, "nbiAddItem");
                    Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_2149") }, a.Seen);
                }
            });
        }

        [Fact]
        public void AddItemTakesTheChosenBomLinesOnceAndSaveWritesThem()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                Kit.Project("P-100", "C-1", 2, "C-2", 5);
                // C-2 gets its own BOM with child C-3 at quantity 7, so C-3 sits one level below
                // the project's first level.
                Kit.Sql("INSERT INTO BOM_DTL (BOM_ID, CHILD_PART_ID, QTY) VALUES (" + Kit.Bom(Kit.Part("C-2")) + ", " + Kit.Part("C-3") + ", 7)");
                var t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t));
                Click(f, "tsmNew");
                using (Kit.Answer(Kit.Pick("P-1"))) Click(f, "btnSearchProject");
                // First level shown; the user switches to all levels. Then the explorer opens on all levels and known parts are skipped.
                using (Kit.Answer((Action<Form>)(v => { Kit.Press(v, "Switch View"); TakeAll(v); }))) Click(f, "nbiAddItem");
                int iShown = 0;
                // The second Add item shows 3 rows, yet the saved rows below hold each of C-1, C-2
                // and C-3 once, so taking them again adds no duplicate line.
                using (Kit.Answer((Action<Form>)(v => { iShown = Grid(v).Rows.Count; TakeAll(v); }))) Click(f, "cmnuAddItem");
                Assert.Equal(3, iShown);

                Kit.Get<TextBox>(f, "txtFONumber").Text = "FO-1";
                using (Kit.Answer("OK", "OK")) Click(f, "tsmSave");
                DataTable oDt = Kit.Rows("SELECT PM.PART_NO, FD.QTY, PP.PART_NO AS PARENT FROM FO_DTL FD INNER JOIN PART_MASTER PM ON PM.PART_ID = FD.PART_ID" +
                    " INNER JOIN BOM_HDR BH ON BH.BOM_ID = FD.BOM_ID INNER JOIN PART_MASTER PP ON PP.PART_ID = BH.PARENT_PART_ID ORDER BY PM.PART_NO");
                // Each line keeps the BOM it came from: C-3 is saved with parent C-2 and the
                // quantity 7 from BOM_DTL, and the others with parent P-100.
                Assert.Equal("C-1 2 P-100,C-2 5 P-100,C-3 7 C-2", string.Join(",", oDt.Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + r[2])));
            });
        }

        [Fact]
        public void ShowChangeNotesOpensTheNoteOrTheListOfNotes()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                int iFO = Kit.Order("FO-1", "P-100", 1, "C-1", 2, "C-2", 5, "C-3", 1);
                Kit.Sql("INSERT INTO DCN_MST (DCN_ID, DCN_REF_NO, CR_ID, DCN_DESC) VALUES (1, 'DCN-1', 1, 'A'), (2, 'DCN-2', 1, 'A'), (3, 'DCN-3', 1, 'B')",
                    "INSERT INTO DCN_OBJECTS (DCN_ID, OBJECT_TYPE, OBJECT_ID, REVISION_NO) VALUES (1, 1, " + Kit.Part("C-1") + ", 1), (2, 1, " +
                    Kit.Part("C-2") + ", 1), (3, 1, " + Kit.Part("C-2") + ", 1)");
                var t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t, ref iFO));
                Click(f, "tsmEdit");
                // C-3 has no change note object, so only the message M_2078 appears.
                Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_2078") }, ShowNotes(f, "C-3", "OK"));
                string sPart = null;
                // C-1 has one note, so its window opens at once; row 0 of its grid gives the part
                // number and the revision 1 stored in DCN_OBJECTS.
                Assert.Equal(new[] { "Change Note DCN-1" }, ShowNotes(f, "C-1", (Action<Form>)(d => { sPart = Grid(d).Rows[0].Cells[0].Value + " rev " + Grid(d).Rows[0].Cells[2].Value; Kit.Press(d, "Close"); })));
                Assert.Equal("C-1 rev 1", sPart);

                // Several notes: the list opens; Show opens the selected one, then Close closes the list.
                Form oList = null;
                var oSeen = ShowNotes(f, "C-2", (Action<Form>)(l =>
                {
                    oList = l;
                    Select(Grid(l), "DCN_REF_NO", "DCN-3");
                    // BeginInvoke queues the press so it runs after this answer returns, while the
                    // list is still up; the note it opens gets the second answer.
                    l.BeginInvoke((Action)(() => Kit.Press(l, "Show")));
                }), (Action<Form>)(d => { Kit.Press(d, "Close"); oList.BeginInvoke((Action)(() => Kit.Press(oList, "Close"))); }));
                // oSeen[0] is the list and oSeen[1] the note. The note is DCN-3 although DCN-2
                // also names C-2, so the selected row decides which one opens.
                Assert.Equal("Change Note DCN-3", oSeen[1]);
                Assert.False(oList.Visible);
            });
        }
    }
}
