namespace Search
{
    using System;
    using System.Data;
    using Shared;

    /// <summary>The product's common search dialogs.</summary>
    public class CommomSearch
    {
        Tools oTools;
        public CommomSearch(ref Tools roTools) { oTools = roTools; }

        public int Get_Order(ref DataSet oDs, bool bMultiSelect, ref string sMsg) { throw new NotImplementedException(); }
    }
}
