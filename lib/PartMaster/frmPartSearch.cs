namespace PartMaster
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Shared;

    /// <summary>Finds a part of one BOM category.</summary>
    public class frmPartSearch : Form
    {
        Tools oTools;
        int iBOMCategory;
        public DataSet PropDsSearchResults;

        public frmPartSearch(ref Tools roTools, int iCategory) { oTools = roTools; iBOMCategory = iCategory; }
    }
}
