namespace Utilities
{
    using System;
    using System.Configuration;
    using System.Data;
    using System.Net.Configuration;
    using System.Net.Mail;
    using Shared;
    using Shared.Enumerators;
    using WBizLogics;

    /// <summary>Sends the product's mails through SmtpClient as the settings set it.</summary>
    public class MailTools
    {
        Tools oTools;
        public MailTools(ref Tools roTools) { oTools = roTools; }

        /// <summary>
        /// One mail from the sender's address (USER_MASTER) to the EMAIL of every row of oDsTo and of
        /// the external list; oDsAttachments, when given, holds the files to attach (FILE_PATH).
        /// </summary>
        public int SendMail(string sFromLogin, DataSet oDsTo, string sSubject, string sMessage, DataSet oDsAttachments, int iUnused, string sObjectType, int iObjectId, Mail.ExternalMailList eExternalList, ref string sErr)
        {
            DataSet oDsFrom = null;
            DataSet oDsExternal = null;
            try
            {
                if (oTools.GetData(oTools.Native, new string[] { "*, SELECT EMAIL FROM USER_MASTER WHERE LOGIN_NAME = @P0" }, ref oDsFrom, ref sErr, sFromLogin) != (int)CEnum.ErrorReturn.OK ||
                    oTools.GetData(oTools.Native, new string[] { "*, SELECT EMAIL FROM EXTERNAL_MAIL_LIST WHERE LIST_ID = @P0" }, ref oDsExternal, ref sErr, (int)eExternalList) != (int)CEnum.ErrorReturn.OK)
                    return (int)CEnum.ErrorReturn.Failed;

                using (MailMessage oMail = new MailMessage())
                {
                    oMail.From = new MailAddress(oDsFrom.Tables[0].Rows[0]["EMAIL"].ToString());
                    foreach (DataRow dr in oDsTo.Tables[0].Rows) oMail.To.Add(dr["EMAIL"].ToString());
                    foreach (DataRow dr in oDsExternal.Tables[0].Rows) oMail.To.Add(dr["EMAIL"].ToString());
                    oMail.Subject = sSubject;
                    oMail.Body = sMessage;
                    if (oDsAttachments != null)
                        foreach (DataRow dr in oDsAttachments.Tables[0].Rows) oMail.Attachments.Add(new Attachment(dr["FILE_PATH"].ToString()));

                    using (SmtpClient oSmtp = new SmtpClient())
                    {
                        // Mono's SmtpClient takes only the network part of <mailSettings><smtp>: the
                        // delivery method and the pickup folder are set from the settings here.
                        SmtpSection oSettings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                        if (oSettings != null)
                        {
                            oSmtp.DeliveryMethod = oSettings.DeliveryMethod;
                            oSmtp.PickupDirectoryLocation = oSettings.SpecifiedPickupDirectory.PickupDirectoryLocation;
                        }
                        oSmtp.Send(oMail);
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
    }
}
