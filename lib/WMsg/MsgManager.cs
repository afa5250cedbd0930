/*
 * Looks up a message's text by its code in a CODE=text catalogue, which is embedded in the
 * assembly as WMsg.Messages.txt and read once into a static dictionary; an unknown code comes back
 * unchanged.
 */
namespace WMsg
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>Gives the sentence of a message code from the catalogue Messages.txt (CODE=text, one a line).</summary>
    public static class MsgManager
    {
        static Dictionary<string, string> oCatalogue;

        public static string GetMessage(string sCode)
        {
            if (oCatalogue == null)
            {
                var oRead = new Dictionary<string, string>();
                using (var oReader = new StreamReader(typeof(MsgManager).Assembly.GetManifestResourceStream("WMsg.Messages.txt")))
                {
                    string sLine;
                    while ((sLine = oReader.ReadLine()) != null)
                    {
                        int iEq = sLine.IndexOf('=');
                        // A line with no '=', or one that starts with '=', is skipped; a code that
                        // appears twice keeps its last text.
                        if (iEq > 0) oRead[sLine.Substring(0, iEq).Trim()] = sLine.Substring(iEq + 1).Trim();
                    }
                }
                oCatalogue = oRead;
            }
            string sText;
            return oCatalogue.TryGetValue(sCode, out sText) ? sText : sCode;
        }
    }
}
