/*
 * Covers two frmNewFO jobs against seeded tables. The FO number button builds a number from an
 * NGEN_TEMPLATE_MASTER template for module 12 and the chosen project. Send mail writes its message
 * as a file in a fixed folder, where it is read back. The number test edits shared template rows
 * and puts them back in a finally block.
 */
namespace Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraNavBar;
    using Factory_Order;
    using Xunit;

    /// <summary>The FO number button and Send mail, through frmNewFO.</summary>
    public class MailAndNumberTests
    {
        [Fact]
        public void FONumberComesFromTheOnlyTemplateOrThePickedOneAndNeedsOne()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                Kit.Project("P-7");
                Shared.Tools t = Kit.Tools;
                frmNewFO f = Kit.Show(new frmNewFO(ref t));
                using (Kit.Answer(Kit.Pick("P-7"))) Kit.Get<Button>(f, "btnSearchProject").PerformClick();
                Button b = Kit.Get<Button>(f, "btnFONumber");
                TextBox txt = Kit.Get<TextBox>(f, "txtFONumber");
                object oLast = Kit.Scalar("SELECT LAST_NO FROM NGEN_TEMPLATE_MASTER WHERE TEMPLATE_ID = 1");
                try
                {
                    // With LAST_NO at 41, each click takes the next number, 42 then 43, padded to
                    // four digits, so the counter advances once per click.
                    Kit.Sql("UPDATE NGEN_TEMPLATE_MASTER SET LAST_NO = 41 WHERE TEMPLATE_ID = 1");
                    b.PerformClick();
                    Assert.Equal("FO-P-7-0042", txt.Text);
                    b.PerformClick();
                    Assert.Equal("FO-P-7-0043", txt.Text);

                    // A second module-12 template makes the button ask for a choice: picking Spare
                    // is the one window met, and its format S<PROJ_NO>/### with LAST_NO 6 gives
                    // SP-7/007.
                    Kit.Sql("INSERT INTO NGEN_TEMPLATE_MASTER (TEMPLATE_ID, MODULE_ID, TEMPLATE_NAME, TEMPLATE_FORMAT, LAST_NO) VALUES (99, 12, 'Spare', 'S<PROJ_NO>/###', 6)");
                    using (var a = Kit.Answer(Kit.Pick("Sp")))
                    {
                        b.PerformClick();
                        Assert.Single(a.Seen);
                    }
                    Assert.Equal("SP-7/007", txt.Text);

                    // Moving every module-12 template to -12 leaves none, so the click shows only
                    // M_2140.
                    Kit.Sql("UPDATE NGEN_TEMPLATE_MASTER SET MODULE_ID = -12 WHERE MODULE_ID = 12");
                    using (var a = Kit.Answer("OK"))
                    {
                        b.PerformClick();
                        Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_2140") }, a.Seen);
                    }
                }
                finally
                {
                    // Runs even when an assertion fails, undoing template 99, the module move and
                    // LAST_NO, in that order.
                    Kit.Sql("DELETE FROM NGEN_TEMPLATE_MASTER WHERE TEMPLATE_ID = 99",
                        "UPDATE NGEN_TEMPLATE_MASTER SET MODULE_ID = 12 WHERE MODULE_ID = -12",
                        "UPDATE NGEN_TEMPLATE_MASTER SET LAST_NO = " + oLast + " WHERE TEMPLATE_ID = 1");
                }
            });
        }

        [Fact]
        public void SendMailMailsTheChosenUsersOnlyForAnOpenOrder()
        {
            Kit.Ui(() =>
            {
                Kit.Reset();
                int iOpen = Kit.Order("FO-M-1", "P-8", 1, "C-1", 2);
                int iReleased = Kit.Order("FO-M-2", "P-8", 2, "C-1", 2);
                string sDir = "/tmp/factory-order-test-mail";
                // Emptying the mail folder first lets Single find just the mail this test sends.
                foreach (string s in Directory.GetFiles(sDir)) File.Delete(s);
                Shared.Tools t = Kit.Tools;

                frmNewFO f = Kit.Show(new frmNewFO(ref t, ref iReleased));
                using (var a = Kit.Answer("OK"))
                {
                    Kit.Get<NavBarItem>(f, "nbiSentMail").PerformClick();
                    // For the released order the only window met is M_1968, shown before any user
                    // pick.
                    Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_1968") }, a.Seen);
                }

                f = Kit.Show(new frmNewFO(ref t, ref iOpen));
                NavBarItem nbi = Kit.Get<NavBarItem>(f, "nbiSentMail");
                using (Kit.Answer("Cancel")) nbi.PerformClick();
                // Cancelling the user pick writes no file.
                Assert.Empty(Directory.GetFiles(sDir));

                using (var a = Kit.Answer(Kit.Pick("Adm")))
                {
                    nbi.PerformClick();
                    Assert.Single(a.Seen);
                }
                string sMail = File.ReadAllText(Directory.GetFiles(sDir).Single());
                Assert.Contains("To: admin@factory.example", sMail);
                Assert.Contains("Subject: Factory order FO-M-1", sMail);
                Assert.Contains("project P-8, created by admin, is OPEN.", sMail);
            });
        }
    }
}
