// DevExpress.Stub: a small working replacement of the DevExpress WinForms controls, built over
// System.Windows.Forms from what the screens in src/win use. It is not DevExpress.
// The editors are the plain WinForms controls: TextEdit a TextBox, ComboBoxEdit a ComboBox,
// DateEdit a DateTimePicker, CheckEdit a CheckBox, SimpleButton a Button.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What editors take as StyleController (the layout control). It carries nothing here.</summary>
    public interface IStyleController { }

    public class XtraForm : Form { }

    /// <summary>Base of the text editors: a text box whose EditValue is its text.</summary>
    public class BaseEdit : TextBox
    {
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }
    }

    public class TextEdit : BaseEdit
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(); }
        public RepositoryItemTextEdit Properties { get; private set; }
    }

    /// <summary>A combo box; Properties.Items are its items and Properties.TextEditStyle its drop-down style.</summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get; private set; }

        public IDXMenuManager MenuManager { get; set; }
        public IStyleController StyleController { get; set; }
    }

    /// <summary>A date picker showing yyyy-MM-dd; EditValue and DateTime are its value.</summary>
    public class DateEdit : DateTimePicker
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "yyyy-MM-dd";
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null ? DateTime.Today : Convert.ToDateTime(value); }
        }

        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>The shown date, also before the control is shown.</summary>
        public override string Text
        {
            get { return Value.ToString(CustomFormat); }
            set { base.Text = value; }
        }
    }

    public class CheckEdit : CheckBox { }

    public class SimpleButton : Button
    {
        public SimpleButton() { ImageUri = new DxImageUri(); }
        public DxImageUri ImageUri { get; private set; }
        public IStyleController StyleController { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum ButtonPredefines { Combo, Ellipsis, Glyph }

    /// <summary>A button of an editor. The WinForms combo box draws its own drop-down button.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; private set; }
    }

    /// <summary>The items of a ComboBoxEdit: the items of the combo box itself.</summary>
    public class ComboBoxItemCollection
    {
        readonly ComboBox owner;

        internal ComboBoxItemCollection(ComboBox owner) { this.owner = owner; }

        public int Add(object item) { return owner.Items.Add(item); }
        public void AddRange(object[] items) { owner.Items.AddRange(items); }
        public void BeginUpdate() { owner.BeginUpdate(); }
        public void EndUpdate() { owner.EndUpdate(); }
    }

    public class CustomDisplayTextEventArgs : EventArgs { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        readonly ComboBox owner;
        TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBox owner)
        {
            this.owner = owner;
            Items = new ComboBoxItemCollection(owner);
            Buttons = new List<EditorButton>();
        }

        public ComboBoxItemCollection Items { get; private set; }
        public List<EditorButton> Buttons { get; private set; }

        /// <summary>Standard lets the user type; the other styles limit the combo to its items.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Checks the validation rules set on it. The screens set none (their setValidationRule
    /// is empty) and the stand-in offers no way to set one, so Validate finds nothing wrong.</summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        public bool Validate() { return true; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
