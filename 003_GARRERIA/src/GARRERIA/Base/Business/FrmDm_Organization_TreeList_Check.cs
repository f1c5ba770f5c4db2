/*
 * Shows organizations as a tree with a SELECT check column and returns the checked organization
 * IDs as one semicolon-separated string in list_organization. The constructors bind and load the
 * tree, then pre-check the rows named in the incoming list. Checking a node also checks or
 * unchecks every node below it. Ok rebuilds list_organization from the checked rows and sets
 * DialogResult only after the user confirms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Utilities;

namespace GARRERIA.Base.Business
{
    public partial class FrmDm_Organization_TreeList_Check : FrmDataTreeList
    {
        /// <summary>
        /// Data object for the non-SELECT mode, created on the first LoadData call. SetListOrg and
        /// btnOk_Click read its table, so both need it to be set.
        /// </summary>
        private Dm_Organization mDm_Organization ;
        public FrmDm_Organization_TreeList_Check()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the IDs to pre-check when the form opens and the IDs the user chose after Ok, in
        /// the same semicolon-separated format, for example "A;C".
        /// </summary>
        public string list_organization = string.Empty;
        public FrmDm_Organization_TreeList_Check(GARRERIAMain ftsmain,string _list_organization)
            : base(ftsmain,"DM_ORGANIZATION")
        {
            list_organization = _list_organization;
            
            InitializeComponent();
            // Clears MdiParent so the form can be shown on its own as a dialog.
            MdiParent = null;

            BindGrid();
            ConfigTree();
            ConfigAction();

            LoadLayout();
            LoadData();
            // Runs after LoadData because it looks up rows in the loaded table by key.
            SetListOrg();
        }

        public FrmDm_Organization_TreeList_Check(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            :base (ftsmain,ds,tablename,condition,val,allowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigTree();
            ConfigAction();
            LoadLayout();
            LoadData();
            SetListOrg();

        }
        public override void LoadLayout(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // The tree must be editable, or the SELECT check boxes cannot be toggled.
            Tree.OptionsBehavior.Editable = true;
            Tree.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(Tree_CellValueChanging);
            // Hides the delete, edit-list, edit and new toolbar items, so the form only picks
            // organizations and does not maintain them.
            toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;

        }

        private void Tree_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // Only the SELECT column cascades; edits to other columns pass through unchanged.
            if (e.Column.Name=="SELECT")
            {
                SetTreeSelect(Tree.FocusedNode.Nodes, Convert.ToBoolean(e.Value));
                // Writes the new value to the focused node at once, so it matches its children
                // before the editor commits.
                Tree.FocusedNode.SetValue("SELECT", e.Value);
            }
            

        }

        /// <summary>
        /// Works depth-first and expands each node it visits, so the checked subtree is visible.
        /// For example, unchecking a root clears every level below it.
        /// </summary>
        private void SetTreeSelect(DevExpress.XtraTreeList.Nodes.TreeListNodes _treeListNode, bool value)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode _node in _treeListNode)
            {
                _node.SetValue("SELECT", value);
                _node.ExpandAll();
                SetTreeSelect(_node.Nodes, value);
            }
        }
        private void SetListOrg()
        {
            if (list_organization != string.Empty)
            {
                string[] aorg = list_organization.Split(';');
                for (int i = 0; i < aorg.Length; i++)
                {
                    // Rows.Find matches on the table's primary key. IDs with no matching row are
                    // skipped, and an empty entry from ";;" just finds nothing.
                    DataRow _r = mDm_Organization.DataTable.Rows.Find(aorg[i]);
                    if (_r != null)
                    {
                        // Uses 1, not true, because the SELECT column is Int16.
                        _r["SELECT"] = 1; _r.EndEdit();
                    }

                }
            }
        }

        public override void LoadData()
        {
            // SELECT mode builds the data object from the passed DataSet; the other mode creates
            // mDm_Organization or reloads it.
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Organization(GARRERIAMain, DataSet);
            }
            else
            {
                if (mDm_Organization == null)
                {
                    DataObject = new Dm_Organization(GARRERIAMain, true);
                    mDm_Organization = (Dm_Organization)DataObject;
                }
                else
                {
                    // A reload keeps only rows with ACTIVE = 1 and adds SELECT if it is missing.
                    // The new column defaults to 0, which means unchecked.
                    mDm_Organization.Condittion = "ACTIVE = 1";
                    mDm_Organization.LoadData();
                    if (!mDm_Organization.DataTable.Columns.Contains("SELECT"))
                    {
                        DataColumn _colselect = new DataColumn("SELECT", Type.GetType("System.Int16"));
                        _colselect.DefaultValue = 0;
                        mDm_Organization.DataTable.Columns.Add(_colselect);

                    }
                   
                }
            }
            
        }

        public override void BindGrid()
        {
            // Builds parent/child nodes by linking PARENT_ORGANIZATION_ID to ORGANIZATION_ID.
            Tree.CreateTreeList(DataObject.DataTable, "ORGANIZATION_ID", "PARENT_ORGANIZATION_ID");
            Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_ID"), true);
            Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PARENT_ORGANIZATION_ID"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("ADDRESS"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("CITY"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("DISTRICT"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("PHONE"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("FAX"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("TAX_FILE_NUMBER"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("ORGANIZATION_NAME_DISPLAY"), false);
            Tree.SetTextColumn(DataObject.GetFieldInfo("EMAIL"), false);            
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo("ORGANIZATION_TYPE"), OrganizationType.GetOrganizationTypeList(GARRERIAMain));
            Tree.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            // SELECT is not a database field, so it gets its own Int16 FieldInfo to match the
            // column LoadData adds.
            Tree.SetCheckColumn(new FieldInfo("SELECT", DbType.Int16, false, false));
            Tree.BindData();
            
            
        }

        /// <summary>
        /// Does nothing, so no edit detail form opens from this list.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            list_organization = string.Empty;
            // Joins checked IDs in table row order. For example, rows A=1, B=0, C=1 give "A;C",
            // the same format SetListOrg reads.
            foreach(DataRow _r in mDm_Organization.DataTable.Rows)                       
                if (Convert.ToBoolean(_r["SELECT"]))
                {
                    if (list_organization == string.Empty)
                    {
                        list_organization = _r["ORGANIZATION_ID"].ToString();
                    }
                    else
                    {
                        list_organization = list_organization + ";" + _r["ORGANIZATION_ID"].ToString();
                    }

                }
            // Yes closes the form with OK, and No closes it with No. Cancel leaves DialogResult
            // unset, so the form stays open, though list_organization has already been rebuilt.
            DialogResult res =GARRERIAMessageBox.ShowYesNoCancelMessage("Bạn có chắc chắn muốn chọn các đơn vị: "+list_organization);
            if (res == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (res == DialogResult.No)
                this.DialogResult = DialogResult.No;
                       
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Gives the caller the same No result as declining the confirmation, so the two cases
            // cannot be told apart.
            this.DialogResult = DialogResult.No;
        }

        
    }
}
