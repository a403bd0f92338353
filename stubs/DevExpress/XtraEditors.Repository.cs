// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Repository): written from how ValteVio uses it.
// A repository item holds an editor's settings; editors listen to its Changed event.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private bool readOnly;

        /// <summary>Raised when a setting that changes what the editor shows is changed.</summary>
        internal event EventHandler Changed;

        public string Name { get; set; }
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public BorderStyles BorderStyle { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; OnChanged(); }
        }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        /// <summary>
        /// BeginInit does nothing here, so each setting changed before EndInit raises Changed at
        /// once. DevExpress's BeginInit instead holds change notifications back until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        private protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Builds a control that edits with these settings (used by BarEditItem).</summary>
        internal virtual Control CreateEditor()
        {
            return new TextEdit();
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; OnChanged(); }
        }

        internal override Control CreateEditor()
        {
            return new TextEdit(this);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get { return buttons; } }

        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set { textEditStyle = value; OnChanged(); }
        }
    }

    /// <summary>
    /// This adds nothing to the button-edit settings and inherits CreateEditor, so it gives a plain
    /// TextEdit. DevExpress's memo-ex editor opens its text in a multi-line drop-down window.
    /// </summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection items = new ComboBoxItemCollection();

        public RepositoryItemComboBox()
        {
            items.CollectionChanged += (s, e) => OnChanged();
        }

        public event EventHandler SelectedIndexChanged;

        public ComboBoxItemCollection Items { get { return items; } }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; } = DefaultBoolean.Default;

        internal void RaiseSelectedIndexChanged(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        }

        internal override Control CreateEditor()
        {
            return new ComboBoxEdit(this);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
    }

    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        private string onText = "On";
        private string offText = "Off";

        public string OnText
        {
            get { return onText; }
            set { onText = value; OnChanged(); }
        }

        public string OffText
        {
            get { return offText; }
            set { offText = value; OnChanged(); }
        }

        public HorzAlignment GlyphAlignment { get; set; }

        internal override Control CreateEditor()
        {
            return new ToggleSwitch(this);
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        private int columns;

        public RepositoryItemRadioGroup()
        {
            items.CollectionChanged += (s, e) => OnChanged();
        }

        public RadioGroupItemCollection Items { get { return items; } }

        public int Columns
        {
            get { return columns; }
            set { columns = value; OnChanged(); }
        }
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public Padding ProgressPadding { get; set; }
        public int MaxHeight { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        private int maximum = 100;

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; OnChanged(); }
        }

        public int Step { get; set; } = 10;

        internal override Control CreateEditor()
        {
            return new ProgressBarControl(this);
        }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        internal override Control CreateEditor()
        {
            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            return bar;
        }
    }
}
