/*
 * Exercises frmNewFO on single orders: each test resets the data, builds orders or projects, opens
 * the form and clicks items only after checking they are enabled. Results are read both from the
 * form's boxes and line grid and from FO_HDR and FO_DTL, as strings compared whole. Clicks take a
 * list of answers for the windows they open and return those windows' texts.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraNavBar;
    using Factory_Order;
    using Xunit;

    /// <summary>The jobs of frmNewFO on one order: show, save, security, release/cancel/remove, items, toolbar.</summary>
    public class OrderTests
    {
        /// <summary>
        /// Maps message codes to their texts through WMsg.MsgManager, in order, so a list of
        /// windows met can be compared with the expected messages.
        /// </summary>
        static string[] M(params string[] sCodes) { return sCodes.Select(WMsg.MsgManager.GetMessage).ToArray(); }
        static frmNewFO Open(int iId) { Shared.Tools t = Kit.Tools; return Kit.Show(new frmNewFO(ref t, ref iId)); }
        static frmNewFO New() { Shared.Tools t = Kit.Tools; return Kit.Show(new frmNewFO(ref t)); }
        static string Txt(Form f, string sName) { return Kit.Get<TextBox>(f, sName).Text; }

        // Whether the user can use that control, toolbar, menu or nav bar item.
        static bool On(Form f, string sName)
        {
            object o = Kit.Get<object>(f, sName);
            var i = o as ToolStripItem;
            // A tool strip item counts as usable only when its owning strip is enabled too;
            // anything that is neither a nav bar item nor a tool strip item must be a Control, or
            // the cast throws.
            return o is NavBarItem ? ((NavBarItem)o).Enabled : i != null ? i.Enabled && i.Owner.Enabled : ((Control)o).Enabled;
        }

        // Clicks what the user can reach, answering the windows that open; gives their texts.
        static List<string> Click(Form f, string sName, params object[] oAnswers)
        {
            // The item name is the failure message, so a test fails on anything a user could not
            // reach.
            Assert.True(On(f, sName), sName);
            object o = Kit.Get<object>(f, sName);
            using (var a = Kit.Answer(oAnswers))
            {
                o.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(o, null);
                return a.Seen;
            }
        }

        // Answers a pick list (project, BOM explorer): takes every row shown, OK.
        static readonly Action<Form> Take = d =>
        {
            // Selects every row of the dialog's first grid, so all project or BOM lines offered
            // are taken.
            foreach (DataGridViewRow r in Kit.All(d).OfType<DataGridView>().First().Rows) r.Selected = true;
            Kit.Press(d, "OK");
        };

        static DataGridView Lines(Form f) { return Kit.Get<GridControl>(f, "gridPartAdd").Grid; }
        static IEnumerable<DataGridViewRow> Rows(Form f) { return Lines(f).Rows.Cast<DataGridViewRow>(); }
        static string Part(DataGridViewRow r) { return Convert.ToString(r.Cells["gcPartNo"].Value); }
        static void Select(Form f, params string[] sParts) { foreach (DataGridViewRow r in Rows(f)) r.Selected = sParts.Contains(Part(r)); }

        // The lines as shown (part, quantity, status), the header, and the same in the database.
        static string Shown(Form f) { return string.Join(",", Rows(f).Select(r => Part(r) + " " + Convert.ToDouble(r.Cells["gcQTY"].Value) + " " + r.Cells["grcStatus"].Value).OrderBy(s => s)); }
        /// <summary>
        /// The five header boxes joined with '|': an empty box leaves nothing between bars, so a
        /// cleared form gives '||||'.
        /// </summary>
        static string Head(Form f) { return string.Join("|", new[] { "txtFONumber", "txtProjNo", "txtStatus", "txtCreatedBy", "txtReleasedBy" }.Select(n => Txt(f, n))); }

        static void Key(Form f, string sPart, string sQty)
        {
            DataGridView g = Lines(f);
            // Makes the quantity cell of that part's line current; First throws if no line shows
            // the part.
            g.CurrentCell = Rows(f).First(r => Part(r) == sPart).Cells["gcQTY"];
            // BeginEdit returns false for a cell that can't be edited, so a read-only grid fails
            // here instead of silently keeping the old quantity.
            Assert.True(g.BeginEdit(true));
            g.EditingControl.Text = sQty;
            g.EndEdit();
        }

        // Right-clicks the lines: the context menu items then offered.
        static string Offered(Form f)
        {
            ContextMenuStrip m = Kit.Get<ContextMenuStrip>(f, "cmnuFO");
            Assert.True(m.Enabled);
            m.Show(Lines(f), 10, 10);
            // Only enabled menu items are listed, in menu order, each without its first four
            // characters, so cmnuAddItem shows as AddItem.
            string s = string.Join(",", m.Items.OfType<ToolStripMenuItem>().Where(i => i.Enabled).Select(i => i.Name.Substring(4)));
            m.Close();
            return s;
        }
        static string Hdr(int iFO)
        {
            DataTable t = Kit.Rows("SELECT FO_NO, ORDER_NO, CREATED_BY, FO_STATUS, RELEASED_BY, RELEASED_ON FROM FO_HDR FH LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = FH.ORDER_ID WHERE FO_ID = " + iFO);
            // Gives an empty string when no row exists, which shows a removed order; dates are cut
            // to minutes, and null fields print as empty.
            return t.Rows.Count == 0 ? "" : string.Join("|", t.Rows[0].ItemArray.Select(o => o is DateTime ? ((DateTime)o).ToString("yyyy-MM-dd HH:mm") : o.ToString()));
        }
        static string Dtl(int iFO)
        {
            return string.Join(",", Kit.Rows("SELECT PM.PART_NO, FD.QTY, FD.STATUS FROM FO_DTL FD INNER JOIN PART_MASTER PM ON PM.PART_ID = FD.PART_ID WHERE FD.FO_ID = " +
                iFO + " ORDER BY PM.PART_NO").Rows.Cast<DataRow>().Select(r => r[0] + " " + Convert.ToDouble(r[1]) + " " + r[2]));
        }
        static int Count(string sSql) { return Convert.ToInt32(Kit.Scalar(sSql)); }

        [Fact]
        public void ShowsHeaderStatusAndLinesAndOffersEditForOpenAndReleasedOnly() => Kit.Ui(() =>
        {
            Kit.Reset();
            int iOpen = Kit.Order("FO-1", "P-1", 1, "C-1", 2, "C-2", 5);
            // C-2 is set to status 3, so the open order shows one open and one cancelled line;
            // statuses 1, 2 and 3 display as OPEN, RELEASED and CANCELLED.
            Kit.Sql("UPDATE FO_DTL SET STATUS = 3 WHERE PART_ID = " + Kit.Part("C-2"));
            int iRel = Kit.Order("FO-2", "P-1", 2, "C-1", 4);
            frmNewFO f = Open(iOpen);
            Assert.Equal("FO-1|P-1|OPEN|admin|", Head(f));
            Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), Convert.ToDateTime(Txt(f, "deCreatedOn")));
            Assert.Equal("C-1 2 OPEN,C-2 5 CANCELLED", Shown(f));
            Assert.True(On(f, "tsmEdit"));

            f = Open(iRel);
            Assert.Equal("FO-2|P-1|RELEASED|admin|boss", Head(f));
            Assert.Equal(new DateTime(2026, 12, 5, 11, 0, 0), Convert.ToDateTime(Txt(f, "deReleasedOn")));
            Assert.Equal("C-1 4 RELEASED", Shown(f));
            Assert.True(On(f, "tsmEdit"));

            f = Open(Kit.Order("FO-3", "P-1", 3, "C-3", 1));
            Assert.Equal("FO-3|P-1|CANCELLED|admin|", Head(f));
            Assert.Equal("C-3 1 CANCELLED", Shown(f));
            Assert.False(On(f, "tsmEdit"));
        });

        [Fact]
        public void SaveInsertsANewOrderFromTheCounterAndReplacesTheLinesOfAnEditedOne() => Kit.Ui(() =>
        {
            Kit.Reset();
            Kit.Project("P-1", "C-1", 2, "C-2", 5);
            string sCounter = "SELECT COUNTER_VALUE FROM SYS_COUNTERS WHERE COUNTER_NAME = 'FO_ID'";
            // The counter is read first, so the test can show that refused saves take no number
            // and the first good save takes exactly the next one.
            int iFO = Count(sCounter) + 1;
            frmNewFO f = New();
            Click(f, "btnSearchProject", Take);
            // Each refused save shows one message: M_1979 before a number is typed and M_1757
            // after it, while the order still has no lines.
            Assert.Equal(M("M_1979"), Click(f, "tsmSave", "OK"));
            Kit.Get<TextBox>(f, "txtFONumber").Text = "FO-9";
            Assert.Equal(M("M_1757"), Click(f, "tsmSave", "OK"));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM FO_HDR") + Count("SELECT COUNT(*) FROM FO_DTL"));
            Assert.Equal(iFO - 1, Count(sCounter));

            Click(f, "nbiAddItem", Take);
            Assert.Empty(Click(f, "tsmSave"));
            Assert.Equal(iFO, Count(sCounter));
            // The Hdr fields are FO number, project, creator and status 1, with release by and
            // release on empty.
            Assert.Equal("FO-9|P-1|admin|1||", Hdr(iFO));
            Assert.Equal("C-1 2 1,C-2 5 1", Dtl(iFO));
            Assert.Equal("C-1 2 OPEN,C-2 5 OPEN", Shown(f));
            Assert.Equal("OPEN", Txt(f, "txtStatus"));

            Click(f, "tsmEdit");
            Key(f, "C-1", "7");
            // A line the database refuses keeps every line of the order as it was.
            Key(f, "C-2", "5000");
            // The check constraint makes the 5000 quantity fail in the database; Dtl below shows
            // that the edited 7 wasn't kept either.
            Kit.Sql("ALTER TABLE FO_DTL ADD CONSTRAINT QTY_LIMIT CHECK (QTY < 1000)");
            try { Assert.Single(Click(f, "tsmSave", "OK")); }
            finally { Kit.Sql("ALTER TABLE FO_DTL DROP CONSTRAINT QTY_LIMIT"); }
            Assert.Equal("C-1 2 1,C-2 5 1", Dtl(iFO));
            Select(f, "C-2");
            // Removing C-2 asks M_287; the save after it stores only C-1 with the new quantity 7,
            // and the header stays the only one.
            Assert.Equal(M("M_287"), Click(f, "nbiRemoveItem", "OK"));
            Assert.Empty(Click(f, "tsmSave"));
            Assert.Equal("FO-9|P-1|admin|1||", Hdr(iFO));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM FO_HDR"));
            Assert.Equal("C-1 7 1", Dtl(iFO));
        });

        [Fact]
        public void EditNewReleaseCancelAndRemoveNeedTheirRight() => Kit.Ui(() =>
        {
            Kit.Reset();
            int iFO = Kit.Order("FO-1", "P-1", 1, "C-1", 2);
            string[] sActions = { "tsmNew", "tsmEdit", "nbiRelease", "nbiRemove" };
            // Each pass removes one right and tries its action. The message names that right, the
            // edit controls stay off, and the right is put back.
            for (int i = 1; i <= 4; i++)
            {
                // Only the right the action needs (1 Create, 2 Modify, 3 Release, 4 Delete) is taken away.
                Kit.Sql("DELETE FROM SM_USER_RIGHTS WHERE ACCESS = " + i);
                frmNewFO f = Open(iFO);
                if (i == 1) Click(f, "tsmClear");
                List<string> lstSeen = Click(f, sActions[i - 1], "OK");
                // The cast turns the pass number into its SecurityAccess name, which must appear
                // in the single message.
                Assert.Contains(((WSecurity.CSecurity.SecurityAccess)i).ToString(), lstSeen.Single());
                Assert.False(On(f, "btnSearchProject") || On(f, "tsmSave"), sActions[i - 1]);
                Kit.Sql("INSERT INTO SM_USER_RIGHTS (LOGIN_NAME, OBJECT_ID, ACCESS) VALUES ('admin', 12, " + i + ")");
            }
            // After all four refusals the order is unchanged: status 1 and no release.
            Assert.Equal("FO-1|P-1|admin|1||", Hdr(iFO));

            // Cancelling an order needs the Modify right.
            int iRel = Kit.Order("FO-2", "P-1", 2, "C-1", 2);
            Kit.Sql("DELETE FROM SM_USER_RIGHTS WHERE ACCESS = 2");
            Assert.Contains("Modify", Click(Open(iRel), "nbiCancel", "OK").Single());
            Assert.StartsWith("FO-2|P-1|admin|2|", Hdr(iRel));
            Kit.Sql("INSERT INTO SM_USER_RIGHTS (LOGIN_NAME, OBJECT_ID, ACCESS) VALUES ('admin', 12, 2)");

            frmNewFO g = Open(iFO);
            Assert.Empty(Click(g, "tsmEdit"));
            Assert.True(On(g, "tsmSave"));
            // With every right back, Release and Remove reach their confirmation messages, which
            // are answered Cancel here.
            Assert.Equal(M("M_262"), Click(g, "nbiRelease", "Cancel"));
            Assert.Equal(M("M_280"), Click(g, "nbiRemove", "Cancel"));
            Click(g, "tsmClear");
            Assert.Empty(Click(g, "tsmNew"));
            Assert.True(On(g, "btnSearchProject"));
        });

        [Fact]
        public void ReleaseCancelAndRemoveFollowTheStatus() => Kit.Ui(() =>
        {
            Kit.Reset();
            int iA = Kit.Order("FO-1", "P-1", 1, "C-1", 2, "C-2", 5);
            int iB = Kit.Order("FO-2", "P-1", 1, "C-3", 3);
            frmNewFO f = Open(iA);
            // Cancel on an open order shows only M_4599; Release then asks M_262 and reports
            // M_1111.
            Assert.Equal(M("M_4599"), Click(f, "nbiCancel", "OK"));
            Assert.Equal(M("M_262", "M_1111"), Click(f, "nbiRelease", "OK", "OK"));
            // Release stores the current user as releaser and a release time in the current year,
            // and sets every line to status 2.
            Assert.StartsWith("FO-1|P-1|admin|2|admin|" + DateTime.Now.Year, Hdr(iA));
            Assert.Equal("C-1 2 2,C-2 5 2", Dtl(iA));
            Assert.Equal("FO-1|P-1|RELEASED|admin|admin", Head(f));
            Assert.Equal("C-1 2 RELEASED,C-2 5 RELEASED", Shown(f));

            // On a released order, Release and Remove are refused with one message each, and
            // Cancel asks M_313.
            Assert.Equal(M("M_1109"), Click(f, "nbiRelease", "OK"));
            Assert.Equal(M("M_1110"), Click(f, "nbiRemove", "OK"));
            Assert.Equal(M("M_313"), Click(f, "nbiCancel", "Cancel"));
            Assert.Equal("C-1 2 2,C-2 5 2", Dtl(iA));
            Click(f, "nbiCancel", "OK");
            Assert.StartsWith("FO-1|P-1|admin|3|admin|", Hdr(iA));
            Assert.Equal("C-1 2 3,C-2 5 3", Dtl(iA));
            Assert.Equal("CANCELLED", Txt(f, "txtStatus"));
            Assert.Equal("C-1 2 CANCELLED,C-2 5 CANCELLED", Shown(f));

            f = Open(iB);
            // Removing an open order deletes its header and lines and clears the form.
            Assert.Equal(M("M_280"), Click(f, "nbiRemove", "OK"));
            Assert.Equal("", Hdr(iB) + Dtl(iB));
            Assert.Equal("||||", Head(f) + Shown(f));
        });

        [Fact]
        public void RemoveAndCancelItemFollowTheMenuRulesAndCancelledLinesAreSavedAs3() => Kit.Ui(() =>
        {
            Kit.Reset();
            int iOpen = Kit.Order("FO-1", "P-1", 1, "C-1", 2, "C-2", 5, "C-3", 1);
            int iRel = Kit.Order("FO-2", "P-1", 2, "C-1", 2, "C-2", 5, "C-3", 1);
            frmNewFO f = Open(iOpen);
            Assert.False(On(f, "cmnuFO"));
            Click(f, "tsmEdit");
            Lines(f).ClearSelection();
            // With no line selected, only Add and Remove are offered; Show change notes appears
            // for exactly one selected line.
            Assert.Equal("AddItem,RemoveItem", Offered(f));
            Select(f, "C-2");
            Assert.Equal("AddItem,RemoveItem,ShowChangeNotes", Offered(f));
            Select(f, "C-2", "C-3");
            Assert.Equal("AddItem,RemoveItem", Offered(f));
            Assert.Equal(M("M_287"), Click(f, "cmnuRemoveItem", "Cancel"));
            Assert.Equal("C-1 2 OPEN,C-2 5 OPEN,C-3 1 OPEN", Shown(f));
            Click(f, "cmnuRemoveItem", "OK");
            Assert.Equal("C-1 2 OPEN", Shown(f));
            Select(f, "C-1");
            Click(f, "nbiRemoveItem", "OK");
            Assert.Equal("", Shown(f));
            Assert.False(On(f, "nbiRemoveItem"));

            f = Open(iRel);
            Click(f, "tsmEdit");
            Select(f, "C-1");
            // On a released order, lines can only be cancelled, not added or removed.
            Assert.Equal("CancelItem,ShowChangeNotes", Offered(f));
            Assert.Equal(M("M_4215"), Click(f, "cmnuCancelItem", "OK"));
            Select(f, "C-1", "C-2");
            // Cancelling C-1 and C-2 together shows M_4215 and then M_3842, where C-1 alone gave
            // only M_4215.
            Assert.Equal(M("M_4215", "M_3842"), Click(f, "nbiCancelItem", "OK", "OK"));
            Assert.Equal("C-1 2 CANCELLED,C-2 5 CANCELLED,C-3 1 RELEASED", Shown(f));
            Key(f, "C-3", "4");
            Assert.Empty(Click(f, "tsmSave"));
            Assert.Equal("FO-2|P-1|admin|2|boss|2026-12-05 11:00", Hdr(iRel));
            // Saving a released order keeps its header, release included, and writes the cancelled
            // lines as 3 and the edited C-3 as quantity 4 at status 2.
            Assert.Equal("C-1 2 3,C-2 5 3,C-3 4 2", Dtl(iRel));
        });

        [Fact]
        public void OpenShowsTheChosenOrderAndDisposesTheOtherWindowShowingIt() => Kit.Ui(() =>
        {
            Kit.Reset();
            int iA = Kit.Order("FO-1", "P-1", 1, "C-1", 2);
            Kit.Order("FO-2", "P-1", 1, "C-2", 3);
            frmNewFO fA = Open(iA);
            frmNewFO fB = New();
            Click(fB, "tsmClear");
            Click(fB, "tsmOpen", (Action<Form>)(s =>
            {
                foreach (DataGridViewRow r in Kit.Get<GridControl>(s, "grdFOSearch").Grid.Rows)
                    r.Selected = ((DataRowView)r.DataBoundItem)["FO_NO"].ToString() == "FO-1";
                Kit.Get<ToolStripButton>(s, "tsbtnSelect").PerformClick();
            }));
            // Select on the search window loads FO-1 into fB, and fA, which already showed FO-1,
            // is disposed.
            Assert.Equal("FO-1|P-1|OPEN|admin|", Head(fB));
            Assert.Equal("C-1 2 OPEN", Shown(fB));
            Assert.True(fA.IsDisposed);
            Assert.False(fB.IsDisposed);
        });

        [Fact]
        public void ClearCloseHelpAndTheWindowButtons() => Kit.Ui(() =>
        {
            Kit.Reset();
            int iFO = Kit.Order("FO-1", "P-1", 1, "C-1", 2);
            frmNewFO f = Open(iFO);
            Click(f, "tsmClear");
            // Clear empties the header, the creation date and the lines, and New and Open become
            // usable.
            Assert.Equal("||||", Head(f) + Txt(f, "deCreatedOn") + Shown(f));
            Assert.True(On(f, "tsmNew") && On(f, "tsmOpen"));
            // Close asks M_314 first: Cancel keeps the window and OK disposes it.
            Assert.Equal(M("M_314"), Click(f, "tsmClose", "Cancel"));
            Assert.True(f.Visible);
            Click(f, "tsmClose", "OK");
            Assert.True(f.IsDisposed);

            // Help: the viewer may fail here; that failure goes to the error log, not out of the click.
            f = Open(iFO);
            string sLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["ErrorLogFile"]);
            Func<string[]> Log = () => File.Exists(sLog) ? File.ReadAllLines(sLog) : new string[0];
            int iLines = Log().Length;
            Click(f, "tsbHelp");
            string sLogged = string.Join("\n", Log().Skip(iLines));
            // A Help click either logs nothing or logs an entry containing a tab-framed Help, and
            // in both cases nothing is thrown out of the click.
            Assert.True(sLogged == "" || sLogged.Contains("\tHelp\t"), sLogged);

            Func<Form, bool> Buttons = g => new[] { "tsbClose", "tsbMinimize", "tsbRestore" }.All(n => Kit.Get<ToolStripButton>(g, n).Visible);
            // The window buttons on the tool strip show only when the form opens maximized.
            Assert.False(Buttons(f));
            Shared.Tools t = Kit.Tools;
            f = new frmNewFO(ref t, ref iFO);
            f.WindowState = FormWindowState.Maximized;
            Assert.True(Buttons(Kit.Show(f)));
            // Without a window manager (Xvfb) the window never changes state: only that these run is seen.
            Click(f, "tsbRestore");
            Click(f, "tsbMinimize");
            Assert.Empty(Click(f, "tsbClose"));
            Assert.True(f.IsDisposed);
        });
    }
}
