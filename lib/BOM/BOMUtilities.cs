namespace BOM
{
    using System;
    using Shared;

    public class BOMUtilities
    {
        Tools oTools;
        public BOMUtilities(ref Tools roTools) { oTools = roTools; }

        public int GetLastCachedBOMView(ref int iStatus, ref string sErr) { throw new NotImplementedException(); }
    }
}
