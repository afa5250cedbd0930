namespace NumberGenerator
{
    using System;
    using System.Data;
    using Shared;

    /// <summary>Makes document numbers from the templates in NGEN_TEMPLATE_MASTER.</summary>
    public class NumberGen
    {
        Tools oTools;
        public NumberGen(ref Tools roTools) { oTools = roTools; }

        public int Generate(int iId, string sBy, object oUnused, ref string sName, ref string sErr, DataSet oDsFields, ref DataSet oDsUpdateFlags, ref int iSelectedTemplateId) { throw new NotImplementedException(); }
    }
}
