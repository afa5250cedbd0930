/*
 * Tests the order search window, both as the start screen through Start.Program.OpenOrder and as a
 * form of its own. Seed builds three orders on two projects with distinct creators, dates and
 * statuses. Each criterion of the basic field-and-value search and of the advanced panel therefore
 * narrows the same three rows differently. Shown reads the FO numbers from the grid's view.
 */
namespace Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using Factory_Order;
    using Xunit;

    /// <summary>The start's way through frmSearchFO, and its basic and advanced search.</summary>
    public class SearchTests
    {
        static GridControl Grid(Form f) { return Kit.Get<GridControl>(f, "grdFOSearch"); }

        static string Shown(Form f)
        {
            ColumnView oView = (ColumnView)Grid(f).DefaultView;
            // Reads FO_NO from each of the view's RowCount rows in view order, joined with commas;
            // no rows gives an empty string.
            return string.Join(",", Enumerable.Range(0, oView.RowCount).Select(i => oView.GetRowCellValue(i, "FO_NO")));
        }

        static void Click(Form f, string sItem) { Kit.Get<ToolStripItem>(f, sItem).PerformClick(); }

        static void SelectRow(Form f, int iRow)
        {
            // Clearing first leaves exactly one selected row, the one at the given index.
            Grid(f).Grid.ClearSelection();
            Grid(f).Grid.Rows[iRow].Selected = true;
        }

        /// <summary>FO-A1 open and FO-C3 cancelled on P-1 (C-3 by zed), FO-B2 released on P-2 with part C-2.</summary>
        static Shared.Tools Seed()
        {
            Kit.Reset();
            Kit.Order("FO-A1", "P-1", 1, "C-1", 1);
            Kit.Order("FO-B2", "P-2", 2, "C-2", 1);
            Kit.Order("FO-C3", "P-1", 3, "C-1", 1);
            // FO-C3 gets creator zed and a later creation time, and FO-A1 an earlier one, so date
            // ranges can split the three orders.
            Kit.Sql("UPDATE FO_HDR SET CREATED_BY = 'zed', CREATED_ON = '2026/12/09 09:00' WHERE FO_NO = 'FO-C3'",
                    "UPDATE FO_HDR SET CREATED_ON = '2026/11/01 09:00' WHERE FO_NO = 'FO-A1'");
            return Kit.Tools;
        }

        [Fact]
        public void StartOpensTheChosenOrderAnEmptyOneAfterNewAndNoneWhenLeft()
        {
            Kit.Ui(() =>
            {
                Shared.Tools t = Seed();
                frmNewFO o;
                // Row 1 is FO-B2, since the list shows FO-A1, FO-B2 and FO-C3 in that order;
                // Select returns a form loaded with it.
                using (Kit.Answer((Action<Form>)(f => { Assert.Equal("FO-A1,FO-B2,FO-C3", Shown(f)); SelectRow(f, 1); Click(f, "tsbtnSelect"); })))
                    o = Start.Program.OpenOrder(ref t);
                Assert.Equal("FO-B2", Kit.Get<TextBox>(Kit.Show(o), "txtFONumber").Text);

                using (Kit.Answer((Action<Form>)(f => { SelectRow(f, 2); Kit.Raise(Grid(f).Grid, "OnDoubleClick", EventArgs.Empty); })))
                    o = Start.Program.OpenOrder(ref t);
                Assert.Equal("CANCELLED", Kit.Get<TextBox>(Kit.Show(o), "txtStatus").Text);

                // New gives a form with no order loaded, while Cancel and Escape give null even
                // with a row selected.
                using (Kit.Answer((Action<Form>)(f => Click(f, "tsbNew"))))
                    o = Start.Program.OpenOrder(ref t);
                Assert.Equal("", Kit.Get<TextBox>(Kit.Show(o), "txtFONumber").Text);

                using (Kit.Answer((Action<Form>)(f => { SelectRow(f, 0); Click(f, "tsbtnCancel"); })))
                    Assert.Null(Start.Program.OpenOrder(ref t));
                using (Kit.Answer((Action<Form>)(f => { SelectRow(f, 0); Kit.Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Escape)); })))
                    Assert.Null(Start.Program.OpenOrder(ref t));
            });
        }

        [Fact]
        public void BasicSearchFindsByEachLookForFieldAsTheValueIsTyped()
        {
            Kit.Ui(() =>
            {
                Shared.Tools t = Seed();
                frmSearchFO f = Kit.Show(new frmSearchFO(ref t));
                ToolStripComboBox oField = Kit.Get<ToolStripComboBox>(f, "tsSearchCriteria");
                Action<string, string, string> LookFor = (sField, sValue, sFound) =>
                {
                    // The field is chosen by the column its item text ends with; typing in the
                    // look-for box filters at once, with no search click.
                    oField.SelectedIndex = oField.Items.Cast<string>().ToList().FindIndex(s => s.EndsWith(sField));
                    Kit.Get<ToolStripComboBox>(f, "tsbCmblookFor").Text = sValue;
                    Assert.Equal(sFound, Shown(f));
                };
                // Matching ignores case and takes partial values: fo-b finds FO-B2, p-1 both P-1
                // orders, Z the order created by zed, and bo the released order.
                LookFor("FH.FO_NO", "fo-b", "FO-B2");
                LookFor("OM.ORDER_NO", "p-1", "FO-A1,FO-C3");
                LookFor("FH.CREATED_BY", "Z", "FO-C3");
                LookFor("FH.RELEASED_BY", "bo", "FO-B2");

                oField.SelectedIndex = oField.Items.Cast<string>().ToList().FindIndex(s => s.EndsWith("FH.FO_STATUS"));
                ToolStripComboBox oStatus = Kit.Get<ToolStripComboBox>(f, "tscmbStatus");
                // Choosing the status field filters at once to the open order FO-A1; status index
                // 2 then gives the released order, 3 the cancelled one and 0 all three.
                Assert.Equal("FO-A1", Shown(f));
                foreach (var p in new[] { Tuple.Create(2, "FO-B2"), Tuple.Create(3, "FO-C3"), Tuple.Create(0, "FO-A1,FO-B2,FO-C3") })
                {
                    oStatus.SelectedIndex = p.Item1;
                    Assert.Equal(p.Item2, Shown(f));
                }
            });
        }

        [Fact]
        public void AdvancedSearchCombinesTheCriteriaAndHidingItGivesBasicSearchBack()
        {
            Kit.Ui(() =>
            {
                Shared.Tools t = Seed();
                frmSearchFO f = Kit.Show(new frmSearchFO(ref t));
                Click(f, "tsbtnAdvanced");
                Assert.True(Kit.Get<Panel>(f, "pnlAdvanced").Visible);
                // The advanced panel turns the basic field list off and starts with status <ALL>.
                Assert.False(Kit.Get<ToolStripComboBox>(f, "tsSearchCriteria").Enabled);
                ComboBox oStatus = Kit.Get<ComboBox>(f, "cboFOstatus");
                Assert.Equal("<ALL>", oStatus.Text);

                Func<string> Search = () => { Click(f, "tsbtnSearch"); return Shown(f); };
                Action Clear = () => { Click(f, "tsbtnClear"); Assert.Equal("FO-A1,FO-B2,FO-C3", Shown(f)); };
                oStatus.SelectedIndex = 1;
                // Status index 1 keeps only the open order; Clear restores all rows and the <ALL>
                // status.
                Assert.Equal("FO-A1", Search());
                Clear();
                Assert.Equal("<ALL>", oStatus.Text);

                TextBox oFONo = Kit.Get<TextBox>(f, "txtFONumber");
                oFONo.Text = "FO-B";
                Kit.Raise(oFONo, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal("FO-B2", Shown(f));
                Clear();
                Assert.Equal("", oFONo.Text);

                using (Kit.Answer(Kit.Pick("P-1"))) Kit.Get<Button>(f, "btnSearchProject").PerformClick();
                Kit.Get<TextBox>(f, "txtCreatedBy").Text = "ze";
                // Project P-1 and creator prefix ze together leave FO-C3 alone, so the criteria
                // are combined rather than alternatives.
                Assert.Equal("FO-C3", Search());
                Kit.Get<Button>(f, "btnDelProj").PerformClick();
                Assert.Equal("", Kit.Get<TextBox>(f, "txtProjNo").Text);
                Clear();
                // Picking part C-2 finds the one order with a C-2 line.
                using (Kit.Answer(Kit.Pick("C-2", true))) Kit.Get<Button>(f, "btnBrowsePartNo").PerformClick();
                Assert.Equal("FO-B2", Search());
                Clear();
                Kit.Get<TextBox>(f, "txtReleasedBy").Text = "bo";
                Assert.Equal("FO-B2", Search());
                Clear();

                Func<string, DateTimePicker> Date = s => Kit.Get<DateTimePicker>(f, s);
                Action<string, DateTime?> Set = (s, d) => { Date(s).Checked = d.HasValue; if (d.HasValue) Date(s).Value = d.Value; };
                // Unchecked pickers set no bound. A from-date between the creation times of FO-A1
                // and FO-C3 drops FO-A1, adding an earlier to-date drops FO-C3, and the to-date
                // alone keeps FO-A1 and FO-B2.
                Set("dtpFOcreatedOn", new DateTime(2026, 11, 15));
                Assert.Equal("FO-B2,FO-C3", Search());
                Set("dtpFOcreatedTo", new DateTime(2026, 12, 5));
                Assert.Equal("FO-B2", Search());
                Set("dtpFOcreatedOn", null);
                Assert.Equal("FO-A1,FO-B2", Search());
                Set("dtpFOcreatedTo", null);
                Set("dtpFOreleasedTo", new DateTime(2026, 12, 4));
                // No order is released by the to-date alone, yet from and to on the same day find
                // FO-B2, so a one-day range includes a release made during that day.
                Assert.Equal("", Search());
                Set("dtpFOreleasedOn", new DateTime(2026, 12, 5));
                Set("dtpFOreleasedTo", new DateTime(2026, 12, 5));
                Assert.Equal("FO-B2", Search());

                Click(f, "tsbtnAdvanced");
                Assert.False(Kit.Get<Panel>(f, "pnlAdvanced").Visible);
                ToolStripComboBox oField = Kit.Get<ToolStripComboBox>(f, "tsSearchCriteria");
                Assert.True(oField.Enabled);
                oField.SelectedIndex = 0;
                Kit.Get<ToolStripComboBox>(f, "tsbCmblookFor").Text = "FO-C";
                // Hiding the panel gives the field list back, and basic search filters again as
                // the value is typed.
                Assert.Equal("FO-C3", Shown(f));
            });
        }
    }
}
