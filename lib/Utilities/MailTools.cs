namespace Utilities
{
    using System;
    using System.Data;
    using Shared;
    using Shared.Enumerators;

    /// <summary>Sends the product's mails through SmtpClient as the settings set it.</summary>
    public class MailTools
    {
        Tools oTools;
        public MailTools(ref Tools roTools) { oTools = roTools; }

        public int SendMail(string sFromLogin, DataSet oDsTo, string sSubject, string sMessage, DataSet oDsAttachments, int iUnused, string sObjectType, int iObjectId, Mail.ExternalMailList eExternalList, ref string sErr) { throw new NotImplementedException(); }
    }
}
