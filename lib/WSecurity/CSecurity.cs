namespace WSecurity
{
    using System;
    using Shared;
    using Shared.Enumerators;

    /// <summary>Checks a login's rights on an object type (SM_USER_RIGHTS).</summary>
    public class CSecurity
    {
        public enum SecurityAccess { Create = 1, Modify = 2, Release = 3, Delete = 4 }

        Tools oTools;
        public CSecurity(ref Tools roTools) { oTools = roTools; }

        public bool SM_CheckSecurity(NucleusEnumerators.Nucleus_Objects eObject, int iInstance, string sLogin, SecurityAccess eAccess, ref string sErr) { throw new NotImplementedException(); }
    }
}
