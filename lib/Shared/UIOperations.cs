namespace Shared
{
    using System;
    using System.Windows.Forms;

    /// <summary>The host's register of open windows, by caption.</summary>
    public class UIOperations
    {
        public enum ExpViewOprTypes { ExpViewRefresh }
        public static event Action<ExpViewOprTypes> ExplorerViewChanged;

        public static void Open(string sCaption, Form oForm) { throw new NotImplementedException(); }
        public static void Rename(string sCaption, Form oForm) { throw new NotImplementedException(); }
        public static void Close(string sCaption, Form oForm) { throw new NotImplementedException(); }
        public static void Close(string sCaption, Form oForm, string sReason) { throw new NotImplementedException(); }
        public void DisposeExistingForm(string sCaption) { throw new NotImplementedException(); }
        public static void ExplorerViewOperations(ExpViewOprTypes eType) { throw new NotImplementedException(); }
    }
}
