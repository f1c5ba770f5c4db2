/*
 * Shows HR organizations as a tree built from each row's ID and parent ID. When opened in
 * selection mode, it lets the user tick units and return them as one ID string. The constructors
 * run BindGrid, LoadData, ConfigTree, ConfigAction and LoadLayout. The selection constructor
 * stores its mode flag, preselected list and filter first, so those steps can read them. In
 * selection mode the header panel offers a division combo plus select-all, unselect-all and
 * confirm buttons; their handlers flip the selection flag on rows of the shared DataObject table,
 * often by walking the IDs in a row's organization path. Confirming writes the ticked IDs to
 * Pr_Organizaiton_List and sets the dialog result to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Tar;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using GARRERIA.Base.Controls;

namespace GARRERIA.Base.Business
{
    public class FrmDm_Hr_Organization_List : FrmDataTreeList
    {
        /// <summary>
        /// True when the form is opened as a picker; it drives the filter in LoadData, the header
        /// buttons in LoadLayout and the editable check column in LayoutTree.
        /// </summary>
        bool _isSelect;
        /// <summary>
        /// Typed reference to the same object held in DataObject, so LoadData can set its filter
        /// and reload it; it stays null until the first LoadData call.
        /// </summary>
        Dm_HR_Organization _dmHROrganization;
        private System.ComponentModel.IContainer components = null;
        private GARRERIAButton cmdSelect;
        private GARRERIAComboCom comDivision;
        private GARRERIAButton cmdUnselectAll;
        private GARRERIAButton cmdSelectAll;
        /// <summary>
        /// Holds two things: on entry, the IDs to pre-tick (split on ';' in LoadLayout); after
        /// Select is clicked, the ticked IDs joined with STR_SEPARATOR.
        /// </summary>
        string _prOrganizaitonList = string.Empty;

        public FrmDm_Hr_Organization_List()
        {
            InitializeComponent();
        }

        public FrmDm_Hr_Organization_List(GARRERIAMain ftsmain): base(ftsmain, GARRERIAStringResources.ORGANIZAITON_TITLE)
        {
            InitializeComponent();
            BindGrid();
            ConfigTree();
            LoadData();
            ConfigAction();
            LoadLayout();
            
            ConfigLabel();
        }

        /// <summary>
        /// The fields are assigned before InitializeComponent and the load steps, because LoadData
        /// reads _isSelect and Condition, and LoadLayout reads the preselected list. ConfigUC runs
        /// only here, so the division combo is bound only in selection mode.
        /// </summary>
        public FrmDm_Hr_Organization_List(GARRERIAMain ftsmain, bool is_select, string pr_Organizaiton_List, string condition = "")
            : base(ftsmain, GARRERIAStringResources.ORGANIZAITON_TITLE)
        {
            this._isSelect = is_select;
            this.Pr_Organizaiton_List = pr_Organizaiton_List;
            this.Condition = condition;
            InitializeComponent();
            BindGrid();
            LoadData();
            ConfigTree();
            ConfigAction();
            LoadLayout();
           
            ConfigLabel();
            ConfigUC();
        }

        public FrmDm_Hr_Organization_List(GARRERIAMain ftsmain, DataSet ds, string tablename,string condition,string val, bool allowempty): base(ftsmain,ds,tablename,condition,val,allowempty)
        {
            InitializeComponent();
            BindGrid();
            LoadData();
            ConfigTree();
            ConfigAction();
            LoadLayout();
        }

        public string Pr_Organizaiton_List
        {
            get { return _prOrganizaitonList; }
            set { _prOrganizaitonList = value; }
        }

        private void ConfigUC()
        {
            this.comDivision.Set(GARRERIAMain, this.TableName, this.DataObject.DataSet, GARRERIAStringResources.COL_ORGANIZATION_ID, GARRERIAStringResources.COL_ORGANIZATION_NAME, ComboComType.NameOnly, true, GARRERIAComboCom.GARRERIAComboComMode.MultiAppend);
        }

        private void ConfigLabel()
        {
            this.cmdUnselectAll.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAStringResources.MENU_UNSELECT_ALL, GARRERIAStringResources.MENU_UNSELECT_ALL);
            this.cmdSelectAll.ToolTip = GARRERIAMain.ResourceManager.GetLocalizedText(GARRERIAStringResources.MENU_SELECT_ALL, GARRERIAStringResources.MENU_SELECT_ALL);
        }

        /// <summary>
        /// The first call only creates the data object and returns without loading rows; later
        /// calls set the filter and then load. In choose or select mode with no filter given, the
        /// filter becomes ORGANIZATION_ID &lt;&gt; '-1' when the user has no organization list or
        /// is an admin; otherwise it is restricted to the user's own IDs. The result is stored in
        /// Condition, so later reloads reuse it instead of rebuilding it.
        /// </summary>
        public override void LoadData()
        {
            if(this._dmHROrganization == null)
            {
                DataObject = new Dm_HR_Organization(GARRERIAMain, true);
                _dmHROrganization = (Dm_HR_Organization)DataObject;
                return;
            }

            if (this.Mode == FrmModeEnum.CHOOSE || _isSelect)
            {
                if (this.Condition.Equals(string.Empty))
                {
                    if (this.GARRERIAMain.UserInfo.ListPrOrganizationID == null || this.GARRERIAMain.UserInfo.ListPrOrganizationID.Equals(string.Empty) || Functions.IsAdmin(GARRERIAMain))
                    {
                        this.Condition = "ORGANIZATION_ID <> '-1' ";
                    }
                    else
                    {
                        this.Condition = string.Format("ORGANIZATION_ID in ({0})", Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID));
                    }
                }
                
                this._dmHROrganization.Condittion = this.Condition;
            }
            else
            {
                this._dmHROrganization.Condittion = this.Condition;
            }   
            _dmHROrganization.LoadData();
                 
        }

        /// <summary>
        /// Builds the tree keyed by ORGANIZATION_ID with PR_ORGANIZATION_ID as parent, then adds
        /// columns. Manager and founder are looked up in the employee table of the same DataSet,
        /// and record status in its record-status table. BindData runs last, after every column is
        /// declared.
        /// </summary>
        public override void BindGrid()
        {
            Tree.CreateTreeList(DataObject.DataTable, GARRERIAStringResources.COL_ORGANIZATION_ID, GARRERIAStringResources.COL_PR_ORGANIZATION_ID);
            Tree.SetCheckColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_IS_SELECTED));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_ID));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_NAME));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_PATH));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_NAME_EN));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_PATH_EN));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_ADDRESS));
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_MANAGER_ID), DataObject.DataSet.Tables[GARRERIAStringResources.TABLE_EMPLOYEE], GARRERIAStringResources.COL_EMPLOYEE_ID, GARRERIAStringResources.COL_MANAGER_ID);
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_FOUNDER), DataObject.DataSet.Tables[GARRERIAStringResources.TABLE_EMPLOYEE], GARRERIAStringResources.COL_EMPLOYEE_ID, GARRERIAStringResources.COL_FOUNDER);
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_PR_ORGANIZATION_ID));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_ID));
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_RECORD_STATUS), DataObject.DataSet.Tables[GARRERIAStringResources.TABLE_RECORD_STATUS], GARRERIAStringResources.COL_RECORD_STATUS_ID, GARRERIAStringResources.COL_RECORD_STATUS);
            Tree.SetComboMultiColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_ORGANIZATION_TYPE_ID), Hr_Organization_Type.GetOrganizationTypeList(GARRERIAMain));
            Tree.SetNumberColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_SORT_INDEX));
            Tree.SetCheckColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_IS_ACTIVED));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_CREATED_BY_NAME));
            Tree.SetTextColumn(DataObject.GetFieldInfo(GARRERIAStringResources.COL_UPDATED_BY_NAME));
            
            Tree.BindData();
        }

        /// <summary>
        /// Focuses the first root node when there is one. In selection mode it also shows the
        /// picker controls, makes the tree editable and ticks the preselected rows.
        /// </summary>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);

            if(Tree.Nodes.Count > 0)
            {
                int i = Tree.SetFocusedNode(Tree.Nodes[0]);
            }

            if (_isSelect)
            {
                this.palHeader.Visible = true;
                this.cmdSelect.Visible = true;
                this.Tree.OptionsSelection.MultiSelect = true;
                this.Tree.OptionsBehavior.Editable = true;

                // For example, "A;B" gives ["A","B"]. Splitting an empty string still yields one
                // empty element, which is why the emptiness check below is needed before any
                // lookup.
                string[] selectedIDs = this._prOrganizaitonList.Split(new char[] { ';' });
                if (!string.IsNullOrEmpty(this._prOrganizaitonList))
                {
                    if (selectedIDs.Length > 0)
                    {
                        DataRow organ_row = null;
                        for (int i = 0; i < selectedIDs.Length; i++)
                        {
                            // Rows.Find searches by the table's primary key, and IDs without a
                            // matching row are skipped silently.
                            organ_row = DataObject.DataTable.Rows.Find(selectedIDs[i]);
                            if (organ_row != null)
                            {
                                organ_row[GARRERIAStringResources.COL_IS_SELECTED] = true;
                                organ_row.EndEdit();
                            }
                        }
                    }
                }
            }
            else
            {
                this.palHeader.Visible = false;
                this.cmdSelect.Visible = false;
            }
        }

        /// <summary>
        /// In selection mode every column is made read-only and then the check column alone is
        /// re-enabled, so ticking boxes is the only edit the user can make. Outside selection mode
        /// the check column is hidden when it exists.
        /// </summary>
        protected override void LayoutTree()
        {
            base.LayoutTree();

            if (this._isSelect)
            {
                this.Tree.Columns[GARRERIAStringResources.COL_IS_SELECTED].Visible = true;
                foreach (TreeListColumn c in Tree.Columns)
                {
                    c.OptionsColumn.ReadOnly = true;
                }
                this.Tree.Columns[GARRERIAStringResources.COL_IS_SELECTED].OptionsColumn.ReadOnly = false;
            }
            else
            {
                if (this.Tree.Columns[GARRERIAStringResources.COL_IS_SELECTED] != null)
                {
                    this.Tree.Columns[GARRERIAStringResources.COL_IS_SELECTED].Visible = false;
                }
            }
        }

        /// <summary>
        /// For a new record, the focused node's ID is passed to the detail form, so the new
        /// organization can be placed under the selected node. Edits pass an empty string there.
        /// Both cases forward the current Condition.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (isnew)
            {
                string str = string.Empty;
                if (Tree.FocusedNode != null)
                {
                    str = Tree.FocusedNode.GetValue(DataObject.IdField).ToString();

                }
                frmDataEditDetail = new FrmDm_Hr_Organization_EditDetail(GARRERIAMain, this, isnew, true, id, str, Condition);
            }
            else
            {
                frmDataEditDetail = new FrmDm_Hr_Organization_EditDetail(GARRERIAMain, this, isnew, true, id, string.Empty,Condition);
            }
        }

        /// <summary>
        /// determine which form would be call if between there have relationship showing
        /// </summary>
        public override Type GetFrmDicEditList(string tablename)
        {
            // The same list form is returned whatever table name is passed.
            return typeof(FrmDm_Hr_Organization_List);
        }

        /// <summary>
        /// Collects ticked rows in table order, with no separator before the first one. For
        /// example, rows A (ticked), B (unticked) and C (ticked) give "A", then STR_SEPARATOR, then
        /// "C". With an empty table the previous list is kept, but the dialog still returns OK.
        /// </summary>
        private void cmdSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if(DataObject.DataTable.Rows.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    this._prOrganizaitonList = string.Empty;
                    foreach (DataRow r in DataObject.DataTable.Rows)
                    {
                        // Convert.ToBoolean throws InvalidCastException on DBNull. Any exception
                        // here is shown in the catch block and leaves the dialog result unset.
                        if (Convert.ToBoolean(r[GARRERIAStringResources.COL_IS_SELECTED]))
                        {
                            if (sb.Length == 0)
                            {
                                sb.Append(r[GARRERIAStringResources.COL_ORGANIZATION_ID].ToString());
                            }
                            else
                            {
                                sb.Append(GARRERIAStringResources.STR_SEPARATOR).Append(r[GARRERIAStringResources.COL_ORGANIZATION_ID].ToString());
                            }
                        }
                    }

                    this._prOrganizaitonList = sb.ToString();
                }

                this.DialogResult = DialogResult.OK;

            }
            catch (Exception ex)
            {
                GARRERIAMessageBox.ShowErrorMessage(ex.Message);
            }
           

            
        }

        /// <summary>
        /// Gathers the IDs that are already ticked and passes each one to SetValueCheck with true.
        /// That ticks every ID listed in each row's organization path, not rows that are still
        /// unticked and lie outside those paths.
        /// </summary>
        private void cmdSelectAll_Click(object sender, EventArgs e)
        {
            List<string> list = new List<string>();

            foreach(DataRow r in DataObject.DataTable.Rows)
            {
                if (Convert.ToBoolean(r[GARRERIAStringResources.COL_IS_SELECTED]))
                {
                    list.Add(r[GARRERIAStringResources.COL_ORGANIZATION_ID].ToString());
                }   
            }

            foreach (string s in list)
            {
                SetValueCheck(s, true); 
            }
        }

        /// <summary>
        /// Clears every checked row and the ancestors of every checked row.
        /// </summary>
        private void cmdUnSelectAll_Click(object sender, EventArgs e)
        {
            // Rows are unticked in the first loop, while the IDs are collected. The second pass
            // then clears the other IDs in their paths, because SetValueCheck with false skips the
            // row's own ID.
            List<string> list = new List<string>();

            foreach (DataRow r in DataObject.DataTable.Rows)
            {
                if (Convert.ToBoolean(r[GARRERIAStringResources.COL_IS_SELECTED]))
                {
                    list.Add(r[GARRERIAStringResources.COL_ORGANIZATION_ID].ToString());
                    r[GARRERIAStringResources.COL_IS_SELECTED] = false;
                }
            }

            foreach (string s in list)
            {
                SetValueCheck(s, false);
            }

        }

        /// <summary>
        /// Set Value Cehck root and child
        /// </summary>
        private void SetValueCheck(string id, bool check)
        {
            List<string> list = new List<string>();

            DataRow r = DataObject.DataTable.Rows.Find(id);
            if(r != null)
            {
                string path = r[GARRERIAStringResources.COL_ORGANIZATION_PATH].ToString().Replace(GARRERIAStringResources.CHAR_STAR, "");
                list = path.Split(new char[] { GARRERIAStringResources.STR_SEPARATOR[0] }).ToList();
                if (!check)
                {
                    // List.Remove drops only the first occurrence of the id and does nothing when
                    // the id is absent from the path.
                    list.Remove(id);
                }
            }

            foreach(string s in list)
            {
                // Each path entry scans the whole table, so the cost grows with path length times
                // row count.
                foreach (DataRow tr in DataObject.DataTable.Rows)
                {
                    if (tr[GARRERIAStringResources.COL_ORGANIZATION_ID].ToString().Trim().Equals(s))
                    {
                        if (check)
                        {
                            tr[GARRERIAStringResources.COL_IS_SELECTED] = true;
                        }
                        else
                        {
                            tr[GARRERIAStringResources.COL_IS_SELECTED] = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty combo value becomes the only ticked row, since every other row is cleared,
        /// and then the IDs in its path are ticked as well. The whole value is compared against
        /// each trimmed ID, so a value that matches no row leaves everything unticked. An empty
        /// value clears all rows.
        /// </summary>
        private void comDivision_ComboChange(object sender, EventArgs e)
        {
            string str = comDivision.ComboBox.EditValue.ToString();
            if (!str.Equals(string.Empty))
            {
                foreach (DataRow tr in DataObject.DataTable.Rows)
                {
                    if (tr[GARRERIAStringResources.COL_ORGANIZATION_ID].ToString().Trim().Equals(str))
                    {
                        tr[GARRERIAStringResources.COL_IS_SELECTED] = true;
                    }
                    else
                    {
                        tr[GARRERIAStringResources.COL_IS_SELECTED] = false;
                    }
                }

                SetValueCheck(str,true);
            }
            else
            {
                foreach (DataRow tr in DataObject.DataTable.Rows)
                {
                    tr[GARRERIAStringResources.COL_IS_SELECTED] = false;
                }
            }
        }

        /// <summary>
        /// Releases the designer components container before the base form cleans up its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four header controls, places them inside palHeader and wires their click and
        /// combo-change handlers. The base panels are wrapped in BeginInit/EndInit and layout is
        /// suspended while sizes change, so layout runs only once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDm_Hr_Organization_List));
            this.cmdSelect = new GARRERIAButton();
            this.comDivision = new GARRERIAComboCom();
            this.cmdSelectAll = new GARRERIAButton();
            this.cmdUnselectAll = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).BeginInit();
            this.palHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.SuspendLayout();
            this.toolbar.Size = new System.Drawing.Size(800, 31);
            this.palBottom.Size = new System.Drawing.Size(800, 40);
            this.palHeader.Controls.Add(this.cmdUnselectAll);
            this.palHeader.Controls.Add(this.cmdSelectAll);
            this.palHeader.Controls.Add(this.comDivision);
            this.palHeader.Controls.Add(this.cmdSelect);
            this.palHeader.Margin = new System.Windows.Forms.Padding(4);
            this.palHeader.Size = new System.Drawing.Size(800, 40);
            this.palMain.Location = new System.Drawing.Point(0, 71);
            this.palMain.Margin = new System.Windows.Forms.Padding(4);
            this.palMain.Size = new System.Drawing.Size(800, 389);
            this.cmdSelect.Appearance.Options.UseTextOptions = true;
            this.cmdSelect.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdSelect.HelpText = "";
            this.cmdSelect.Image = (System.Drawing.Image)resources.GetObject("cmdSelect.Image");
            this.cmdSelect.Location = new System.Drawing.Point(690, 6);
            this.cmdSelect.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSelect.Name = "cmdSelect";
            this.cmdSelect.Size = new System.Drawing.Size(100, 28);
            this.cmdSelect.TabIndex = 0;
            this.cmdSelect.Text = "Select";
            this.cmdSelect.ToolTip = "Select the checked units";
            this.cmdSelect.Click += new System.EventHandler(this.cmdSelect_Click);
            this.comDivision.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.comDivision.HelpText = "";
            this.comDivision.IsChanged = false;
            this.comDivision.LabelLength = 100;
            this.comDivision.LabelText = "Division";
            this.comDivision.Location = new System.Drawing.Point(10, 9);
            this.comDivision.Name = "comDivision";
            this.comDivision.Size = new System.Drawing.Size(400, 21);
            this.comDivision.TabIndex = 1;
            this.comDivision.Text = "Division";
            this.comDivision.ComboChange += new System.EventHandler(this.comDivision_ComboChange);
            this.cmdSelectAll.Appearance.Options.UseTextOptions = true;
            this.cmdSelectAll.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdSelectAll.HelpText = "";
            this.cmdSelectAll.Image = (System.Drawing.Image)resources.GetObject("cmdSelectAll.Image");
            this.cmdSelectAll.Location = new System.Drawing.Point(420, 6);
            this.cmdSelectAll.Name = "cmdSelectAll";
            this.cmdSelectAll.Size = new System.Drawing.Size(28, 28);
            this.cmdSelectAll.TabIndex = 2;
            this.cmdSelectAll.Text = "Select all";
            this.cmdSelectAll.Click += new System.EventHandler(this.cmdSelectAll_Click);
            this.cmdUnselectAll.Appearance.Options.UseTextOptions = true;
            this.cmdUnselectAll.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.cmdUnselectAll.HelpText = "";
            this.cmdUnselectAll.Image = (System.Drawing.Image)resources.GetObject("cmdUnselectAll.Image");
            this.cmdUnselectAll.Location = new System.Drawing.Point(454, 6);
            this.cmdUnselectAll.Name = "cmdUnselectAll";
            this.cmdUnselectAll.Size = new System.Drawing.Size(28, 28);
            this.cmdUnselectAll.TabIndex = 3;
            this.cmdUnselectAll.Text = "Unselect all";
            this.cmdUnselectAll.Click += new System.EventHandler(this.cmdUnSelectAll_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmDm_Hr_Organization_List";
            this.Text = "FrmDm_Hr_Organization_List";
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palHeader)).EndInit();
            this.palHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
