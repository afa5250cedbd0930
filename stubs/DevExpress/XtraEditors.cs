// Stand-in for the DevExpress WinForms editors (commercial, not served here): the members the
// Factory Order forms use, written on plain Windows Forms.
namespace DevExpress.XtraEditors
{
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;

    /// <summary>A text box holding the date text: the Text the code sets is what it reads back.</summary>
    public class DateEdit : TextBox
    {
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Controls;

    /// <summary>Editor settings; only keeps the designer's values.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>On a grid column (ColumnEdit) it makes the column take numbers only.</summary>
    public class RepositoryItemSpinEdit : RepositoryItem { }

    public class RepositoryItemDateEdit : RepositoryItem
    {
        public RepositoryItem VistaTimeProperties { get; } = new RepositoryItem();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, OK, Delete, Undo, Redo, Plus, Minus, DropDown }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines eKind) { Kind = eKind; }
        public ButtonPredefines Kind { get; set; }
    }
}
