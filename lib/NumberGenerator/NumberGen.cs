/*
 * Builds a document number from a stored template. Generate takes the template id directly, or
 * lets the user pick one of a module's templates in a pick list. It then raises that template's
 * counter through RaiseLastNo and fills the format with field values and the new number.
 * RaiseLastNo opens its own connection and transaction from the Native settings rather than going
 * through Tools.GetData. The number used is handed back in a one-row table.
 */
namespace NumberGenerator
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Shared;
    using WBizLogics;

    /// <summary>Makes document numbers from the templates in NGEN_TEMPLATE_MASTER.</summary>
    public class NumberGen
    {
        Tools oTools;
        public NumberGen(ref Tools roTools) { oTools = roTools; }

        /// <summary>
        /// sBy "TEMPLATE": iId is the template; "MODULE": iId is the module and the user picks one of
        /// its templates. sName is the template's format with each &lt;FIELD&gt; replaced by its VALUE in
        /// oDsFields and each run of # by the template's next number, zero-padded to the run.
        /// </summary>
        public int Generate(int iId, string sBy, object oUnused, ref string sName, ref string sErr, DataSet oDsFields, ref DataSet oDsUpdateFlags, ref int iSelectedTemplateId)
        {
            DataSet oDs = null;
            // Any sBy other than MODULE takes iId as the template id as it stands.
            int iTemplateId = iId;
            try
            {
                if (sBy == "MODULE")
                {
                    if (oTools.GetData(oTools.Native, new string[] { "*, SELECT TEMPLATE_ID, TEMPLATE_NAME, TEMPLATE_FORMAT FROM NGEN_TEMPLATE_MASTER WHERE MODULE_ID = @P0 ORDER BY TEMPLATE_NAME" }, ref oDs, ref sErr, iId) != (int)CEnum.ErrorReturn.OK)
                        return (int)CEnum.ErrorReturn.Failed;
                    frmPick oPick = new frmPick("Number Templates", oDs.Tables[0], "TEMPLATE_NAME", false);
                    // Cancel or closing the window gives no OK, and OK with no row selected leaves
                    // Selected empty; both end here.
                    if (oPick.ShowDialog() != DialogResult.OK || oPick.Selected.Rows.Count == 0)
                    {
                        sErr = "No number template was chosen.";
                        return (int)CEnum.ErrorReturn.Failed;
                    }
                    iTemplateId = Convert.ToInt32(oPick.Selected.Rows[0]["TEMPLATE_ID"]);
                    // Only this path writes iSelectedTemplateId; with a template id it keeps the
                    // caller's value.
                    iSelectedTemplateId = iTemplateId;
                }

                if (oTools.GetData(oTools.Native, new string[] { "*, SELECT TEMPLATE_FORMAT FROM NGEN_TEMPLATE_MASTER WHERE TEMPLATE_ID = @P0" }, ref oDs, ref sErr, iTemplateId) != (int)CEnum.ErrorReturn.OK)
                    return (int)CEnum.ErrorReturn.Failed;
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    sErr = "There is no number template " + iTemplateId + ".";
                    return (int)CEnum.ErrorReturn.Failed;
                }

                // The counter is raised and committed before the format is filled, so if a later
                // step throws, the number stays used.
                int iNo = RaiseLastNo(iTemplateId);
                sName = oDs.Tables[0].Rows[0]["TEMPLATE_FORMAT"].ToString();
                // Each FIELD_NAME row replaces every <FIELD_NAME> in the format, and a placeholder
                // with no row is left as it is. oDsFields must have a first table with FIELD_NAME
                // and VALUE.
                foreach (DataRow dr in oDsFields.Tables[0].Rows)
                    sName = sName.Replace("<" + dr["FIELD_NAME"] + ">", dr["VALUE"].ToString());
                // For example, format FO-<SITE>-#### with SITE A1 and LAST_NO raised from 41 to 42
                // gives FO-A1-0042. PadLeft never shortens, so 12345 in #### stays 12345, and
                // every run of # gets the same number.
                sName = Regex.Replace(sName, "#+", m => iNo.ToString().PadLeft(m.Length, '0'));

                oDsUpdateFlags = new DataSet();
                oDsUpdateFlags.Tables.Add();
                oDsUpdateFlags.Tables[0].Columns.Add("TEMPLATE_ID", typeof(int));
                oDsUpdateFlags.Tables[0].Columns.Add("LAST_NO", typeof(int));
                oDsUpdateFlags.Tables[0].Rows.Add(iTemplateId, iNo);
                return (int)CEnum.ErrorReturn.OK;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return (int)CEnum.ErrorReturn.Failed;
            }
        }

        /// <summary>Raises the template's LAST_NO and reads it back in one transaction, so no two callers get the same number.</summary>
        int RaiseLastNo(int iTemplateId)
        {
            DbProviderFactory oFactory = DbProviderFactories.GetFactory(oTools.Native.ProviderName);
            using (DbConnection oCon = oFactory.CreateConnection())
            {
                oCon.ConnectionString = oTools.Native.ConnectionString;
                oCon.Open();
                using (DbTransaction oTrans = oCon.BeginTransaction())
                {
                    object oNo = null;
                    foreach (string sSql in new string[] { "UPDATE NGEN_TEMPLATE_MASTER SET LAST_NO = LAST_NO + 1 WHERE TEMPLATE_ID = @P0",
                                                           "SELECT LAST_NO FROM NGEN_TEMPLATE_MASTER WHERE TEMPLATE_ID = @P0" })
                    {
                        DbCommand oCmd = oFactory.CreateCommand();
                        oCmd.Connection = oCon;
                        oCmd.Transaction = oTrans;
                        oCmd.CommandText = sSql;
                        DbParameter oParam = oCmd.CreateParameter();
                        oParam.ParameterName = "@P0";
                        oParam.Value = iTemplateId;
                        oCmd.Parameters.Add(oParam);
                        // The update's result is overwritten, so after the loop oNo holds the
                        // value the select read back inside the same transaction.
                        oNo = oCmd.ExecuteScalar();
                    }
                    oTrans.Commit();
                    return Convert.ToInt32(oNo);
                }
            }
        }
    }
}
