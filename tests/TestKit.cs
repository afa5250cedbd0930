namespace Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// What every test shares: one UI thread that runs all forms, the settings' Tools on the test
    /// database, a clean slate of rows, and a user who answers message boxes and dialogs.
    /// </summary>
    public static class Kit
    {
        static readonly BlockingCollection<Action> oWork = new BlockingCollection<Action>();
        static Shared.Tools oTools;

        static Kit()
        {
            var oThread = new Thread(() => { foreach (var a in oWork.GetConsumingEnumerable()) a(); });
            oThread.IsBackground = true;
            oThread.SetApartmentState(ApartmentState.STA);
            oThread.Start();
        }

        public static Shared.Tools Tools { get { return oTools ?? (oTools = new Shared.Tools()); } }

        /// <summary>Runs a test's body on the UI thread and hands back its failure.</summary>
        public static void Ui(Action aBody)
        {
            Exception oFailure = null;
            var oDone = new ManualResetEventSlim();
            oWork.Add(() =>
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
                try { aBody(); } catch (Exception ex) { oFailure = ex; }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    oDone.Set();
                }
            });
            oDone.Wait();
            if (oFailure != null) throw new Exception(oFailure.Message, oFailure);
        }

        /// <summary>Empties the tables that tests fill and gives the login back all its rights.</summary>
        public static void Reset()
        {
            Sql("DELETE FROM FO_DTL", "DELETE FROM FO_HDR", "DELETE FROM ORDER_MASTER", "DELETE FROM BOM_DTL", "DELETE FROM BOM_HDR",
                "DELETE FROM PART_MASTER", "DELETE FROM GENEALOGY", "DELETE FROM DCN_OBJECTS", "DELETE FROM DCN_MST",
                "DELETE FROM USER_BOM_VIEW", "DELETE FROM FORM_CUSTOM_PROPERTIES", "DELETE FROM SM_USER_RIGHTS",
                "INSERT INTO SM_USER_RIGHTS (LOGIN_NAME, OBJECT_ID, ACCESS) SELECT 'admin', 12, A FROM (SELECT 1 AS A UNION SELECT 2 UNION SELECT 3 UNION SELECT 4) R");
        }

        public static void Sql(params string[] sSql)
        {
            string[] sOut = null;
            string sErr = string.Empty;
            Assert.True(Tools.ExecuteSQL(Tools.Native, sSql, ref sOut, ref sErr) == (int)WBizLogics.CEnum.ErrorReturn.OK, sErr);
        }

        public static DataTable Rows(string sSql)
        {
            DataSet oDs = new DataSet();
            string sErr = string.Empty;
            Assert.True(Tools.GetData(Tools.Native, new[] { "*, " + sSql }, ref oDs, ref sErr) == (int)WBizLogics.CEnum.ErrorReturn.OK, sErr);
            return oDs.Tables[0];
        }

        public static object Scalar(string sSql)
        {
            DataTable oDt = Rows(sSql);
            return oDt.Rows.Count == 0 ? null : oDt.Rows[0][0];
        }

        /// <summary>A project whose number is also a part heading a BOM with the given child parts (number, quantity).</summary>
        public static int Project(string sNo, params object[] oChildren)
        {
            int iId = Next("SELECT COALESCE(MAX(ORDER_ID), 0) + 1 FROM ORDER_MASTER");
            Sql("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO) VALUES (" + iId + ", '" + sNo + "')");
            if (oChildren.Length == 0) return iId;
            int iBom = Bom(Part(sNo));
            for (int i = 0; i < oChildren.Length; i += 2)
                Sql("INSERT INTO BOM_DTL (BOM_ID, CHILD_PART_ID, QTY) VALUES (" + iBom + ", " + Part((string)oChildren[i]) + ", " + oChildren[i + 1] + ")");
            return iId;
        }

        /// <summary>A part (revision 1, BOM category BASIC) with its genealogy row; the existing one when the number is known.</summary>
        public static int Part(string sNo)
        {
            object oId = Scalar("SELECT PART_ID FROM PART_MASTER WHERE PART_NO = '" + sNo + "'");
            if (oId != null) return Convert.ToInt32(oId);
            int iId = Next("SELECT COALESCE(MAX(PART_ID), 0) + 1 FROM PART_MASTER");
            Sql("INSERT INTO GENEALOGY (GENO_KEY, GENEALOGY_STRING) VALUES (" + iId + ", 'G/" + sNo + "')",
                "INSERT INTO PART_MASTER (PART_ID, PART_NO, PART_DESC, GENO_KEY, INT_REV_NO, BOM_CATEGORY) VALUES (" + iId + ", '" + sNo + "', 'Desc " + sNo + "', " + iId + ", 1, 3)");
            return iId;
        }

        public static int Bom(int iParentPartId)
        {
            int iId = Next("SELECT COALESCE(MAX(BOM_ID), 0) + 1 FROM BOM_HDR");
            Sql("INSERT INTO BOM_HDR (BOM_ID, PARENT_PART_ID) VALUES (" + iId + ", " + iParentPartId + ")");
            return iId;
        }

        /// <summary>An order of a project with lines (part number, quantity), all at the given status.</summary>
        public static int Order(string sFONo, string sProject, int iStatus, params object[] oLines)
        {
            int iOrder = Convert.ToInt32(Scalar("SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = '" + sProject + "'") ?? Project(sProject));
            int iFO = Next("SELECT COALESCE(MAX(FO_ID), 0) + 1 FROM FO_HDR");
            int iBom = Bom(Part(sProject));
            Sql("INSERT INTO FO_HDR (FO_ID, FO_NO, ORDER_ID, CREATED_BY, CREATED_ON, FO_STATUS" + (iStatus == 2 ? ", RELEASED_BY, RELEASED_ON" : "") +
                ") VALUES (" + iFO + ", '" + sFONo + "', " + iOrder + ", 'admin', '2026/12/01 10:00', " + iStatus + (iStatus == 2 ? ", 'boss', '2026/12/05 11:00'" : "") + ")");
            for (int i = 0; i < oLines.Length; i += 2)
                Sql("INSERT INTO FO_DTL (FO_ID, PART_ID, BOM_ID, QTY, STATUS) VALUES (" + iFO + ", " + Part((string)oLines[i]) + ", " + iBom + ", " + oLines[i + 1] + ", " + iStatus + ")");
            return iFO;
        }

        static int Next(string sSql) { return Convert.ToInt32(Scalar(sSql)); }

        /// <summary>A private field of a form (its controls), as the designer named it.</summary>
        public static T Get<T>(object oForm, string sName)
        {
            return (T)oForm.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oForm);
        }

        /// <summary>Shows a form as the host does and lets its Load run.</summary>
        public static T Show<T>(T oForm) where T : Form
        {
            oForm.Show();
            Application.DoEvents();
            return oForm;
        }

        /// <summary>
        /// Answers the modal windows that open while the returned object lives, one step each, in
        /// order: a string presses the button with that text, an Action gets the window itself.
        /// Seen keeps the text of each message box (or the caption of another window).
        /// </summary>
        public static Answers Answer(params object[] oSteps) { return new Answers(oSteps); }

        public sealed class Answers : IDisposable
        {
            readonly Queue<object> oSteps;
            readonly HashSet<Form> oMet = new HashSet<Form>();
            readonly System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
            public readonly List<string> Seen = new List<string>();
            Exception oFailure;

            public Answers(object[] oAll)
            {
                oSteps = new Queue<object>(oAll);
                foreach (Form f in Application.OpenForms) oMet.Add(f);
                oTimer.Interval = 50;
                oTimer.Tick += delegate { Step(); };
                oTimer.Start();
            }

            void Step()
            {
                Form oDialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !oMet.Contains(f));
                if (oDialog == null) return;
                oMet.Add(oDialog);
                FieldInfo oText = oDialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Seen.Add(oText != null ? (string)oText.GetValue(oDialog) : oDialog.Text);
                object oStep = oSteps.Count > 0 ? oSteps.Dequeue() : "Cancel";
                try
                {
                    if (oStep is Action<Form>) ((Action<Form>)oStep)(oDialog);
                    else Press(oDialog, (string)oStep);
                }
                catch (Exception ex)
                {
                    // A failed step inside the dialog's own loop closes it and fails the test when the answers end.
                    oFailure = oFailure ?? ex;
                    oDialog.Close();
                }
            }

            public void Dispose()
            {
                oTimer.Stop();
                oTimer.Dispose();
                if (oFailure != null) throw new Exception(oFailure.Message, oFailure);
            }
        }

        /// <summary>Answers a pick list: types the prefix, selects the first row shown, presses OK or double-clicks it.</summary>
        public static Action<Form> Pick(string sPrefix, bool bDoubleClick = false)
        {
            return f =>
            {
                All(f).OfType<TextBox>().First().Text = sPrefix;
                DataGridView oGrid = All(f).OfType<DataGridView>().First();
                oGrid.ClearSelection();
                oGrid.Rows[0].Selected = true;
                if (bDoubleClick) Raise(oGrid, "OnDoubleClick", EventArgs.Empty);
                else Press(f, "OK");
            };
        }

        /// <summary>Raises a control's event as the user's key or mouse would, e.g. ("OnKeyDown", new KeyEventArgs(Keys.Escape)).</summary>
        public static void Raise(Control oControl, string sOn, EventArgs e)
        {
            typeof(Control).GetMethod(sOn, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { e });
        }

        /// <summary>Presses the button of a window by its text; a window without one is closed.</summary>
        public static void Press(Form oDialog, string sButton)
        {
            Button oButton = All(oDialog).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == sButton);
            if (oButton != null) oButton.PerformClick();
            else oDialog.Close();
        }

        public static IEnumerable<Control> All(Control oParent)
        {
            foreach (Control c in oParent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
