namespace Search
{
    using System;
    using System.Data;
    using Shared;
    using WBizLogics;

    /// <summary>The product's common search dialogs.</summary>
    public class CommomSearch
    {
        Tools oTools;
        public CommomSearch(ref Tools roTools) { oTools = roTools; }

        /// <summary>
        /// Lets the user pick projects (ORDER_MASTER) by order number. Returns 1 and a new DataSet
        /// whose first table holds the chosen rows' ORDER_ID and ORDER_NO (no rows when cancelled);
        /// on a database error another value, with sMsg.
        /// </summary>
        public int Get_Order(ref DataSet oDs, bool bMultiSelect, ref string sMsg)
        {
            DataSet oDsOrders = new DataSet();
            int iRetVal = oTools.GetData(oTools.Native, new string[] { "*, SELECT ORDER_NO, ORDER_ID FROM ORDER_MASTER ORDER BY ORDER_NO" }, ref oDsOrders, ref sMsg);
            if (iRetVal != (int)CEnum.ErrorReturn.OK) return iRetVal;

            using (frmPick oPick = new frmPick("Search Project", oDsOrders.Tables[0], "ORDER_NO", bMultiSelect))
            {
                oPick.ShowDialog();
                oDs = new DataSet();
                oDs.Tables.Add(oPick.Selected);
            }
            return (int)CEnum.ErrorReturn.OK;
        }
    }
}
