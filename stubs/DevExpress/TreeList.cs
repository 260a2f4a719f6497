// Stand-in for DevExpress: the unbound tree list (DevExpress.XtraTreeList) that FileConvertAR uses, built on
// DataGridView. Each shown node is one row; the first shown column carries the indent, the expand box and the
// node's image. Nodes hold their values by column index; columns edit cells through their ColumnEdit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : EditorColumn
    {
        internal TreeList TreeList;
        protected override void Changed() => TreeList?.ColumnsChanged();
        /// <summary>
        /// Only stored: this tree list does no filtering, while in DevExpress the mode decides
        /// whether a column's filter compares cell values or their display text.
        /// </summary>
        public ColumnFilterMode FilterMode { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, TreeListColumn c) { base.InsertItem(index, c); c.TreeList = owner; owner.ColumnsChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal object[] values;
        internal int row = -1;
        bool expanded, visible = true;

        internal TreeListNode(TreeList tree, TreeListNode parent, object[] values)
        {
            TreeList = tree; ParentNode = parent; this.values = values ?? new object[0];
            Nodes = new TreeListNodes(tree, this);
        }

        internal TreeList TreeList;
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        internal bool HasChildren => Nodes.Count > 0;
        internal int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        int imageIndex = -1, selectImageIndex = -1;
        public int ImageIndex { get => imageIndex; set { imageIndex = value; TreeList?.InvalidateNode(this); } }
        public int SelectImageIndex { get => selectImageIndex; set { selectImageIndex = value; TreeList?.InvalidateNode(this); } }

        /// <summary>
        /// Only an int column index is taken here; the DevExpress node's GetValue also accepts the
        /// column object or its field name as the column identifier.
        /// </summary>
        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;

        /// <summary>
        /// As with GetValue, only an index is accepted here, where DevExpress also takes the column
        /// or its field name.
        /// </summary>
        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            if (columnIndex >= values.Length) Array.Resize(ref values, columnIndex + 1);
            values[columnIndex] = value;
            TreeList?.ShowValue(this, columnIndex);
        }

        /// <summary>Showing or hiding the children raises AfterExpand or AfterCollapse.</summary>
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                // No BeforeExpand or BeforeCollapse is raised first, so a handler cannot cancel
                // the change; in DevExpress those events come before the change and can stop it.
                TreeList?.NodeExpanded(this);
            }
        }

        public bool Visible { get => visible; set { if (visible == value) return; visible = value; TreeList?.NodesChanged(); } }

        public bool Selected
        {
            get => TreeList != null && TreeList.Selection.List.Contains(this);
            set => TreeList?.SelectNode(this, value);
        }

        /// <summary>The text of the node: its value in the first column.</summary>
        public override string ToString() => Convert.ToString(GetValue(0));
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList tree;
        readonly TreeListNode parent;
        internal TreeListNodes(TreeList tree, TreeListNode parent) { this.tree = tree; this.parent = parent; }

        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];

        internal void Add(TreeListNode node) { list.Add(node); tree?.NodesChanged(); }

        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node)) return;
            tree?.NodeRemoved(node);
            node.ParentNode = null;
            tree?.NodesChanged();
        }

        public void Clear()
        {
            if (list.Count == 0) return;
            foreach (var n in list) tree?.NodeRemoved(n);
            list.Clear();
            tree?.NodesChanged();
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        internal NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        internal FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeListOptionsView
    {
        internal Action Changed;
        bool showIndicator = true;
        public bool ShowIndicator { get => showIndicator; set { showIndicator = value; Changed?.Invoke(); } }
    }

    public class TreeListOptionsMenu
    {
        /// <summary>
        /// Only stored: there is no footer menu here for the flag to turn on or off, unlike
        /// DevExpress, where it controls the footer's context menu.
        /// </summary>
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListMultiSelection
    {
        internal readonly List<TreeListNode> List = new List<TreeListNode>();
        public int Count => List.Count;
        public TreeListNode this[int index] => List[index];
    }

    public class TreeList : DataGridView, ISupportInitialize
    {
        const int Step = 16, ImageWidth = 18;
        bool columnsDirty, rowsDirty, posted, quiet;
        TreeListNode focused;
        readonly TreeListMultiSelection selection = new TreeListMultiSelection();

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsView.Changed = () => RowHeadersVisible = OptionsView.ShowIndicator;
            AllowUserToAddRows = false; AllowUserToDeleteRows = false; AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            RowHeadersWidth = 24;
            RowTemplate.Height = 20;
            RepositoryItem.AttachEditors(this);
        }

        public new TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// Only stored: this tree list has no column customization form whose position and size the
        /// value would set, as it does in DevExpress.
        /// </summary>
        public Rectangle CustomizationFormBounds { get; set; }
        /// <summary>The images of the nodes (an ImageCollection or an ImageList), by ImageIndex and SelectImageIndex.</summary>
        public object SelectImageList { get; set; }

        public TreeListMultiSelection Selection { get { Sync(); return selection; } }

        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var values = nodeData as object[] ?? new[] { nodeData };
            var owner = parentNode?.Nodes ?? Nodes;
            var node = new TreeListNode(this, parentNode, (object[])values.Clone());
            owner.Add(node);
            return node;
        }

        public void ClearNodes() => Nodes.Clear();

        // Changes are gathered and shown at once, after the code that made them has run.
        internal void ColumnsChanged() { columnsDirty = true; Post(); }
        internal void NodesChanged() { rowsDirty = true; Post(); }

        void Post()
        {
            if (posted || !IsHandleCreated) return;
            posted = true;
            BeginInvoke((Action)Sync);
        }

        void Sync()
        {
            posted = false;
            if (columnsDirty) BuildColumns();
            if (rowsDirty) BuildRows();
        }

        void BuildColumns()
        {
            columnsDirty = false;
            rowsDirty = true;
            quiet = true;
            try
            {
                EndEdit();
                Rows.Clear();
                base.Columns.Clear();
                foreach (var c in Columns) base.Columns.Add(c.MakeColumn());
            }
            finally { quiet = false; }
        }

        IEnumerable<TreeListNode> Shown(TreeListNodes nodes)
        {
            foreach (var n in nodes)
            {
                if (!n.Visible) continue;
                yield return n;
                if (n.Expanded) foreach (var c in Shown(n.Nodes)) yield return c;
            }
        }

        void BuildRows()
        {
            rowsDirty = false;
            quiet = true;
            try
            {
                EndEdit();
                // The row shown at the top stays at the top, so expanding a node doesn't move the view.
                var top = FirstDisplayedScrollingRowIndex >= 0 && FirstDisplayedScrollingRowIndex < Rows.Count
                    ? (TreeListNode)Rows[FirstDisplayedScrollingRowIndex].Tag : null;
                foreach (DataGridViewRow r in Rows) ((TreeListNode)r.Tag).row = -1;
                Rows.Clear();
                if (base.Columns.Count == 0) return;
                var rows = new List<DataGridViewRow>();
                foreach (var n in Shown(Nodes))
                {
                    var r = new DataGridViewRow();
                    r.CreateCells(this);
                    for (int i = 0; i < r.Cells.Count; i++) r.Cells[i].Value = n.GetValue(i);
                    r.Tag = n;
                    n.row = rows.Count;
                    rows.Add(r);
                }
                Rows.AddRange(rows.ToArray());
                ClearSelection();
                foreach (var n in selection.List) if (n.row >= 0) Rows[n.row].Selected = true;
                CurrentCell = focused != null && focused.row >= 0 ? FirstShownCell(focused.row) : null;
                if (top != null && top.row >= 0) FirstDisplayedScrollingRowIndex = top.row;
            }
            finally { quiet = false; }
        }

        DataGridViewCell FirstShownCell(int row)
        {
            foreach (DataGridViewColumn c in base.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                if (c.Visible) return Rows[row].Cells[c.Index];
            return null;
        }

        internal void ShowValue(TreeListNode n, int column)
        {
            if (columnsDirty || rowsDirty || n.row < 0 || n.row >= Rows.Count || column >= base.Columns.Count) return;
            quiet = true;
            try { Rows[n.row].Cells[column].Value = n.GetValue(column); } finally { quiet = false; }
        }

        internal void InvalidateNode(TreeListNode n) { if (n.row >= 0 && n.row < Rows.Count) InvalidateRow(n.row); }

        internal void NodeExpanded(TreeListNode n)
        {
            NodesChanged();
            if (n.Expanded) AfterExpand?.Invoke(this, new NodeEventArgs(n));
            else AfterCollapse?.Invoke(this, new NodeEventArgs(n));
        }

        internal void NodeRemoved(TreeListNode n)
        {
            selection.List.Remove(n);
            foreach (var c in n.Nodes) NodeRemoved(c);
            if (focused == n) ChangeFocus(null);
        }

        internal void SelectNode(TreeListNode n, bool on)
        {
            Sync();
            if (on)
            {
                selection.List.Clear();
                selection.List.Add(n);
                quiet = true;
                try
                {
                    ClearSelection();
                    if (n.row >= 0) { CurrentCell = FirstShownCell(n.row); Rows[n.row].Selected = true; }
                }
                finally { quiet = false; }
                ChangeFocus(n);
            }
            else
            {
                selection.List.Remove(n);
                if (n.row >= 0) { quiet = true; try { Rows[n.row].Selected = false; } finally { quiet = false; } }
            }
        }

        void ChangeFocus(TreeListNode n)
        {
            if (focused == n) return;
            focused = n;
            if (n != null) { selection.List.Clear(); selection.List.Add(n); } // the focused node is the selection when FocusedNodeChanged comes
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(n));
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (quiet) return;
            selection.List.Clear();
            foreach (var r in SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)) selection.List.Add((TreeListNode)r.Tag);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!quiet && CurrentRow != null) ChangeFocus((TreeListNode)CurrentRow.Tag);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (!quiet && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                var n = (TreeListNode)Rows[e.RowIndex].Tag;
                if (e.ColumnIndex >= n.values.Length) Array.Resize(ref n.values, e.ColumnIndex + 1);
                n.values[e.ColumnIndex] = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            }
            base.OnCellValueChanged(e);
        }

        bool HasImages => SelectImageList != null;
        bool HasLevels => Nodes.Any(n => n.HasChildren);
        int Indent(TreeListNode n) => n.Level * Step + (HasLevels ? Step : 0) + (HasImages ? ImageWidth : 0);

        Image NodeImage(TreeListNode n)
        {
            int i = n.Selected && n.SelectImageIndex >= 0 ? n.SelectImageIndex : n.ImageIndex;
            if (SelectImageList is ImageCollection ic) return ic.Get(i);
            if (SelectImageList is ImageList il && i >= 0 && i < il.Images.Count) return il.Images[i];
            return null;
        }

        bool IsTreeColumn(int column)
        {
            var first = base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            return first != null && first.Index == column && first is DataGridViewTextBoxColumn;
        }

        /// <summary>Draws the indent, the expand box and the image before the text of the tree column.</summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || !IsTreeColumn(e.ColumnIndex)) return;
            var n = (TreeListNode)Rows[e.RowIndex].Tag;
            int indent = Indent(n);
            if (indent == 0) return;
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            var b = e.CellBounds;
            var g = e.Graphics;
            using (var back = new SolidBrush(sel ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) g.FillRectangle(back, b);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            int x = b.X + n.Level * Step;
            if (n.HasChildren)
            {
                var box = new Rectangle(x + 4, b.Y + (b.Height - 9) / 2, 8, 8);
                g.FillRectangle(SystemBrushes.Window, box);
                g.DrawRectangle(SystemPens.ControlDarkDark, box);
                int my = box.Y + 4;
                g.DrawLine(SystemPens.ControlText, box.X + 2, my, box.Right - 2, my);
                if (!n.Expanded) g.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
            }
            if (HasLevels) x += Step;
            var img = HasImages ? NodeImage(n) : null;
            if (img != null) g.DrawImage(img, new Rectangle(x, b.Y + (b.Height - 16) / 2, 16, 16));
            var text = new Rectangle(b.X + indent + 2, b.Y, Math.Max(0, b.Width - indent - 2), b.Height);
            TextRenderer.DrawText(g, Convert.ToString(e.FormattedValue), e.CellStyle.Font, text,
                sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        /// <summary>A click on the expand box, or a double click on the node, shows or hides its children; the
        /// click on the box neither selects nor focuses the node.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && IsTreeColumn(hit.ColumnIndex))
            {
                var n = (TreeListNode)Rows[hit.RowIndex].Tag;
                int x = e.X - GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false).X - n.Level * Step;
                if (n.HasChildren && x >= 0 && x < Step) { n.Expanded = !n.Expanded; return; }
            }
            base.OnMouseDown(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.RowIndex < Rows.Count && Rows[e.RowIndex].Tag is TreeListNode n && n.HasChildren) n.Expanded = !n.Expanded;
        }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Sync(); }

        public void BeginInit() { }
        public void EndInit() { Sync(); }
    }
}
