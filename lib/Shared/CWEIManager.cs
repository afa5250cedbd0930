namespace Shared
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;
    using System.Windows.Forms;
    using WBizLogics;

    /// <summary>Applies the custom control properties stored in FORM_CUSTOM_PROPERTIES to a form.</summary>
    public class CWEIManager
    {
        Tools oTools;
        public CWEIManager(ref Tools roTools) { oTools = roTools; }

        /// <summary>
        /// Sets each property stored for the module and form on the control of that name (the form
        /// itself, a control, or a component the form holds, such as a menu item), converting the
        /// stored text with the property's TypeConverter. Returns 1, or 0 with sResult set.
        /// </summary>
        public int Initialise(string sModule, string sForm, ref object oForm, ref string sResult)
        {
            DataSet oDs = null;
            string[] sSql = { "*, SELECT CONTROL_NAME, PROPERTY_NAME, PROPERTY_VALUE FROM FORM_CUSTOM_PROPERTIES WHERE MODULE_NAME = @P0 AND FORM_NAME = @P1" };

            try
            {
                if (oTools.GetData(oTools.Native, sSql, ref oDs, ref sResult, sModule, sForm) != (int)CEnum.ErrorReturn.OK) return (int)CEnum.ErrorReturn.Failed;

                Form oWindow = (Form)oForm;
                foreach (DataRow oRow in oDs.Tables[0].Rows)
                {
                    string sName = oRow["CONTROL_NAME"].ToString();
                    Control[] oFound = oWindow.Controls.Find(sName, true);
                    object oTarget = sName == oWindow.Name ? oWindow
                        : oFound.Length > 0 ? oFound[0]
                        : oWindow.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oWindow);

                    PropertyDescriptor oProperty = TypeDescriptor.GetProperties(oTarget)[oRow["PROPERTY_NAME"].ToString()];
                    oProperty.SetValue(oTarget, oProperty.Converter.ConvertFromInvariantString(oRow["PROPERTY_VALUE"].ToString()));
                }
                return (int)CEnum.ErrorReturn.OK;
            }
            catch (Exception ex)
            {
                sResult = ex.Message;
                return (int)CEnum.ErrorReturn.Failed;
            }
        }
    }
}
