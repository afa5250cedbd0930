/*
 * Reads the connection, login, application name, server id and file paths once from the settings,
 * then opens a new connection for each call. GetData, ExecuteSQL and GetNextID open through Open
 * and build commands through Command, which binds the same value list as @P0, @P1 and so on to
 * every statement. These three catch their errors and return Failed with the message in sErr.
 */
namespace Shared
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Data.Common;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using WBizLogics;

    /// <summary>The product's data and session services, configured from the settings (App.config).</summary>
    public class Tools
    {
        ConnectionStringSettings oNative;
        string sLoginName;
        string sApplicationName;
        int iServerID;
        string sErrorLogFile;
        string sHelpFile;

        public Tools()
        {
            oNative = ConfigurationManager.ConnectionStrings["Native"];
            sLoginName = ConfigurationManager.AppSettings["LoginName"];
            sApplicationName = ConfigurationManager.AppSettings["ApplicationName"];
            // A missing or non-numeric ServerID leaves 0.
            int.TryParse(ConfigurationManager.AppSettings["ServerID"], out iServerID);
            // Both files are named relative to the program's folder.
            sErrorLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ErrorLogFile"]);
            // Path.Combine returns the setting itself when it is an absolute path, and GetFullPath
            // then resolves any .. parts. A missing HelpFile or ErrorLogFile setting makes Combine
            // throw, so the constructor fails.
            sHelpFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["HelpFile"]));
        }

        public ConnectionStringSettings Native { get { return oNative; } }
        public string LoginName { get { return sLoginName; } }
        public string ApplicationName { get { return sApplicationName; } }
        public int ServerID { get { return iServerID; } }

        /// <summary>
        /// Each non-empty element is "NAME, SQL"; NAME * takes the default table name. The values,
        /// if any, are the parameters @P0, @P1, ... of every statement. oDs gets a new DataSet.
        /// </summary>
        public int GetData(ConnectionStringSettings oConnection, string[] sSql, ref DataSet oDs, ref string sErr, params object[] oValues)
        {
            // oDs is replaced before anything can fail, so a caller always gets a DataSet, which
            // is empty after an error.
            oDs = new DataSet();
            try
            {
                DbProviderFactory oFactory = DbProviderFactories.GetFactory(oConnection.ProviderName);
                int iDefault = 0;
                using (DbConnection oCon = Open(oFactory, oConnection))
                {
                    foreach (string sItem in sSql)
                    {
                        if (string.IsNullOrWhiteSpace(sItem)) continue;
                        // The name ends at the first comma, so commas in the SQL are kept. An
                        // element with no comma makes Substring throw, and the call returns
                        // Failed.
                        int iComma = sItem.IndexOf(',');
                        string sName = sItem.Substring(0, iComma).Trim();
                        // The first * becomes Table. With iDefault now 1, the second becomes
                        // Table1 and the third Table2, as the adapter itself would name them.
                        if (sName == "*") sName = iDefault++ == 0 ? "Table" : "Table" + (iDefault - 1);
                        DbDataAdapter oAdapter = oFactory.CreateDataAdapter();
                        oAdapter.SelectCommand = Command(oFactory, oCon, null, sItem.Substring(iComma + 1).Trim(), oValues);
                        oAdapter.Fill(oDs, sName);
                    }
                }
                return (int)CEnum.ErrorReturn.OK;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return (int)CEnum.ErrorReturn.Failed;
            }
        }

        /// <summary>Runs every non-empty statement in one transaction; values as in GetData.</summary>
        public int ExecuteSQL(ConnectionStringSettings oConnection, string[] sSql, ref string[] sOut, ref string sErr, params object[] oValues)
        {
            try
            {
                DbProviderFactory oFactory = DbProviderFactories.GetFactory(oConnection.ProviderName);
                using (DbConnection oCon = Open(oFactory, oConnection))
                using (DbTransaction oTrans = oCon.BeginTransaction())
                {
                    // If any statement throws, the transaction is disposed without Commit and
                    // every earlier statement is rolled back. This keeps a delete and insert pair,
                    // such as the BOM view cache, together. sOut is left as passed.
                    foreach (string sItem in sSql)
                        if (!string.IsNullOrWhiteSpace(sItem)) Command(oFactory, oCon, oTrans, sItem, oValues).ExecuteNonQuery();
                    oTrans.Commit();
                }
                return (int)CEnum.ErrorReturn.OK;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return (int)CEnum.ErrorReturn.Failed;
            }
        }

        /// <summary>
        /// The caller owns the opened connection and disposes it.
        /// </summary>
        DbConnection Open(DbProviderFactory oFactory, ConnectionStringSettings oConnection)
        {
            DbConnection oCon = oFactory.CreateConnection();
            oCon.ConnectionString = oConnection.ConnectionString;
            oCon.Open();
            return oCon;
        }

        DbCommand Command(DbProviderFactory oFactory, DbConnection oCon, DbTransaction oTrans, string sSql, object[] oValues)
        {
            DbCommand oCmd = oFactory.CreateCommand();
            oCmd.Connection = oCon;
            oCmd.Transaction = oTrans;
            oCmd.CommandText = sSql;
            for (int i = 0; i < oValues.Length; i++)
            {
                DbParameter oParam = oCmd.CreateParameter();
                oParam.ParameterName = "@P" + i;
                // Every value is bound by position, whether or not the statement names it, and
                // null is sent as DBNull.
                oParam.Value = oValues[i] ?? DBNull.Value;
                oCmd.Parameters.Add(oParam);
            }
            return oCmd;
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s for use inside a quoted SQL literal.
        /// </summary>
        public string CompileSQL(string sText) { return sText.Replace("'", "''"); }

        /// <summary>Raises the counter's row (COUNTER_NAME, COUNTER_VALUE) of sTable and gives its new value.</summary>
        public int GetNextID(string sCounter, string sTable, ref int iId, ref string sErr)
        {
            try
            {
                DbProviderFactory oFactory = DbProviderFactories.GetFactory(Native.ProviderName);
                using (DbConnection oCon = Open(oFactory, Native))
                using (DbTransaction oTrans = oCon.BeginTransaction())
                {
                    // The raise and the read share the transaction, so the value read is this
                    // call's own increment: COUNTER_VALUE 7 becomes 8 and iId gets 8.
                    Command(oFactory, oCon, oTrans, "UPDATE " + sTable + " SET COUNTER_VALUE = COUNTER_VALUE + 1 WHERE COUNTER_NAME = @P0", new object[] { sCounter }).ExecuteNonQuery();
                    object oValue = Command(oFactory, oCon, oTrans, "SELECT COUNTER_VALUE FROM " + sTable + " WHERE COUNTER_NAME = @P0", new object[] { sCounter }).ExecuteScalar();
                    // When there is no row for the counter, the update changes nothing and the
                    // select returns null; throwing here rolls back and returns Failed.
                    if (oValue == null) throw new Exception("There is no counter " + sCounter + " in " + sTable + ".");
                    iId = Convert.ToInt32(oValue);
                    oTrans.Commit();
                }
                return (int)CEnum.ErrorReturn.OK;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                return (int)CEnum.ErrorReturn.Failed;
            }
        }

        /// <summary>The server's date and time, as text that Convert.ToDateTime reads back.</summary>
        public int GetDate(ref string sDateTime, ref string sErr)
        {
            DataSet oDs = null;
            if (GetData(Native, new string[] { "*, SELECT CURRENT_TIMESTAMP" }, ref oDs, ref sErr) != (int)CEnum.ErrorReturn.OK) return (int)CEnum.ErrorReturn.Failed;
            // ToString uses the current culture, which Convert.ToDateTime also uses by default, so
            // the text reads back under the same settings.
            sDateTime = Convert.ToDateTime(oDs.Tables[0].Rows[0][0]).ToString();
            return (int)CEnum.ErrorReturn.OK;
        }

        /// <summary>
        /// Repeats sText iTimes times: ab and 3 give ababab, 0 gives an empty string, and a
        /// negative count throws.
        /// </summary>
        public string GetString(string sText, int iTimes) { return new StringBuilder().Insert(0, sText, iTimes).ToString(); }

        /// <summary>The catalogue's sentence for that kind of error, around the field's name.</summary>
        public string GetMessage(string sField, int iKind, bool bFlag)
        {
            // The error kind is cast to WBizErrors, and that name is the message key; {0} in the
            // catalogue sentence takes the field name.
            return string.Format(WMsg.MsgManager.GetMessage(((WBizErrors)iKind).ToString()), sField);
        }

        public void ErrorLog(string sDetail, string sMessage, string sExtra, string sForm, string sModule)
        {
            // Appends one tab-separated line per call: local time, module, form, message and
            // detail.
            File.AppendAllText(sErrorLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + sModule + "\t" + sForm + "\t" + sMessage + "\t" + sDetail + Environment.NewLine);
        }

        /// <summary>The host's status line; the start has none, so the text goes to standard output.</summary>
        public void Msg(string sText) { Console.WriteLine(sText); }

        /// <summary>Clears the host's status line; standard output has nothing to clear.</summary>
        public void Msg() { }

        public void ShowHelp_Event()
        {
            try
            {
                // Process.Start opens the file with its associated program. A failure is logged
                // and a failure to log is ignored, so the help event never throws.
                Process.Start(sHelpFile);
            }
            catch (Exception ex)
            {
                try { ErrorLog(ex.ToString(), ex.Message, "", "", "Help"); } catch { }
            }
        }
    }
}
