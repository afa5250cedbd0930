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

        public frmPartSearch(ref Tools roTools, int iCategory) : base("Part Search", Rows(roTools, "*, SELECT PART_NO, PART_DESC, PART_ID FROM PART_MASTER WHERE BOM_CATEGORY = @P0 ORDER BY PART_NO", iCategory), "PART_NO", false) { }

        protected override void Choose()
        {
            base.Choose();
            PropDsSearchResults = new DataSet();
            PropDsSearchResults.Tables.Add(Selected);
        }
    }
}
