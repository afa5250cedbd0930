namespace Shared
{
    using System;
    using System.Configuration;
    using System.Data;

    /// <summary>The product's data and session services, configured from the settings (App.config).</summary>
    public class Tools
    {
        public ConnectionStringSettings Native { get { throw new NotImplementedException(); } }
        public string LoginName { get { throw new NotImplementedException(); } }
        public string ApplicationName { get { throw new NotImplementedException(); } }
        public int ServerID { get { throw new NotImplementedException(); } }

        public int GetData(ConnectionStringSettings oConnection, string[] sSql, ref DataSet oDs, ref string sErr) { throw new NotImplementedException(); }
        public int ExecuteSQL(ConnectionStringSettings oConnection, string[] sSql, ref string[] sOut, ref string sErr) { throw new NotImplementedException(); }
        public string CompileSQL(string sText) { throw new NotImplementedException(); }
        public int GetNextID(string sCounter, string sTable, ref int iId, ref string sErr) { throw new NotImplementedException(); }
        public int GetDate(ref string sDateTime, ref string sErr) { throw new NotImplementedException(); }
        public string GetString(string sText, int iTimes) { throw new NotImplementedException(); }
        public string GetMessage(string sField, int iKind, bool bFlag) { throw new NotImplementedException(); }
        public void ErrorLog(string sDetail, string sMessage, string sExtra, string sForm, string sModule) { throw new NotImplementedException(); }
        public void Msg(string sText) { throw new NotImplementedException(); }
        public void Msg() { throw new NotImplementedException(); }
        public void ShowHelp_Event() { throw new NotImplementedException(); }
    }
}
