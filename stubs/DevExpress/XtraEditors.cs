// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): written from how ValteVio uses it.
// Each editor derives from the nearest WinForms control; Appearance/LookAndFeel settings only keep
// their values. EditValue and the change events work as the program expects.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor whose value a BarEditItem shares.</summary>
    internal interface IEditValueControl
    {
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }

    public class XtraForm : Form
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }

    public class XtraUserControl : UserControl
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get { return appearance; } }
    }

    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }
        public BorderStyles ButtonStyle { get; set; }
        public DefaultBoolean AllowHtmlDraw { get; set; } = DefaultBoolean.Default;

        public Size CalcBestSize()
        {
            return GetPreferredSize(Size.Empty);
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly AppearanceObject appearanceCaption = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();

        public AppearanceObject Appearance { get { return appearance; } }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }

    /// <summary>Text box whose EditValue keeps the value it was given until the user types.</summary>
    public class TextEdit : TextBox, IEditValueControl
    {
        private readonly RepositoryItemTextEdit properties;
        private object editValue;
        private bool settingValue;

        public TextEdit()
            : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemTextEdit Properties { get { return properties; } }
        public bool EnterMoveNextControl { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                settingValue = true;
                try
                {
                    editValue = value;
                    Text = Convert.ToString(value);
                }
                finally
                {
                    settingValue = false;
                }
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        private void ApplyProperties()
        {
            PasswordChar = properties.PasswordChar;
            ReadOnly = properties.ReadOnly;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingValue && !Equals(Convert.ToString(editValue), Text))
            {
                editValue = Text;
                OnEditValueChanged(EventArgs.Empty);
            }
            base.OnTextChanged(e);
        }

        private void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Handled && Parent != null)
            {
                Parent.SelectNextControl(this, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
    }

    /// <summary>Shows a colour; ShowPopup opens a colour dialog once the caller's code has run.</summary>
    public class ColorPickEdit : TextEdit
    {
        private Color color = Color.Empty;

        public ColorPickEdit()
        {
            Properties.ReadOnly = true;
        }

        public event EventHandler ColorChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value)
                {
                    return;
                }
                color = value;
                BackColor = value.IsEmpty ? SystemColors.Window : value;
                EditValue = value;
                ColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// This stub opens a standard ColorDialog later, through a posted call. DevExpress's
        /// ColorPickEdit.ShowPopup opens the editor's own colour drop-down straight away.
        /// </summary>
        public void ShowPopup()
        {
            // The callers attach ColorChanged right after ShowPopup, so the dialog runs later.
            Control host = IsHandleCreated ? this : Parent;
            if (host == null)
            {
                PickColor();
                return;
            }
            if (!host.IsHandleCreated)
            {
                // Reading Handle creates it, so BeginInvoke can post the call.
                IntPtr handle = host.Handle;
            }
            host.BeginInvoke(new MethodInvoker(PickColor));
        }

        private void PickColor()
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                if (!color.IsEmpty)
                {
                    dialog.Color = color;
                }
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    Color = dialog.Color;
                }
            }
            Visible = false;
        }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
            : this(new RepositoryItemCheckEdit())
        {
        }

        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            this.properties = properties;
            properties.Changed += (s, e) => ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        /// <summary>
        /// Here the getter always gives a bool, and CheckEdit has no EditValueChanged event. In
        /// DevExpress, CheckEdit raises EditValueChanged, and its EditValue follows the item's
        /// ValueChecked and ValueUnchecked settings.
        /// </summary>
        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool ? (bool)value : Convert.ToBoolean(value ?? false); }
        }

        private void ApplyProperties()
        {
            if (properties.Caption != null && Text != properties.Caption)
            {
                Text = properties.Caption;
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && properties.CheckStyle == CheckStyles.Radio && Parent != null)
            {
                // Radio-style check edits with the same group index behave as one radio group.
                foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>())
                {
                    if (other != this && other.properties.CheckStyle == CheckStyles.Radio
                        && other.properties.RadioGroupIndex == properties.RadioGroupIndex)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // A radio-style check edit cannot be unchecked by clicking it again.
            if (properties.CheckStyle == CheckStyles.Radio && Checked)
            {
                AutoCheck = false;
                base.OnClick(e);
                AutoCheck = true;
                return;
            }
            base.OnClick(e);
        }
    }

    /// <summary>Check box shown as a button; its text follows Properties.OnText/OffText.</summary>
    public class ToggleSwitch : CheckBox, IEditValueControl
    {
        private readonly RepositoryItemToggleSwitch properties;

        public ToggleSwitch()
            : this(new RepositoryItemToggleSwitch())
        {
        }

        internal ToggleSwitch(RepositoryItemToggleSwitch properties)
        {
            this.properties = properties;
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            properties.Changed += (s, e) => UpdateText();
            UpdateText();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemToggleSwitch Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value is bool ? (bool)value : Convert.ToBoolean(value ?? false); }
        }

        private void UpdateText()
        {
            Text = Checked ? properties.OnText : properties.OffText;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UpdateText();
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ComboBoxEdit : ComboBox, IEditValueControl
    {
        private readonly RepositoryItemComboBox properties;
        private bool syncing;

        public ComboBoxEdit()
            : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            this.properties = properties;
            properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        private event EventHandler EditValueChanged;

        event EventHandler IEditValueControl.EditValueChanged
        {
            add { EditValueChanged += value; }
            remove { EditValueChanged -= value; }
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }

        object IEditValueControl.EditValue
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        /// <summary>
        /// This EditValue and its EditValueChanged event can be reached only through
        /// IEditValueControl. DevExpress's ComboBoxEdit exposes both publicly.
        /// </summary>
        private object EditValue
        {
            get { return SelectedItem ?? (object)Text; }
            set
            {
                int index = value == null ? -1 : properties.Items.IndexOf(value);
                if (index < 0 && value != null)
                {
                    index = properties.Items.Select(Convert.ToString).ToList().IndexOf(Convert.ToString(value));
                }
                if (index >= 0)
                {
                    SelectedIndex = index;
                }
                else if (DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    SelectedIndex = -1;
                    Text = Convert.ToString(value);
                }
                else
                {
                    SelectedIndex = -1;
                }
            }
        }

        /// <summary>Selects a value without raising the shared Properties.SelectedIndexChanged.</summary>
        internal void SetValueQuietly(object value)
        {
            syncing = true;
            try
            {
                EditValue = value;
            }
            finally
            {
                syncing = false;
            }
        }

        private void ApplyProperties()
        {
            syncing = true;
            try
            {
                DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard
                    ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                if (!Items.Cast<object>().SequenceEqual(properties.Items))
                {
                    object selected = SelectedItem;
                    BeginUpdate();
                    Items.Clear();
                    Items.AddRange(properties.Items.ToArray());
                    EndUpdate();
                    int index = selected == null ? -1 : Items.IndexOf(selected);
                    if (index >= 0)
                    {
                        SelectedIndex = index;
                    }
                }
            }
            finally
            {
                syncing = false;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing)
            {
                properties.RaiseSelectedIndexChanged(this);
            }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A group of radio buttons built from Properties.Items, laid out in Properties.Columns.</summary>
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        private readonly List<RadioButton> buttons = new List<RadioButton>();
        private int selectedIndex = -1;
        private bool building;

        public RadioGroup()
        {
            properties.Changed += (s, e) => BuildButtons();
        }

        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup Properties { get { return properties; } }
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>
        /// This RadioGroup has no EditValue, so callers can only use the index. In DevExpress, a
        /// RadioGroup's EditValue is the Value of the selected RadioGroupItem.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= properties.Items.Count)
                {
                    value = -1;
                }
                if (selectedIndex == value)
                {
                    return;
                }
                selectedIndex = value;
                building = true;
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Checked = i == value;
                }
                building = false;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void BuildButtons()
        {
            building = true;
            SuspendLayout();
            foreach (RadioButton b in buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            buttons.Clear();
            for (int i = 0; i < properties.Items.Count; i++)
            {
                RadioGroupItem item = properties.Items[i];
                RadioButton b = new RadioButton();
                b.Text = item.Description;
                b.Enabled = item.Enabled;
                b.Checked = i == selectedIndex;
                b.Tag = i;
                b.CheckedChanged += Button_CheckedChanged;
                buttons.Add(b);
                Controls.Add(b);
            }
            if (selectedIndex >= buttons.Count)
            {
                selectedIndex = -1;
            }
            ResumeLayout(false);
            building = false;
            PerformLayout();
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (!building && b.Checked)
            {
                SelectedIndex = (int)b.Tag;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (buttons.Count == 0)
            {
                return;
            }
            int columns = properties.Columns > 0 ? Math.Min(properties.Columns, buttons.Count) : buttons.Count;
            int rows = (buttons.Count + columns - 1) / columns;
            Rectangle area = DisplayRectangle;
            int width = Math.Max(1, area.Width / columns);
            int height = Math.Max(1, area.Height / rows);
            for (int i = 0; i < buttons.Count; i++)
            {
                buttons[i].SetBounds(area.X + (i % columns) * width, area.Y + (i / columns) * height, width, height);
            }
        }
    }

    public class ProgressBarControl : ProgressBar, IEditValueControl
    {
        private readonly RepositoryItemProgressBar properties;

        public ProgressBarControl()
            : this(new RepositoryItemProgressBar())
        {
        }

        internal ProgressBarControl(RepositoryItemProgressBar properties)
        {
            this.properties = properties;
            properties.Changed += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        /// <summary>
        /// This event can be reached only through IEditValueControl. In DevExpress,
        /// EditValueChanged is a public event of ProgressBarControl.
        /// </summary>
        private event EventHandler EditValueChanged;

        event EventHandler IEditValueControl.EditValueChanged
        {
            add { EditValueChanged += value; }
            remove { EditValueChanged -= value; }
        }

        public RepositoryItemProgressBar Properties { get { return properties; } }
        public bool ShowProgressInTaskBar { get; set; }

        public int Position
        {
            get { return Value; }
            set
            {
                int position = Math.Max(Minimum, Math.Min(Maximum, value));
                if (Value != position)
                {
                    Value = position;
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public object EditValue
        {
            get { return Position; }
            set { Position = value == null ? Minimum : Convert.ToInt32(value); }
        }

        /// <summary>
        /// This stub's repository item has no Minimum setting, so Minimum is 0, or Maximum when
        /// that is lower. DevExpress's RepositoryItemProgressBar has a Minimum property that can be
        /// set.
        /// </summary>
        private void ApplyProperties()
        {
            int position = Value;
            Minimum = Math.Min(0, properties.Maximum);
            Maximum = properties.Maximum;
            Step = properties.Step;
            Value = Math.Max(Minimum, Math.Min(Maximum, position));
        }
    }

    public enum SplitFixedPanel
    {
        None,
        Panel1,
        Panel2
    }

    public enum SplitPanelVisibility
    {
        Both,
        Panel1,
        Panel2
    }

    public enum SplitCollapsePanel
    {
        None,
        Panel1,
        Panel2
    }

    public class SplitGroupPanel : Panel
    {
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>
    /// Split container whose panels are SplitGroupPanels. SplitterPosition is the size of the fixed
    /// panel (Panel2 when FixedPanel is Panel2, else Panel1); Horizontal puts the panels side by side.
    /// </summary>
    public class SplitContainerControl : SplitContainer
    {
        private readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        private readonly SplitGroupPanel panel2 = new SplitGroupPanel();
        private SplitFixedPanel fixedPanel = SplitFixedPanel.Panel1;
        private SplitPanelVisibility panelVisibility = SplitPanelVisibility.Both;
        private SplitCollapsePanel collapsePanel = SplitCollapsePanel.None;
        private bool collapsed;
        private int splitterPosition = 100;
        private bool positionPending = true;
        private bool applying;

        public SplitContainerControl()
        {
            panel1.Dock = DockStyle.Fill;
            panel2.Dock = DockStyle.Fill;
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
            base.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            Orientation = Orientation.Vertical;
            SplitterMoved += Base_SplitterMoved;
        }

        public new SplitGroupPanel Panel1 { get { return panel1; } }
        public new SplitGroupPanel Panel2 { get { return panel2; } }

        public bool Horizontal
        {
            get { return Orientation == Orientation.Vertical; }
            set
            {
                Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplySplitterPosition();
            }
        }

        public new SplitFixedPanel FixedPanel
        {
            get { return fixedPanel; }
            set
            {
                fixedPanel = value;
                base.FixedPanel = value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2
                    : value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1
                    : System.Windows.Forms.FixedPanel.None;
                ApplySplitterPosition();
            }
        }

        public int SplitterPosition
        {
            get { return splitterPosition; }
            set
            {
                splitterPosition = value;
                positionPending = true;
                ApplySplitterPosition();
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; ApplyVisibility(); }
        }

        public SplitCollapsePanel CollapsePanel
        {
            get { return collapsePanel; }
            set { collapsePanel = value; ApplyVisibility(); }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set { collapsed = value; ApplyVisibility(); }
        }

        private void ApplyVisibility()
        {
            bool hide1 = panelVisibility == SplitPanelVisibility.Panel2
                || (collapsed && collapsePanel == SplitCollapsePanel.Panel1);
            bool hide2 = panelVisibility == SplitPanelVisibility.Panel1
                || (collapsed && collapsePanel == SplitCollapsePanel.Panel2);
            if (hide1 && hide2)
            {
                hide1 = false;
            }
            Panel1Collapsed = hide1;
            Panel2Collapsed = hide2;
        }

        private void ApplySplitterPosition()
        {
            int total = Horizontal ? Width : Height;
            if (total <= 0 || applying)
            {
                return;
            }
            int wanted = fixedPanel == SplitFixedPanel.Panel2 ? total - SplitterWidth - splitterPosition : splitterPosition;
            int max = total - Panel2MinSize - SplitterWidth;
            int distance = Math.Max(Panel1MinSize, Math.Min(max, wanted));
            if (max < Panel1MinSize)
            {
                return;
            }
            applying = true;
            try
            {
                SplitterDistance = distance;
                positionPending = distance != wanted;
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                applying = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (positionPending || fixedPanel == SplitFixedPanel.Panel2)
            {
                ApplySplitterPosition();
            }
        }

        private void Base_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!applying)
            {
                int total = Horizontal ? Width : Height;
                splitterPosition = fixedPanel == SplitFixedPanel.Panel2 ? total - SplitterWidth - SplitterDistance : SplitterDistance;
                positionPending = false;
            }
        }
    }
}
