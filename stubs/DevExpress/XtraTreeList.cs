// Stand-in for DevExpress.XtraTreeList on System.Windows.Forms, with only the members GARRERIA calls.
// Written from GARRERIA's call sites; not DevExpress code. A TreeList builds its nodes from a data
// source (rows linked by KeyFieldName / ParentFieldName) or from AppendNode, and shows them in a
// TreeView; each node's text is its visible column values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    public enum SummaryItemType { None = 0, Sum, Min, Max, Count, Average, Custom }
    public enum ColumnID { Auto = 0 }
    public enum TreeListMenuType { User = 0, Column, Footer, Node }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance, string text) { Node = node; Column = column; Appearance = appearance; CellText = text; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public string CellText { get; set; }
        public object CellValue { get { return Node.GetValue(Column); } }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point, TreeListMenuType type) { Point = point; MenuType = type; }
        public Point Point { get; private set; }
        public TreeListMenuType MenuType { get; private set; }
        public bool Allow { get; set; } = true;
        public ContextMenuStrip Menu { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }
        public bool ShowRoot { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
        public bool AutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool EnterMovesNextColumn { get; set; }
        public bool EnableFiltering { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
        public bool PopulateServiceColumns { get; set; }
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoChangeParent { get; set; } = true;
        public bool AllowRecursiveNodeChecking { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool InvertSelection { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableNodeMenu { get; set; } = true;
    }

    public class TreeListOptionsNavigation
    {
        public bool EnterMovesNextColumn { get; set; }
        public bool AutoFocusNewNode { get; set; }
        public bool AutoMoveRowFocus { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject TreeLine { get; } = new AppearanceObject();
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public int Count { get { return list.Count; } }
        public TreeListColumn this[int index] { get { return list[index]; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return list.Find(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)); }
        public TreeListColumn ColumnByName(string name) { return list.Find(c => c.Name == name); }
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void Add(TreeListColumn c) { c.TreeList = owner; list.Add(c); owner.RefreshNodeTexts(); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) { c.TreeList = owner; list.Add(c); } owner.RefreshNodeTexts(); }
        public void Remove(TreeListColumn c) { list.Remove(c); owner.RefreshNodeTexts(); }
        public void Clear() { list.Clear(); owner.RefreshNodeTexts(); }
        public int IndexOf(TreeListColumn c) { return list.IndexOf(c); }
        public IEnumerator<TreeListColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A tree of nodes with column values, shown in a TreeView.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeView View;
        object dataSource;
        string dataMember = string.Empty;
        bool initializing, syncing;
        TreeListNode focused;
        int nextId;

        public TreeList()
        {
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true, BorderStyle = System.Windows.Forms.BorderStyle.None };
            Controls.Add(View);
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            NodesIterator = new TreeListNodesIterator(this);
            View.AfterSelect += (s, e) => { if (!syncing) SetFocusedNode(e.Node == null ? null : e.Node.Tag as TreeListNode); };
            View.AfterExpand += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) { n.expanded = true; AfterExpand?.Invoke(this, new NodeEventArgs(n)); } };
            View.AfterCollapse += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) { n.expanded = false; AfterCollapse?.Invoke(this, new NodeEventArgs(n)); } };
            View.AfterCheck += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null && !syncing) { n.CheckState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked; AfterCheckNode?.Invoke(this, new NodeEventArgs(n)); } };
            View.NodeMouseDoubleClick += (s, e) => OnDoubleClick(EventArgs.Empty);
            View.NodeMouseClick += (s, e) => OnClick(EventArgs.Empty);
            View.KeyDown += (s, e) => OnKeyDown(e);
            View.MouseUp += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                var a = new PopupMenuShowingEventArgs(e.Location, TreeListMenuType.Node);
                PopupMenuShowing?.Invoke(this, a);
                if (a.Allow && a.Menu != null) a.Menu.Show(View, e.Location);
            };
            Size = new Size(200, 200);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNodesIterator NodesIterator { get; private set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string PreviewFieldName { get; set; }
        public string ImageIndexFieldName { get; set; }
        public object RootValue { get; set; } = 0;
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public object StateImageList { get; set; }
        public object SelectImageList { get; set; }
        public TreeListColumn FocusedColumn { get; set; }
        public XtraEditors.BaseEdit ActiveEditor { get { return null; } }
        public int AllNodesCount { get { return GetNodeList().Count; } }
        public bool IsLoading { get { return initializing; } }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;
        public event NodeEventHandler AfterCheckNode;
        public event XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CancelEventHandler ShowingEditor;

        public object DataSource { get { return dataSource; } set { dataSource = value; if (!initializing) RefreshDataSource(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? string.Empty; } }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; if (dataSource != null) RefreshDataSource(); }
        public void BeginUpdate() { View.BeginUpdate(); }
        public void EndUpdate() { View.EndUpdate(); }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void ForceInitialize() { if (dataSource != null) RefreshDataSource(); }
        public void LayoutChanged() { RefreshNodeTexts(); }

        /// <summary>Builds the nodes from the data source's rows (parents by ParentFieldName/KeyFieldName).</summary>
        public void RefreshDataSource()
        {
            var old = focused;
            object oldKey = old == null ? null : old.GetValue(KeyFieldName);
            ClearNodesCore();
            IList rows = ListOf(dataSource, dataMember);
            if (rows == null) { RebuildView(); return; }
            if (Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            var byKey = new Dictionary<string, TreeListNode>();
            var all = new List<TreeListNode>();
            foreach (var row in rows)
            {
                var n = new TreeListNode(nextId++, this) { Record = row };
                all.Add(n);
                string k = Convert.ToString(XtraEditors.Repository.RepositoryItemValue.Get(row, KeyFieldName));
                if (!byKey.ContainsKey(k)) byKey[k] = n;
            }
            foreach (var n in all)
            {
                object p = XtraEditors.Repository.RepositoryItemValue.Get(n.Record, ParentFieldName);
                TreeListNode parent;
                string pk = Convert.ToString(p);
                if (p != null && !(p is DBNull) && !Equals(Convert.ToString(RootValue), pk) && byKey.TryGetValue(pk, out parent) && parent != n && !parent.HasAsParent(n))
                    parent.Nodes.AddCore(n);
                else Nodes.AddCore(n);
            }
            RebuildView();
            TreeListNode again = oldKey == null ? null : FindNodeByKeyID(oldKey);
            SetFocusedNode(again ?? (Nodes.Count > 0 ? Nodes[0] : null));
        }

        static IList ListOf(object ds, string dm)
        {
            if (ds == null) return null;
            var set = ds as DataSet;
            if (set != null) return !string.IsNullOrEmpty(dm) && set.Tables.Contains(dm) ? set.Tables[dm].DefaultView : set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            return ListBindingHelper.GetList(ds, string.IsNullOrEmpty(dm) ? null : dm) as IList;
        }

        public void PopulateColumns()
        {
            var rows = ListOf(dataSource, dataMember);
            if (rows == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(rows))
            {
                if (pd.Name == KeyFieldName || pd.Name == ParentFieldName) continue;
                Columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.DisplayName, Name = "col" + pd.Name, VisibleIndex = i++ });
            }
        }

        void ClearNodesCore() { Nodes.ClearCore(); focused = null; }
        public void ClearNodes() { ClearNodesCore(); RebuildView(); FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(null, null)); }

        /// <summary>Adds a node with the given column values (in column order).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var n = new TreeListNode(nextId++, this) { Tag = tag };
            var values = nodeData as object[];
            if (values != null) for (int i = 0; i < values.Length && i < Columns.Count; i++) n.SetValueCore(Columns[i], values[i]);
            else if (nodeData is DataRow || nodeData is DataRowView) n.Record = nodeData;
            (parentNode == null ? Nodes : parentNode.Nodes).AddCore(n);
            RebuildView();
            return n;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId)); }
        public void DeleteNode(TreeListNode node) { if (node == null) return; (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).RemoveCore(node); if (focused == node) SetFocusedNode(null); RebuildView(); }

        internal void RebuildView()
        {
            syncing = true;
            try
            {
                View.BeginUpdate();
                View.Nodes.Clear();
                View.CheckBoxes = OptionsView.ShowCheckBoxes;
                foreach (var n in Nodes) View.Nodes.Add(BuildViewNode(n));
                View.EndUpdate();
                if (focused != null && focused.ViewNode != null) View.SelectedNode = focused.ViewNode;
            }
            finally { syncing = false; }
        }

        TreeNode BuildViewNode(TreeListNode n)
        {
            var tn = new TreeNode(NodeText(n)) { Tag = n, Checked = n.CheckState == CheckState.Checked };
            n.ViewNode = tn;
            foreach (var c in n.Nodes) tn.Nodes.Add(BuildViewNode(c));
            if (n.expanded) tn.Expand();
            return tn;
        }

        internal string NodeText(TreeListNode n)
        {
            var cols = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).ToList();
            if (cols.Count == 0 && Columns.Count > 0) cols = Columns.Take(1).ToList();
            var parts = new List<string>();
            foreach (var c in cols)
            {
                object v = n.GetValue(c);
                string text = c.ColumnEdit != null ? c.ColumnEdit.GetDisplayText(v) : !string.IsNullOrEmpty(c.Format.FormatString) ? c.Format.GetDisplayText(v) : Convert.ToString(v);
                if (CustomDrawNodeCell != null)
                {
                    var e = new CustomDrawNodeCellEventArgs(n, c, new AppearanceObject(), text);
                    CustomDrawNodeCell(this, e);
                    text = e.CellText;
                }
                parts.Add(text);
            }
            return string.Join("  |  ", parts);
        }

        internal void RefreshNodeTexts()
        {
            if (initializing) return;
            foreach (var n in GetNodeList()) if (n.ViewNode != null) n.ViewNode.Text = NodeText(n);
        }

        public TreeListNode FocusedNode { get { return focused; } set { SetFocusedNode(value); } }

        /// <summary>Focuses the node; returns its visible index (-1 when none).</summary>
        public int SetFocusedNode(TreeListNode node)
        {
            if (node != focused) ChangeFocus(node);
            return node == null ? -1 : GetVisibleIndexByNode(node);
        }

        void ChangeFocus(TreeListNode node)
        {
            var old = focused;
            focused = node;
            if (!syncing && node != null && node.ViewNode != null) { syncing = true; try { View.SelectedNode = node.ViewNode; } finally { syncing = false; } }
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        /// <summary>The data row (or object) behind a node.</summary>
        public object GetDataRecordByNode(TreeListNode node) { return node == null ? null : node.Record; }
        public TreeListNode GetNodeByVisibleIndex(int index) { var l = GetNodeList(); return index >= 0 && index < l.Count ? l[index] : null; }
        public int GetVisibleIndexByNode(TreeListNode node) { return GetNodeList().IndexOf(node); }
        public TreeListNode FindNodeByID(int id) { return GetNodeList().Find(n => n.Id == id); }
        public TreeListNode FindNodeByKeyID(object key) { string k = Convert.ToString(key); return GetNodeList().Find(n => Convert.ToString(n.GetValue(KeyFieldName)) == k); }
        public TreeListNode FindNodeByFieldValue(string fieldName, object value) { string k = Convert.ToString(value); return GetNodeList().Find(n => Convert.ToString(n.GetValue(fieldName)) == k); }

        /// <summary>All nodes, depth first.</summary>
        public List<TreeListNode> GetNodeList()
        {
            var r = new List<TreeListNode>();
            Action<TreeListNodes> walk = null;
            walk = ns => { foreach (var n in ns) { r.Add(n); walk(n.Nodes); } };
            walk(Nodes);
            return r;
        }

        public void ExpandAll() { foreach (var n in GetNodeList()) n.expanded = true; View.ExpandAll(); }
        public void CollapseAll() { foreach (var n in GetNodeList()) n.expanded = false; View.CollapseAll(); }
        public void ExpandToLevel(int level) { foreach (var n in GetNodeList()) n.Expanded = n.Level < level; }
        public void MoveFirst() { if (Nodes.Count > 0) SetFocusedNode(Nodes[0]); }
        public void MoveNext() { var l = GetNodeList(); int i = l.IndexOf(focused); if (i + 1 < l.Count) SetFocusedNode(l[i + 1]); }
        public void MovePrev() { var l = GetNodeList(); int i = l.IndexOf(focused); if (i > 0) SetFocusedNode(l[i - 1]); }
        public void MoveLast() { var l = GetNodeList(); if (l.Count > 0) SetFocusedNode(l[l.Count - 1]); }
        public void CloseEditor() { }
        public void PostEditor() { }
        public void ShowEditor() { }
        public void HideEditor() { }
        public void BestFitColumns() { }
        public void RefreshNode(TreeListNode node) { if (node != null && node.ViewNode != null) node.ViewNode.Text = NodeText(node); }
        public void ExportToXls(string path) { ExportText(path, '\t'); }
        public void ExportToXlsx(string path) { ExportText(path, '\t'); }
        public void ShowPrintPreview() { }
        public void SelectNode(TreeListNode node) { SetFocusedNode(node); }
        public List<TreeListNode> Selection { get { var r = new List<TreeListNode>(); if (focused != null) r.Add(focused); return r; } }

        void ExportText(string path, char sep)
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var lines = new List<string> { string.Join(sep.ToString(), cols.Select(c => c.Caption)) };
            foreach (var n in GetNodeList()) lines.Add(string.Join(sep.ToString(), cols.Select(c => Convert.ToString(n.GetValue(c)))));
            System.IO.File.WriteAllLines(path, lines);
        }

        internal void RaiseCellValueChanged(TreeListNode node, TreeListColumn column, object value)
        {
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
            RefreshNode(node);
        }

        internal void RaiseNodesChanged() { if (!initializing) RebuildView(); }
    }

    /// <summary>Runs an operation on every node.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList owner;
        internal TreeListNodesIterator(TreeList owner) { this.owner = owner; }
        public void DoOperation(TreeListOperation operation) { DoOperation(operation, owner.Nodes); }
        public void DoOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (var n in nodes.ToList())
            {
                if (!operation.CanContinueIteration(n)) return;
                operation.Execute(n);
                if (operation.NeedsFullIteration || operation.NeedsVisitChildren(n)) DoOperation(operation, n.Nodes);
            }
            operation.FinalizeOperation();
        }
        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes) { foreach (var n in nodes.ToList()) operation.Execute(n); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: its data record (or its own values) and child nodes.</summary>
    public class TreeListNode
    {
        readonly Dictionary<object, object> values = new Dictionary<object, object>();
        internal bool expanded;
        internal TreeNode ViewNode;

        public TreeListNode(int id, TreeList treeList) { Id = id; TreeList = treeList; Nodes = new TreeListNodes(treeList, this); }
        public int Id { get; private set; }
        public TreeList TreeList { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public object Tag { get; set; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { int l = 0; for (var p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
        public bool Visible { get; set; } = true;
        public bool Selected { get { return TreeList != null && TreeList.FocusedNode == this; } set { if (value && TreeList != null) TreeList.SetFocusedNode(this); } }
        public CheckState CheckState { get; set; }
        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; if (ViewNode != null) ViewNode.Checked = value; } }
        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        internal object Record { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; if (ViewNode != null) { if (value) ViewNode.Expand(); else ViewNode.Collapse(); } }
        }
        public void ExpandAll() { expanded = true; foreach (var n in Nodes) n.ExpandAll(); if (ViewNode != null) ViewNode.ExpandAll(); }
        public void CollapseAll() { expanded = false; foreach (var n in Nodes) n.CollapseAll(); if (ViewNode != null) ViewNode.Collapse(false); }
        public bool HasAsParent(TreeListNode node) { for (var p = ParentNode; p != null; p = p.ParentNode) if (p == node) return true; return false; }
        public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }
        public TreeListNode LastNode { get { return Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null; } }
        public TreeListNode NextNode { get { var s = Siblings; int i = s.IndexOf(this); return i >= 0 && i + 1 < s.Count ? s[i + 1] : null; } }
        public TreeListNode PrevNode { get { var s = Siblings; int i = s.IndexOf(this); return i > 0 ? s[i - 1] : null; } }
        TreeListNodes Siblings { get { return ParentNode != null ? ParentNode.Nodes : TreeList.Nodes; } }
        public object this[object columnId] { get { return GetValue(columnId); } set { SetValue(columnId, value); } }

        /// <summary>Value of a column (TreeListColumn, field name or column index).</summary>
        public object GetValue(object columnId)
        {
            var col = Resolve(columnId);
            object key = (object)col ?? columnId;
            object v;
            if (col != null && values.TryGetValue(col, out v)) return v;
            if (values.TryGetValue(key, out v)) return v;
            string field = col != null ? col.FieldName : columnId as string;
            if (Record != null && !string.IsNullOrEmpty(field)) return XtraEditors.Repository.RepositoryItemValue.Get(Record, field);
            return null;
        }
        public string GetDisplayText(object columnId) { return Convert.ToString(GetValue(columnId)); }

        public void SetValue(object columnId, object value)
        {
            var col = Resolve(columnId);
            string field = col != null ? col.FieldName : columnId as string;
            if (Record != null && !string.IsNullOrEmpty(field)) XtraEditors.Repository.RepositoryItemValue.Set(Record, field, value);
            else values[(object)col ?? columnId] = value;
            if (TreeList != null) TreeList.RaiseCellValueChanged(this, col, value);
        }
        internal void SetValueCore(TreeListColumn col, object value) { values[col] = value; }

        TreeListColumn Resolve(object columnId)
        {
            if (TreeList == null) return columnId as TreeListColumn;
            if (columnId is TreeListColumn) return (TreeListColumn)columnId;
            if (columnId is int) { int i = (int)columnId; return i >= 0 && i < TreeList.Columns.Count ? TreeList.Columns[i] : null; }
            return columnId is string ? TreeList.Columns.ColumnByFieldName((string)columnId) : null;
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList owner;
        readonly TreeListNode parent;
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }
        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public TreeListNode FirstNode { get { return list.Count > 0 ? list[0] : null; } }
        public TreeListNode LastNode { get { return list.Count > 0 ? list[list.Count - 1] : null; } }
        public TreeList TreeList { get { return owner; } }
        public TreeListNode ParentNode { get { return parent; } }
        internal void AddCore(TreeListNode n) { n.ParentNode = parent; list.Add(n); }
        internal void RemoveCore(TreeListNode n) { list.Remove(n); }
        internal void ClearCore() { list.Clear(); }
        public TreeListNode Add(object nodeData) { return owner.AppendNode(nodeData, parent); }
        public void Remove(TreeListNode n) { owner.DeleteNode(n); }
        public void Clear() { list.Clear(); owner.RaiseNodesChanged(); }
        public int IndexOf(TreeListNode n) { return list.IndexOf(n); }
        public IEnumerator<TreeListNode> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Work done on each node by TreeList.NodesIterator.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsFullIteration { get { return true; } }
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
        public virtual bool CanContinueIteration(TreeListNode node) { return true; }
        public virtual void FinalizeOperation() { }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum FixedStyle { None = 0, Left = 1, Right = 2 }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class TreeListOptionsColumnFilter { public bool AllowFilter { get; set; } = true; }

    public class TreeListColumn
    {
        bool visible;
        int visibleIndex = -1;
        public string FieldName { get; set; } = string.Empty;
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get { return visible; } set { visible = value; if (value && visibleIndex < 0) visibleIndex = 0; if (!value) visibleIndex = -1; TreeList?.RefreshNodeTexts(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; TreeList?.RefreshNodeTexts(); } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public FixedStyle Fixed { get; set; }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo Format { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public SummaryItemType SummaryFooter { get; set; }
        public string SummaryFooterStrFormat { get; set; }
        public bool AllNodesSummary { get; set; }
        public global::DevExpress.Data.UnboundColumnType UnboundType { get; set; }
        public global::DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public object Tag { get; set; }
        public TreeList TreeList { get; internal set; }
        public void BestFit() { }
        public override string ToString() { return Caption ?? FieldName; }
    }
}
