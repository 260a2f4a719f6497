// Stand-in for DevExpress: the editor controls (DevExpress.XtraEditors, DevExpress.XtraEditors.Controls) that
// FileConvertAR and GeoUtil2.0 use, each built on the System.Windows.Forms control it is closest to. Border,
// skin and appearance settings are accepted; only the ones that change the layout are shown.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, HotFlat, Office2003, Style3D, UltraFlat }
    public enum ButtonPredefines { Combo }
    public enum CheckStyles { Standard, Radio, Style1 }
    public enum TextEditStyles { Standard, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>The kind only picks the button's glyph and is not shown.</summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    public class ButtonPressedEventArgs : EventArgs { }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>The items of a combo box; the list of a ComboBoxEdit itself when it belongs to one.</summary>
    public class ComboBoxItemCollection
    {
        internal IList Inner = new ArrayList();
        public object this[int index] => Inner[index];
        public int Add(object item) => Inner.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) Inner.Add(i); }
        public void Clear() => Inner.Clear();
    }

    public class RadioGroupItem
    {
        /// <summary>The value is not kept: the programs go by the selected index.</summary>
        public RadioGroupItem(object value, string description) { this.description = description; }
        string description;
        internal Action Changed;
        /// <summary>A description set after the items were added is shown too.</summary>
        public string Description { get => description; set { description = value; Changed?.Invoke(); } }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal Action Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadioGroupItem item)
        {
            item.Changed = () => Changed?.Invoke();
            base.InsertItem(index, item);
            Changed?.Invoke();
        }
    }

    /// <summary>Shows one image at a time; nothing in the programs gives it images.</summary>
    public class ImageSlider : PictureBox
    {
        public int AnimationTime { get; set; }
        public int ScrollButtonFadeAnimationTime { get; set; }
        public ImageLayoutMode LayoutMode
        {
            get => SizeMode == PictureBoxSizeMode.StretchImage ? ImageLayoutMode.Stretch : ImageLayoutMode.Default;
            set => SizeMode = value == ImageLayoutMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleLeft, TopCenter }

    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Mono keeps the outer size when the window is made with a caption that the size was not
        /// reckoned with (Text set after ControlBox went off), so the client area would shrink: it is kept.</summary>
        Size client;
        protected override void CreateHandle() { client = ClientSize; base.CreateHandle(); }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ClientSize = client; }
    }

    public class SimpleButton : Button
    {
        BorderStyles buttonStyle;
        ImageLocation imageLocation;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>The flat styles give a flat button; the others the standard one.</summary>
        public BorderStyles ButtonStyle
        {
            get => buttonStyle;
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.HotFlat || value == BorderStyles.UltraFlat ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        /// <summary>Where the image stands: above the text or left of it.</summary>
        public ImageLocation ImageLocation
        {
            get => imageLocation;
            set
            {
                imageLocation = value;
                if (value == ImageLocation.TopCenter)
                {
                    ImageAlign = ContentAlignment.TopCenter; TextAlign = ContentAlignment.BottomCenter;
                    TextImageRelation = TextImageRelation.ImageAboveText;
                }
                else if (value == ImageLocation.MiddleLeft)
                {
                    ImageAlign = ContentAlignment.MiddleLeft; TextAlign = ContentAlignment.MiddleCenter;
                    TextImageRelation = TextImageRelation.ImageBeforeText;
                }
            }
        }
    }

    /// <summary>Sizes itself to its text, whatever size the designer gives it.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class GroupControl : GroupBox
    {
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed = () =>
            {
                if (Properties.caption != null) Text = Properties.caption;
                // A check edit in a radio group is checked by a click but not unchecked by one.
                AutoCheck = Properties.RadioGroupIndex < 0;
                Invalidate();
            };
        }

        public RepositoryItemCheckEdit Properties { get; }

        /// <summary>Set through CheckState, so CheckStateChanged is raised too (Mono's CheckBox raises only CheckedChanged).</summary>
        public new bool Checked { get => base.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }

        protected override void OnTextChanged(EventArgs e) { Properties.caption = Text; base.OnTextChanged(e); }

        protected override void OnClick(EventArgs e)
        {
            if (!AutoCheck) Checked = true;
            base.OnClick(e);
        }

        /// <summary>Checking one check edit of a radio group unchecks the others of its parent.</summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c is CheckEdit o && o != this && o.Properties.RadioGroupIndex == Properties.RadioGroupIndex) o.Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Properties.CheckStyle != CheckStyles.Radio) { base.OnPaint(e); return; }
            e.Graphics.Clear(BackColor.A == 255 || Parent == null ? BackColor : Parent.BackColor);
            var box = new Rectangle(1, (Height - 13) / 2, 13, 13);
            var state = (Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? 0 : ButtonState.Inactive);
            ControlPaint.DrawRadioButton(e.Graphics, box, state);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(18, 0, Width - 18, Height),
                Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(16, 1, Width - 17, Height - 2));
        }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        public object EditValue { get => Text; set => Text = Convert.ToString(value); }
    }

    public class ComboBoxEdit : ComboBox
    {
        /// <summary>The settings whose events this editor raises: its own, or a grid column's.</summary>
        internal RepositoryItemComboBox Source;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox();
            Properties.Items.Inner = Items;
            Properties.Changed = () => DropDownStyle =
                Properties.TextEditStyle == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            Source = Properties;
        }

        public RepositoryItemComboBox Properties { get; }

        /// <summary>The selected item, or the typed text when no item is selected.</summary>
        public object EditValue
        {
            get => SelectedIndex >= 0 ? SelectedItem : (Text.Length > 0 ? Text : null);
            set
            {
                int i = value == null ? -1 : Items.IndexOf(value);
                SelectedIndex = i;
                if (i < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Source.RaiseSelectedValueChanged(this, e);
        }
    }

    /// <summary>The editor a ComboBoxEdit column of a grid edits a cell with; it raises the column's events.</summary>
    class ComboBoxEditCellEditor : ComboBoxEdit, IDataGridViewEditingControl
    {
        static readonly RepositoryItemComboBox None = new RepositoryItemComboBox();
        public ComboBoxEditCellEditor() { Source = None; }

        internal void Start(RepositoryItemComboBox item, object value)
        {
            Source = None;
            Items.Clear();
            foreach (var i in item.Items.Inner) Items.Add(i);
            DropDownStyle = item.TextEditStyle == TextEditStyles.HideTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            EditValue = value;
            Source = item;
            EditingControlValueChanged = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (Source != None && EditingControlDataGridView != null)
            {
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnSelectedIndexChanged(e);
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public object EditingControlFormattedValue { get => Convert.ToString(EditValue); set => EditValue = value; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursors.Default;
        public bool RepositionEditingControlOnValueChange => false;
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle style) { Font = style.Font; }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
            => (key & Keys.KeyCode) is Keys.Up or Keys.Down or Keys.F4 || !dataGridViewWantsInputKey;
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context) => Convert.ToString(EditValue);
        public void PrepareEditingControlForEdit(bool selectAll) { }
    }

    public class SpinEdit : NumericUpDown
    {
    }

    public class TrackBarControl : TrackBar
    {
        public TrackBarControl()
        {
            Properties = new RepositoryItemTrackBar();
            Properties.Changed = () => Minimum = Properties.Minimum;
        }
        public RepositoryItemTrackBar Properties { get; }
        public object EditValue { get => Value; set => Value = Convert.ToInt32(value); }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar();
            Properties.Changed = () => Maximum = Properties.Maximum;
            Step = 1;
        }
        public RepositoryItemProgressBar Properties { get; }
        public int Position { get => Value; set => Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public int ItemCount => Items.Count;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PictureEdit : PictureBox
    {
    }

    /// <summary>A column of radio buttons, one for each item of Properties.Items.</summary>
    public class RadioGroup : Panel
    {
        int selected = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Changed = Build;
        }

        public RepositoryItemRadioGroup Properties { get; }

        public int SelectedIndex
        {
            get => selected;
            set
            {
                if (value == selected) return;
                selected = value;
                for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value;
            }
        }

        void Build()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var rb = new RadioButton { Text = Properties.Items[i].Description, AutoSize = false, Checked = i == selected };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) SelectedIndex = index; };
                Controls.Add(rb);
            }
            PlaceButtons();
        }

        void PlaceButtons()
        {
            int n = Controls.Count;
            for (int i = 0; i < n; i++)
                Controls[i].Bounds = new Rectangle(8, i * ClientSize.Height / n, ClientSize.Width - 16, ClientSize.Height / n);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); if (Controls.Count > 0) PlaceButtons(); }
    }
}
