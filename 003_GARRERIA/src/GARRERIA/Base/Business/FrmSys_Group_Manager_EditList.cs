/*
 * A list-editing form for group-manager records. LoadData creates the data object. BindGrid builds
 * the grid columns from that object's field info. A lookup on the GROUP_MANAGER_CODE column opens
 * a multi-employee selector and writes the names of the checked employees, joined by commas, back
 * into the grid.
 */
namespace GARRERIA.Base.Business
{
    using System;
    using System.Data;
    using GARRERIA.Base.Forms;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using System.Windows.Forms;

    public class FrmSys_Group_Manager_EditList : FrmDataEditList
    {
        #region --- Constructor ---
        /// <summary>
        /// Runs designer setup first, then the inherited ConfigGrid and LoadLayout, in that order.
        /// </summary>
        public FrmSys_Group_Manager_EditList(GARRERIAMain mGARRERIAMain) :
            base(mGARRERIAMain)
        {
            InitializeComponent();
            ConfigGrid();
            LoadLayout();
        }
        #endregion
        #region --- Method ---

        /// <summary>
        /// BindGrid reads DataSet, DataTable, TableName and field info from DataObject, so this
        /// must run before it.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Sys_Group_Manager(GARRERIAMain, false);
        }

        public override void BindGrid()
        {
            // The grid is created from the data first, the columns are configured next, and
            // BindData runs last, after all columns are set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_CODE"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_NAME"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("GROUP_NAME_E"), false, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("COMMENT_TEXT"), false, true);

            // The combo check list is filled with the group manager type names.
            grid.SetComboCheckList(DataObject.GetFieldInfo("GROUP_MANAGER_TYPE"), Hr_Group_Manager_Type.GetHrGroupManagerTypeName(GARRERIAMain));
            // Lookups on this column are handled by GridTextBoxLookup below.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo("GROUP_MANAGER_CODE"), false);

            grid.SetTextColumn(DataObject.GetFieldInfo("LOOKUP_ITEM_NAME"), false);

            grid.SetCheckColumn(DataObject.GetFieldInfo("COMPLETE_FLAG"));
            grid.SetTextColumn(DataObject.GetFieldInfo("REMARK"), false);
            grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIA.Base.Controls.GARRERIADataGrid sendgrid, DevExpress.XtraEditors.TextEdit textbox, int nrow, DevExpress.XtraGrid.Columns.GridColumn ncol)
        {
            // Lookups on every other column do nothing.
            if (ncol.FieldName == "GROUP_MANAGER_CODE")
            {
                try
                {
                    object myGroupMangerCode = sendgrid.GetValue(nrow, ncol);
                    string mGroupManagerCode = string.Empty;
                    string mGroupManagerName = string.Empty;
                    // A null or empty cell value passes an empty code to the selector.
                    if (myGroupMangerCode != null && myGroupMangerCode.ToString() != string.Empty)
                    {
                        mGroupManagerCode = myGroupMangerCode.ToString();
                    }
                    FrmSelectEmployeeAddUser_EditList frm = new FrmSelectEmployeeAddUser_EditList(GARRERIAMain, SelectEmployeeAddUser.SELECT_MULTI_EMPLOYEE, mGroupManagerCode, "");
                    DialogResult res = frm.ShowDialog(this);
                    // The cell changes only on OK with a non-null, non-empty result table;
                    // cancelling leaves it as it was.
                    if (res == DialogResult.OK)
                    {
                        if (frm.TblResult != null)
                        {
                            if (frm.TblResult.Rows.Count > 0)
                            {
                                string mUserCode = string.Empty;
                                foreach (DataRow dr in frm.TblResult.Rows)
                                {
                                    if (Convert.ToBoolean(dr["CHECK"]) == true)
                                    {
                                        // For example, checked rows named A and B give "A, B";
                                        // unchecked rows are skipped.
                                        mGroupManagerName += (mGroupManagerName == string.Empty) ? dr["LOOKUP_ITEM_NAME"].ToString() : ", " + dr["LOOKUP_ITEM_NAME"].ToString();
                                    }
                                    mUserCode += (mUserCode == string.Empty) ? dr["LOOKUP_ITEM_NAME"].ToString() : ", " + dr["LOOKUP_ITEM_NAME"].ToString();
                                }
                                // The value goes into the focused row, not nrow. If no row is
                                // checked, an empty string is written.
                                sendgrid.ViewGrid.SetFocusedRowCellValue(ncol, mGroupManagerName);
                            }
                        }
                    }
                }
                catch (GARRERIAException err)
                {
                    // Only GARRERIAException is caught here; other exceptions propagate to the
                    // caller.
                    GARRERIAMain.ExceptionManager.ProcessException(err);
                }
            }
        }

        #endregion

        /// <summary>
        /// Designer layout code: BeginInit/EndInit and Suspend/ResumeLayout bracket the size and
        /// location changes.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 60);
            this.groupGrid.Size = new System.Drawing.Size(792, 506);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(792, 5);
            // 
            // groupTop
            // 
            this.groupTop.Size = new System.Drawing.Size(792, 55);
            // 
            // FrmSys_Group_Manager_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Name = "FrmSys_Group_Manager_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
