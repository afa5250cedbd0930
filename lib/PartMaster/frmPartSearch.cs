namespace PartMaster
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;

    /// <summary>Finds a part of one BOM category: PropDsSearchResults holds the chosen part after OK, null after Cancel.</summary>
    public class frmPartSearch : frmPick
    {
        public DataSet PropDsSearchResults;

        public frmPartSearch(ref Tools roTools, int iCategory) : base("Part Search", Parts(roTools, iCategory), "PART_NO", false) { }

        static DataTable Parts(Tools oTools, int iCategory)
        {
            DataSet oDs = new DataSet();
            string sErr = string.Empty;
            if (oTools.GetData(oTools.Native, new string[] { "*, SELECT PART_NO, PART_DESC, PART_ID FROM PART_MASTER WHERE BOM_CATEGORY = @P0 ORDER BY PART_NO" },
                ref oDs, ref sErr, iCategory) != 1)
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return oDs.Tables.Count > 0 ? oDs.Tables[0] : new DataTable();
        }

        protected override void Choose()
        {
            base.Choose();
            PropDsSearchResults = new DataSet();
            PropDsSearchResults.Tables.Add(Selected);
        }
    }
}
