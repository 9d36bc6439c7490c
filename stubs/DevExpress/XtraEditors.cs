// Stand-in for the DevExpress XtraEditors library, which no package registry serves: plain
// WinForms controls with only the members that the program calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    /// <summary>
    /// Colours and font that a control takes over from its own defaults where Options say so.
    /// </summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return _options; } }

        internal void ApplyTo(Control control)
        {
            if (_options.UseBackColor) control.BackColor = BackColor;
            if (_options.UseForeColor) control.ForeColor = ForeColor;
            if (_options.UseFont) control.Font = Font;
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form that follows the default look and feel: its colour changes with the skin and style.
    /// </summary>
    public class XtraForm : Form
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return _appearance; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UserLookAndFeel.Default.StyleChanged -= OnLookAndFeelChanged;
            UserLookAndFeel.Default.StyleChanged += OnLookAndFeelChanged;
            ApplyLookAndFeel();
        }

        private void OnLookAndFeelChanged(object sender, EventArgs e)
        {
            ApplyLookAndFeel();
        }

        private void ApplyLookAndFeel()
        {
            if (SkinManager.AllowFormSkins) BackColor = UserLookAndFeel.Default.GetBackColor();
            _appearance.ApplyTo(this);
        }

        /// <summary>
        /// A closed form stops following the look and feel and lets go of its owner and owned
        /// forms. So a dialog that is never disposed can be collected, and Mono's finalizer, which
        /// lays out the forms it lets go of, has none left (that fails as the program ends).
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            UserLookAndFeel.Default.StyleChanged -= OnLookAndFeelChanged;
            foreach (Form owned in OwnedForms) RemoveOwnedForm(owned);
            Owner = null;
        }

        protected override void Dispose(bool disposing)
        {
            UserLookAndFeel.Default.StyleChanged -= OnLookAndFeelChanged;
            base.Dispose(disposing);
        }
    }

    public class SimpleButton : Button
    {
    }

    public class TextEdit : TextBox
    {
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return _appearance; } }

        public LabelControl()
        {
            AutoSize = true;
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; }
            set { AutoSize = value != LabelAutoSizeMode.None; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _appearance.ApplyTo(this);
        }
    }

    /// <summary>
    /// A combo whose items are those of its repository item, which several editors may share.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox _properties;

        public ComboBoxEdit() : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            _properties = properties;
            foreach (object item in properties.Items) Items.Add(item);
            properties.Items.ItemAdded += delegate(object item) { Items.Add(item); };
        }

        public RepositoryItemComboBox Properties { get { return _properties; } }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            _properties.RaiseSelectedIndexChanged(this, e);
        }
    }

    /// <summary>
    /// A drop-down list of the rows of its data source that shows DisplayMember and holds
    /// ValueMember as EditValue, which can be data bound.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit _properties = new RepositoryItemLookUpEdit();

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            _properties.Owner = this;
            // An empty lookup writes null back to its bound field, not DBNull, which a string
            // field refuses (and the refusal would hold the form open).
            DataBindings.CollectionChanged += delegate(object sender, CollectionChangeEventArgs e)
            {
                Binding binding = e.Element as Binding;
                if (binding != null) binding.DataSourceNullValue = null;
            };
        }

        public RepositoryItemLookUpEdit Properties { get { return _properties; } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return SelectedValue; }
            set
            {
                if (value == null || value == DBNull.Value) SelectedIndex = -1;
                else SelectedValue = value;
            }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        internal void ApplyProperties()
        {
            DisplayMember = _properties.DisplayMember;
            ValueMember = _properties.ValueMember;
            DataSource = _properties.DataSource;
        }

        internal void FitDropDown()
        {
            int width = Width;
            foreach (object item in Items)
                width = Math.Max(width, TextRenderer.MeasureText(GetItemText(item), Font).Width + 20);
            DropDownWidth = width;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public class EditorButton
    {
        private readonly ButtonPredefines _kind;
        public EditorButton(ButtonPredefines kind) { _kind = kind; }
        public ButtonPredefines Kind { get { return _kind; } }
    }

    public class LookUpColumnInfo
    {
        private readonly string _fieldName;
        public LookUpColumnInfo(string fieldName) { _fieldName = fieldName; }
        public string FieldName { get { return _fieldName; } }
    }

    /// <summary>
    /// The items of a combo repository item; the editors that show them follow each addition.
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event Action<object> ItemAdded;

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            if (ItemAdded != null) ItemAdded(item);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : System.ComponentModel.ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }

        // Settings take effect as they are made, so there is nothing to hold back until EndInit.
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly List<EditorButton> _buttons = new List<EditorButton>();
        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();

        public List<EditorButton> Buttons { get { return _buttons; } }
        public ComboBoxItemCollection Items { get { return _items; } }

        /// <summary>
        /// Raised with the editor whose selection changed as sender.
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        internal void RaiseSelectedIndexChanged(object editor, EventArgs e)
        {
            if (SelectedIndexChanged != null) SelectedIndexChanged(editor, e);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        private readonly List<LookUpColumnInfo> _columns = new List<LookUpColumnInfo>();
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        /// <summary>
        /// The editor these settings belong to; none for an editor of grid cells.
        /// </summary>
        internal LookUpEdit Owner;

        public object DataSource { get { return _dataSource; } set { _dataSource = value; Apply(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value; Apply(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value; Apply(); } }
        public List<LookUpColumnInfo> Columns { get { return _columns; } }
        public BestFitMode BestFitMode { get; set; }

        /// <summary>
        /// Widens the editor's drop-down to its longest entry when BestFitMode resizes the popup.
        /// </summary>
        public void BestFit()
        {
            if (Owner != null && BestFitMode == BestFitMode.BestFitResizePopup) Owner.FitDropDown();
        }

        private void Apply()
        {
            if (Owner != null) Owner.ApplyProperties();
        }
    }
}
