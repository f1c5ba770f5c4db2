/*
 * Edit form for one record that holds a Sec_User_ID value, a list of columns to show, a machine
 * user type and two check flags. The constructor fills DataObject, either through NewRecord or by
 * loading the row by IdValue. For an existing row it reloads the column choices for the stored
 * MachineTableName and rewraps ListOfColumnToShow. UpdateRecord undoes that wrapping before the
 * base save. The combo handler keeps MachineTableName and the column choices in step with the
 * chosen type, and the lookup handlers commit their edits to the bound row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.HRMUI.Systems;

namespace GARRERIA.HRMUI.PR
{
    public partial class FrmPr_Employee_Salary_Base_Sec_User_EditDetail : FrmDataEditDetail
    {
        /// <summary>
        /// The same object as DataObject, held with its concrete type so SetValue and
        /// Reload_ListColumn can be called; it is assigned in LoadData.
        /// </summary>
        Pr_Employee_Salary_Base_Sec_User mPr_Employee_Salary_Base_Sec_User;
        /// <summary>
        /// Filter passed to the user lookup in SetControls: the organization filter in
        /// multi-organization mode, otherwise empty.
        /// </summary>
        public string mCondition = string.Empty;
        public FrmPr_Employee_Salary_Base_Sec_User_EditDetail()
            :
             base()
        {         
            InitializeComponent();
        }

        public FrmPr_Employee_Salary_Base_Sec_User_EditDetail(GARRERIAMain ftsmain, FrmDataList frm, bool isnew, bool SaveandClose, object id,string condition)
          : base(ftsmain, SaveandClose, condition)
        {
            FlagNew     = isnew;
            FrmParent   = frm;
            IdValue     = id;
            InitializeComponent();
            LoadLayout();
            LayoutItems();  
            // BinControls and SetControls read DataObject and mCondition, so LoadData must already
            // have created them by this point.
            BinControls();
            SetControls();

            if (FlagNew)
            {
                NewRecord();
            }
            else
            {
                DataObject.LoadDataByID(IdValue);
                if (DataObject.DataTable.Rows.Count == 1)
                {
                    string mTableName = DataObject.DataTable.Rows[0]["MachineTableName"].ToString().Trim();
                    // Refills the column choices from the saved table name, as the combo handler
                    // does when the type changes.
                    mPr_Employee_Salary_Base_Sec_User.Reload_ListColumn(mTableName);

                    // Each apostrophe becomes N' and the whole value is framed by N' on both
                    // sides. For example, 'A','B' becomes N'N'AN',N'BN'N'. AcceptChanges then
                    // makes this the Original version, so the row does not start out modified and
                    // UpdateRecord can detect an untouched list.
                    DataObject.DataTable.Rows[0]["ListOfColumnToShow"] = "N'" + DataObject.DataTable.Rows[0]["ListOfColumnToShow"].ToString().Replace("'", "N'") + "N'";
                    DataObject.DataTable.Rows[0].EndEdit();
                    DataObject.DataTable.AcceptChanges();
                }
            }

        }
        
        public override void BinControls()
        {
            // Each control's EditValue is bound to a column of DataObject.TableName, so control
            // edits flow into the row once the binding commits.
            Binding bnd_ID = Lookup_Sec_User_Dept_Code.txtID.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Sec_User_ID");
            Binding bnd_ListOfColumn = ListOfColumn.PopupEdit.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".ListOfColumnToShow");
            Binding bnd_Machine_User_Type = Combo_Machine_User_Type.ComboBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Machine_User_Type");
            Binding bnd_Pr_Proposed_Salary_Show = Check_Show_Allowance_Process_Salary.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Pr_Proposed_Salary_Show");
            Binding bnd_Outstanding = CheckBox_Sec_User_Outstanding.CheckBox.DataBindings.Add("EditValue", DataObject.DataSet, DataObject.TableName + ".Sec_User_Outstanding");
        }
        
        public override void LoadData() 
        {

            // The null check ensures DataObject is created only once, even if LoadData is called
            // again.
            if (mPr_Employee_Salary_Base_Sec_User == null)
            {
                DataObject = new Pr_Employee_Salary_Base_Sec_User(GARRERIAMain, FlagNew == true);
                mPr_Employee_Salary_Base_Sec_User = ((Pr_Employee_Salary_Base_Sec_User)DataObject);
                if (GARRERIAMain.IsMultiOrganization)
                {
                    mCondition = mPr_Employee_Salary_Base_Sec_User.mOrganizationFilter;
                }
                else
                {
                    mCondition = string.Empty;
                }
                
            }
        }
        
        public override void SetControls()
        {
            // The lookup is limited by mCondition. Its field length comes from the field info of
            // Sec_User_ID.
            Lookup_Sec_User_Dept_Code.Set(GARRERIAMain, DataObject.DataSet, "Sec_User_ID", ListType.GRID, mCondition, FlagNew == false);
            Lookup_Sec_User_Dept_Code.SetCase(true);
            Lookup_Sec_User_Dept_Code.SetTextLength(DataObject.GetFieldInfo("Sec_User_ID"));
            base.FocusControl = Lookup_Sec_User_Dept_Code;

            ListOfColumn.Set(GARRERIAMain, DataObject.DataSet, "ListOfColumnToShow");
            // The combo is filled from the DepartmentTypeDefault and DepartmentTypeValue data and
            // shows names only.
            Combo_Machine_User_Type.Set(GARRERIAMain, "Combo_Machine_User_Type", DataObject.DataSet, "DepartmentTypeDefault", "DepartmentTypeValue", ComboComType.NameOnly, FlagNew == false);

        }
        
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            base.LoadLayout(ftsmain);
            // Save-and-new is offered only for new records. An existing record shows Delete
            // instead, and its save-and-new button appears only while the toolbar is being
            // customized.
            if (FlagNew)
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                toolbar.SaveNewVisible = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
                toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }
        private void Lookup_Sec_User_Dept_Code_Leave(object sender, EventArgs e)
        {
            try
            {
                //Kiểm tra ô Lookup có khác
                ((GARRERIANameIDCom)sender).ProcessMa();
                // The binding is committed only when the lookup reports a change, which writes the
                // new ID into the row.
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ftsexp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsexp);
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        private void Lookup_Sec_User_Dept_Code_Lookup(object sender, EventArgs e)
        {
            try
            {
                ((GARRERIANameIDCom)sender).ProcessLookup();
                if (((GARRERIANameIDCom)sender).IsChanged)
                {
                    this.BindingContext[DataObject.DataSet, DataObject.TableName].EndCurrentEdit();

                }
            }
            catch (GARRERIAException ftsexp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ftsexp);
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
        
        public override void UpdateRecord()
        {
            #region nếu có chọn Table thì lưu giá trị vào trường
            if (DataObject.DataTable.Rows.Count > 0)
            {
                // This is the stored list with every N' turned back into an apostrophe. It is used
                // only when the list changed after loading or the record is new.
                string mMachine_User_Table_Name = DataObject.DataTable.Rows[0]["ListOfColumnToShow"].ToString().Replace("N'", "'");
                string mLoaded_List = DataObject.DataTable.Rows[0]["ListOfColumnToShow"].ToString();
                // The list is still exactly what the constructor wrapped, so dropping the leading
                // and trailing N' and reversing the replacement restores the stored text. For
                // example, N'N'AN',N'BN'N' becomes 'A','B'.
                if (!FlagNew && DataObject.DataTable.Rows[0].HasVersion(DataRowVersion.Original) && mLoaded_List.Length >= 4
                    && mLoaded_List == DataObject.DataTable.Rows[0]["ListOfColumnToShow", DataRowVersion.Original].ToString())
                {
                    // The list was not edited after loading, so only the wrapping added on load is undone.
                    DataObject.DataTable.Rows[0]["ListOfColumnToShow"] = mLoaded_List.Substring(2, mLoaded_List.Length - 4).Replace("N'", "'");
                }
                else if (mMachine_User_Table_Name.Length > 0)
                {
                    // Together with the next line, this drops the first four characters and the
                    // last one. A 10-character value keeps characters 4 to 8. Values of one to
                    // four characters make Substring throw.
                    mMachine_User_Table_Name = mMachine_User_Table_Name.Substring(2, mMachine_User_Table_Name.Length - 3);
                    mMachine_User_Table_Name = mMachine_User_Table_Name.Substring(2, mMachine_User_Table_Name.Length - 2);
                    DataObject.DataTable.Rows[0]["ListOfColumnToShow"] = mMachine_User_Table_Name;
                } 
            }
            #endregion

            // The display name from the lookup is copied into the row before the base save writes
            // it.
            mPr_Employee_Salary_Base_Sec_User.SetValue("Sec_User_Name", Lookup_Sec_User_Dept_Code.txtName.Text);
            base.UpdateRecord();
        }
        
        public override void UpdateInfo()
        {
            base.UpdateInfo();
            // The lookup display is refreshed only for existing records.
            if (!FlagNew)
            {
                Lookup_Sec_User_Dept_Code.UpdateInfo();
            }
        }
        /// <summary>
        /// Maps a table name to the list form type, using the shared dictionary types.
        /// </summary>
        public override Type GetFrmDicList(string tablename)
        {
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        /// <summary>
        /// Maps a table name to the edit form type, using the HRM dictionary types.
        /// </summary>
        public override Type GetFrmDicEditDetail(string tablename)
        {
            return GetTypeHRMDic.GetTypeEditDetail(tablename);
        }
        
        private void Combo_Machine_User_Type_SelectIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler does nothing without a current valid row. A null EditValue throws
                // here and is passed to the exception manager.
                if (DataObject.IsValidRow())
                {
                    string mCombo_Machine_User_Type = Combo_Machine_User_Type.ComboBox.EditValue.ToString().Trim();
                    // The raw EditValue is stored, while the trimmed value is used to reload the
                    // column choices.
                    mPr_Employee_Salary_Base_Sec_User.SetValue("MachineTableName", Combo_Machine_User_Type.ComboBox.EditValue.ToString());
                    mPr_Employee_Salary_Base_Sec_User.Reload_ListColumn(mCombo_Machine_User_Type);
                }
            }
            catch (Exception exp)
            {
                GARRERIAMain.ExceptionManager.ProcessException(exp);
            }
        }
    }
    
}
