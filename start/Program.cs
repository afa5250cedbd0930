namespace Start
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Windows.Forms;
    using Factory_Order;

    /// <summary>
    /// Plays the host program's part: builds Shared.Tools from the settings (App.config), lets the
    /// user find a factory order in frmSearchFO, then opens frmNewFO for it, or empty for New.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // The module writes doubles into SQL text, so the decimal separator must be '.'.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Application.EnableVisualStyles();
            Shared.Tools oTools = new Shared.Tools();
            frmNewFO oForm = OpenOrder(ref oTools);
            if (oForm != null) Application.Run(oForm);
        }

        /// <summary>frmSearchFO as a dialog; the order chosen there, an empty order after New, null when cancelled.</summary>
        public static frmNewFO OpenOrder(ref Shared.Tools oTools)
        {
            frmSearchFO oSearch = new frmSearchFO(ref oTools);
            oSearch.ShowDialog();
            int iFOId = oSearch.FO_ID;
            if (iFOId != -1) return new frmNewFO(ref oTools, ref iFOId);
            if (oSearch.BIsNewSelected) return new frmNewFO(ref oTools);
            return null;
        }
    }
}
