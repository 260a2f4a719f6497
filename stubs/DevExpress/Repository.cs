// Stand-in for DevExpress: the editor settings (DevExpress.XtraEditors.Repository) that FileConvertAR and
// GeoUtil2.0 use. An editor control keeps its settings in Properties; a grid or tree column takes one as
// ColumnEdit and edits its cells with it (check box, drop-down list, button). Also what grid and tree columns share.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        /// <summary>Called when a setting changes, so the editor that owns these settings can show it.</summary>
        internal Action Changed;
        protected void OnChanged() => Changed?.Invoke();

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() { }
        public void EndInit() => OnChanged();

        /// <summary>The grid column that shows and edits cells with these settings.</summary>
        internal virtual DataGridViewColumn CreateColumn() => new DataGridViewTextBoxColumn();

        /// <summary>The column for a grid or tree column whose ColumnEdit is item (null: a text column).</summary>
        internal static DataGridViewColumn MakeColumn(RepositoryItem item)
        {
            var c = item?.CreateColumn() ?? new DataGridViewTextBoxColumn();
            c.Tag = item;
            c.SortMode = DataGridViewColumnSortMode.NotSortable;
            return c;
        }

        /// <summary>Lets a grid edit its cells as the ColumnEdit items say: a drop-down list opens on a click, a button
        /// raises ButtonClick (a check box cell commits its own click).</summary>
        internal static void AttachEditors(DataGridView g)
        {
            g.CellClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || !(g.Columns[e.ColumnIndex].Tag is RepositoryItemComboBox)) return;
                if (!g.IsCurrentCellInEditMode && !g.CurrentCell.ReadOnly) g.BeginEdit(false);
                if (g.EditingControl is ComboBox cb) cb.DroppedDown = true;
            };
            g.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && g.Columns[e.ColumnIndex].Tag is RepositoryItemButtonEdit b && !(b is RepositoryItemComboBox))
                    b.RaiseButtonClick(g);
            };
        }
    }

    /// <summary>What a grid column and a tree list column share: caption, place, width and cell editor.</summary>
    public abstract class EditorColumn : Component
    {
        string caption, fieldName;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;

        protected EditorColumn() { OptionsColumn.Changed = Changed; }
        protected abstract void Changed();

        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value; Changed(); } }
        /// <summary>The place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Changed(); } }
        public bool Visible { get => visibleIndex >= 0; set => VisibleIndex = value ? Math.Max(visibleIndex, 0) : -1; }
        public int Width { get => width; set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.XtraGrid.Columns.OptionsColumn OptionsColumn { get; } = new DevExpress.XtraGrid.Columns.OptionsColumn();

        internal DataGridViewColumn MakeColumn()
        {
            var c = RepositoryItem.MakeColumn(ColumnEdit);
            c.HeaderText = Caption ?? FieldName ?? "";
            c.Width = Math.Max(Width, 5);
            c.Visible = VisibleIndex >= 0;
            c.ReadOnly = OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit;
            return c;
        }
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender)
            => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs());

        internal override DataGridViewColumn CreateColumn() => new DataGridViewButtonColumn { FlatStyle = FlatStyle.Standard };
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool HideSelection { get; set; }
        public event EventHandler SelectedValueChanged;

        internal void RaiseSelectedValueChanged(object editor, EventArgs e) => SelectedValueChanged?.Invoke(editor, e);

        internal override DataGridViewColumn CreateColumn() => new ComboBoxEditColumn(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal string caption;
        CheckStyles checkStyle;
        int radioGroupIndex = -1;

        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public CheckStyles CheckStyle { get => checkStyle; set { checkStyle = value; OnChanged(); } }
        /// <summary>Check edits with the same index (0 or more) in one parent act as radio buttons of one group.</summary>
        public int RadioGroupIndex { get => radioGroupIndex; set { radioGroupIndex = value; OnChanged(); } }
        public object ValueUnchecked { get; set; } = false;

        internal override DataGridViewColumn CreateColumn()
            => new DataGridViewCheckBoxColumn { CellTemplate = new CheckEditCell(), TrueValue = true, FalseValue = ValueUnchecked };
    }

    /// <summary>Mono's check box cell toggles only its edited value on a click and tells the grid nothing: the click is
    /// committed here. Mono also keeps a grid's editing control after its edit has ended (a drop-down's, say) and gives
    /// its text as the edited value of the check box edited next: the check box's own state is committed instead.</summary>
    class CheckEditCell : DataGridViewCheckBoxCell
    {
        protected override void OnContentClick(DataGridViewCellEventArgs e)
        {
            base.OnContentClick(e);
            DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle style,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            => base.ParseFormattedValue(formattedValue is bool ? formattedValue : GetEditingCellFormattedValue(DataGridViewDataErrorContexts.Parsing),
                style, formattedValueTypeConverter, valueTypeConverter);
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int min;
        public int Minimum { get => min; set { min = value; OnChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int max = 100;
        public int Maximum { get => max; set { max = value; OnChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed = OnChanged; }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
    }

    /// <summary>Grid column whose cells are edited with a ComboBoxEdit filled from the repository item.</summary>
    class ComboBoxEditColumn : DataGridViewColumn
    {
        public ComboBoxEditColumn() : base(new ComboBoxEditCell()) { }
        public ComboBoxEditColumn(RepositoryItemComboBox item) : this() { Item = item; }
        public RepositoryItemComboBox Item;
        public override object Clone() { var c = (ComboBoxEditColumn)base.Clone(); c.Item = Item; return c; }
    }

    class ComboBoxEditCell : DataGridViewCell
    {
        public override Type EditType => typeof(ComboBoxEditCellEditor);
        public override Type FormattedValueType => typeof(string);
        public override Type ValueType { get => base.ValueType ?? typeof(object); set => base.ValueType = value; }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, style);
            var ed = (ComboBoxEditCellEditor)DataGridView.EditingControl;
            ed.EditingControlDataGridView = DataGridView;
            ed.Start(((ComboBoxEditColumn)OwningColumn).Item, Value);
        }

        public override void DetachEditingControl()
        {
            base.DetachEditingControl();
            var c = DataGridView?.EditingControl;
            if (c != null) c.Visible = false;
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle style,
            System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            if (ValueType == typeof(object) || ValueType == typeof(string)) return formattedValue;
            return base.ParseFormattedValue(formattedValue, style, formattedValueTypeConverter, valueTypeConverter);
        }

        /// <summary>The value's text with a drop-down arrow at the right.</summary>
        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle clip, System.Drawing.Rectangle b, int rowIndex,
            DataGridViewElementStates state, object value, object formattedValue, string errorText, DataGridViewCellStyle style,
            DataGridViewAdvancedBorderStyle border, DataGridViewPaintParts parts)
        {
            bool sel = (state & DataGridViewElementStates.Selected) != 0;
            using (var back = new System.Drawing.SolidBrush(sel ? style.SelectionBackColor : style.BackColor)) g.FillRectangle(back, b);
            var text = new System.Drawing.Rectangle(b.X + 2, b.Y, b.Width - 20, b.Height);
            TextRenderer.DrawText(g, Convert.ToString(formattedValue), style.Font, text, sel ? style.SelectionForeColor : style.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            int x = b.Right - 12, y = b.Y + b.Height / 2 - 1;
            g.FillPolygon(System.Drawing.SystemBrushes.ControlDarkDark, new[] { new System.Drawing.Point(x - 4, y - 2), new System.Drawing.Point(x + 4, y - 2), new System.Drawing.Point(x, y + 2) });
            PaintBorder(g, clip, b, style, border);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action Changed;
        bool allowEdit = true, readOnly, allowFocus = true, fixedWidth;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; Changed?.Invoke(); } }
        public bool AllowFocus { get => allowFocus; set { allowFocus = value; Changed?.Invoke(); } }
        public bool FixedWidth { get => fixedWidth; set { fixedWidth = value; Changed?.Invoke(); } }
        public DefaultBoolean AllowSort { get => allowSort; set { allowSort = value; Changed?.Invoke(); } }
    }
}
