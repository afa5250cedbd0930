namespace WSecurity
{
    using System;
    using System.Data;
    using Shared;
    using Shared.Enumerators;
    using WBizLogics;

    /// <summary>Checks a login's rights on an object type (SM_USER_RIGHTS).</summary>
    public class CSecurity
    {
        public enum SecurityAccess { Create = 1, Modify = 2, Release = 3, Delete = 4 }

        Tools oTools;
        public CSecurity(ref Tools roTools) { oTools = roTools; }

        /// <summary>True when the login holds that right on the object type (any instance); else false with sErr set.</summary>
        public bool SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects eObject, int iInstance, string sLogin, SecurityAccess eAccess, ref string sErr)
        {
            DataSet oDs = null;
            string[] sSql = { "*, SELECT ACCESS FROM SM_USER_RIGHTS WHERE LOGIN_NAME = @P0 AND OBJECT_ID = @P1 AND ACCESS = @P2" };

            if (oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr, sLogin, (int)eObject, (int)eAccess) != (int)CEnum.ErrorReturn.OK) return false;
            if (oDs.Tables[0].Rows.Count > 0) return true;

            sErr = sLogin + " has no " + eAccess + " right on " + eObject + ".";
            return false;
        }
    }
}
