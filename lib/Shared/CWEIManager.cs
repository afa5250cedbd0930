namespace Shared
{
    using System;

    /// <summary>Applies the custom control properties stored in FORM_CUSTOM_PROPERTIES to a form.</summary>
    public class CWEIManager
    {
        Tools oTools;
        public CWEIManager(ref Tools roTools) { oTools = roTools; }
        public int Initialise(string sModule, string sForm, ref object oForm, ref string sResult) { throw new NotImplementedException(); }
    }
}
