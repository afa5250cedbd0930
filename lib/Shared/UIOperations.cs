namespace Shared
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>The host's register of open windows, by caption.</summary>
    public class UIOperations
    {
        public enum ExpViewOprTypes { ExpViewRefresh }
        /// <summary>Tells the host's explorer view to act (the start has none).</summary>
        public static event Action<ExpViewOprTypes> ExplorerViewChanged;

        /// <summary>The open windows, in the order they were registered.</summary>
        static List<KeyValuePair<string, Form>> oOpenForms = new List<KeyValuePair<string, Form>>();

        /// <summary>Registers the form under the caption, as the one registered last.</summary>
        public static void Open(string sCaption, Form oForm)
        {
            Close(sCaption, oForm);
            oOpenForms.Add(new KeyValuePair<string, Form>(sCaption, oForm));
        }

        /// <summary>Moves the form's registration from its old caption (its Tag) to the new one.</summary>
        public static void Rename(string sCaption, Form oForm)
        {
            Close(Convert.ToString(oForm.Tag), oForm);
            Open(sCaption, oForm);
        }

        public static void Close(string sCaption, Form oForm)
        {
            oOpenForms.RemoveAll(p => p.Key == sCaption && p.Value == oForm);
        }

        public static void Close(string sCaption, Form oForm, string sReason)
        {
            Close(sCaption, oForm);
        }

        /// <summary>Disposes every form registered under the caption but the one registered last.</summary>
        public void DisposeExistingForm(string sCaption)
        {
            List<KeyValuePair<string, Form>> oSame = oOpenForms.FindAll(p => p.Key == sCaption);
            for (int i = 0; i < oSame.Count - 1; i++)
            {
                oOpenForms.Remove(oSame[i]);
                oSame[i].Value.Dispose();
            }
        }

        public static void ExplorerViewOperations(ExpViewOprTypes eType)
        {
            if (ExplorerViewChanged != null) ExplorerViewChanged(eType);
        }
    }
}
