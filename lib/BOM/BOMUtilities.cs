namespace BOM
{
    using System;
    using System.Data;
    using Shared;
    using WBizLogics;

    /// <summary>Keeps the BOM explorer view each login used last (USER_BOM_VIEW.VIEW_STATUS: 0 all levels, 1 first level).</summary>
    public class BOMUtilities
    {
        Tools oTools;
        public BOMUtilities(ref Tools roTools) { oTools = roTools; }

        /// <summary>iStatus: -1 for view 0, -2 for view 1, 0 when none is stored. Returns 1, or another value with sErr.</summary>
        public int GetLastCachedBOMView(ref int iStatus, ref string sErr)
        {
            DataSet oDs = new DataSet();
            int iRetVal = oTools.GetData(oTools.Native, new string[] { "*, SELECT VIEW_STATUS FROM USER_BOM_VIEW WHERE LOGIN_NAME = @P0" }, ref oDs, ref sErr, oTools.LoginName);
            if (iRetVal != (int)CEnum.ErrorReturn.OK) return iRetVal;
            iStatus = oDs.Tables[0].Rows.Count == 0 ? 0 : -1 - Convert.ToInt32(oDs.Tables[0].Rows[0]["VIEW_STATUS"]);
            return (int)CEnum.ErrorReturn.OK;
        }

        /// <summary>Stores the view (0 or 1) for the settings' login. Returns 1, or another value with sErr.</summary>
        public int CacheBOMView(int iView, ref string sErr)
        {
            string[] sOut = null;
            return oTools.ExecuteSQL(oTools.Native, new string[] {
                "DELETE FROM USER_BOM_VIEW WHERE LOGIN_NAME = @P0",
                "INSERT INTO USER_BOM_VIEW (LOGIN_NAME, VIEW_STATUS) VALUES (@P0, @P1)" }, ref sOut, ref sErr, oTools.LoginName, iView);
        }
    }
}
