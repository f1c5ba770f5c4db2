/*
 * Shows salary-to-ERP mapping records in an editable grid and fills a companion name column when a
 * lookup cell is edited. The main-form constructor creates the data object first, then applies
 * layout and grid configuration, and BindGrid builds the columns from the field info of the shared
 * DataObject. When a lookup text box fires, GridTextBoxLookup runs the matching lookup for that
 * column. getvaluelist then finds the chosen id in a dataset table keyed on its first column and
 * writes the related name into another column of the same row. Once LoadData has created it,
 * _mapping_salary_erp and DataObject hold the same instance.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraLayout;
using GARRERIA.HRMUI.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.HRMBusiness.PIT;
using DevExpress.XtraGrid.Views.Grid;

namespace GARRERIA.HRMUI.PIT
{
    public class FrmPr_Mapping_Salary_Erp_EditList : FrmDataEditList
    {
        /// <summary>
        /// Typed reference to DataObject, assigned only when LoadData creates the object, so that
        /// later reloads need no cast.
        /// </summary>
        Pr_Mapping_Salary_Erp _mapping_salary_erp;
        
        /// <summary>
        /// Builds only the designer components; no data object is created and no grid is bound.
        /// </summary>
        public FrmPr_Mapping_Salary_Erp_EditList()
        {
            InitializeComponent();
        }

        public FrmPr_Mapping_Salary_Erp_EditList(GARRERIAMain garreRiaMain):base(garreRiaMain)
        {
            InitializeComponent();
            // LoadData runs before LoadLayout and ConfigGrid, so DataObject is already set when
            // they run.
            LoadData();
            LoadLayout();
            ConfigGrid();
        }

        public override void LoadData()
        {
            // The first call creates the data object; later calls reload it through the typed
            // field, which the first call is what sets.
            if (DataObject == null)
            {
                DataObject = new Pr_Mapping_Salary_Erp(GARRERIAMain);
                _mapping_salary_erp = (Pr_Mapping_Salary_Erp)DataObject; 
            }
            else
                _mapping_salary_erp.LoadData();
        }

        public override void BindGrid()
        {
            // The grid is created from the dataset before any column is configured, and BindData
            // runs last, after every column setting is in place.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.DataTable.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_ID), true, false);
            // The five id columns set as lookup columns are the same five handled in
            // GridTextBoxLookup; the name columns stay plain text with the same two flags as the
            // id column.
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_ID));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_GROUPTYPE_ID));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_SALARY_ID));
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_TYPE_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_GROUPTYPE), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_GROUPTYPE_NAME), true, false);
            grid.SetLookupTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_ID));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_UNIT_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_POSITION_NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_TPIT_ALLOWNAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_TPIT_INCOMENAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_TPIT_TNCNNAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_TPIT_ITEMDEDUCTIONNAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_TPIT_INSURANCENAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_TPIT_TOTAL_INCOME4NAME), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Mapping_Salary_Erp.COLUMN_COMMENTS), true, false);
            grid.BindData();
        }

        public override void GridTextBoxLookup(GARRERIADataGrid sendgrid, TextEdit textbox, int nrow, GridColumn ncol)
        {
            // The row reference is taken before the lookup runs, but its id is read only
            // afterwards, so getvaluelist sees the value as it stands after the lookup call.
            DataRow row = grid.ViewGrid.GetDataRow(nrow);
            // Upper-casing lets the field name match the column constants whatever casing the grid
            // column carries; a column with no case here gets no lookup and no name fill.
            string fieldname = ncol.FieldName.ToUpper();
            switch (fieldname)
            {
                case Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_ID:
                    // The group column uses a tree lookup; the other four use a flat list from the
                    // same table and procedure.
                    ProcessLookupColumnTree(sendgrid, textbox, Pr_Mapping_Salary_Erp.TABLE_NAME,
                                                   AppProcedure.PRO_GET_LIST_ALL, nrow, ncol,
                                                   new string[] { Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_ID, Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_NAME },
                                                   new string[] { Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_ID, Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_NAME });
                    // Each case pairs an id with one name column, here GROUP_EMPL_ID with
                    // GROUP_EMPL_NAME; below, EMPLOYEE_RULE_ID fills POSITION_NAME and
                    // EMPLOYEE_GROUPTYPE_ID fills UNIT_NAME.
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_NAME], getvaluelist(row[Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_ID], Pr_Mapping_Salary_Erp.COLUMN_GROUP_EMPL_NAME, Pr_Mapping_Salary_Erp.TABLE_NAME));
                    break;
                case Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_ID:
                    ProcessLookupColumn(sendgrid, textbox, Pr_Mapping_Salary_Erp.TABLE_NAME, AppProcedure.PRO_GET_LIST_ALL, nrow, ncol, new string[] { Pr_Mapping_Salary_Erp.COLUMN_POSITION_NAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_ID }, new string[] { Pr_Mapping_Salary_Erp.COLUMN_POSITION_NAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_ID });
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Pr_Mapping_Salary_Erp.COLUMN_POSITION_NAME], getvaluelist(row[Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_ID], Pr_Mapping_Salary_Erp.COLUMN_POSITION_NAME, Pr_Mapping_Salary_Erp.TABLE_NAME));
                    break;
                case Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_GROUPTYPE_ID:
                    ProcessLookupColumn(sendgrid, textbox, Pr_Mapping_Salary_Erp.TABLE_NAME, AppProcedure.PRO_GET_LIST_ALL, nrow, ncol, new string[] { Pr_Mapping_Salary_Erp.COLUMN_UNIT_NAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_GROUPTYPE_ID }, new string[] { Pr_Mapping_Salary_Erp.COLUMN_UNIT_NAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_GROUPTYPE_ID });
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Pr_Mapping_Salary_Erp.COLUMN_UNIT_NAME], getvaluelist(row[Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_GROUPTYPE_ID], Pr_Mapping_Salary_Erp.COLUMN_UNIT_NAME, Pr_Mapping_Salary_Erp.TABLE_NAME));
                    break;
                case Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_SALARY_ID:
                    // EMPLOYEE_RULE_SALARY_ID fills TPIT_TNCNNAME, and EMPLOYEE_TYPE_ID below
                    // fills TPIT_INCOMENAME.
                    ProcessLookupColumn(sendgrid, textbox, Pr_Mapping_Salary_Erp.TABLE_NAME, AppProcedure.PRO_GET_LIST_ALL, nrow, ncol, new string[] { Pr_Mapping_Salary_Erp.COLUMN_TPIT_TNCNNAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_SALARY_ID }, new string[] { Pr_Mapping_Salary_Erp.COLUMN_TPIT_TNCNNAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_SALARY_ID });
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Pr_Mapping_Salary_Erp.COLUMN_TPIT_TNCNNAME], getvaluelist(row[Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_RULE_SALARY_ID], Pr_Mapping_Salary_Erp.COLUMN_TPIT_TNCNNAME, Pr_Mapping_Salary_Erp.TABLE_NAME));
                    break;
                case Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_TYPE_ID:
                    ProcessLookupColumn(sendgrid, textbox, Pr_Mapping_Salary_Erp.TABLE_NAME, AppProcedure.PRO_GET_LIST_ALL, nrow, ncol, new string[] { Pr_Mapping_Salary_Erp.COLUMN_TPIT_INCOMENAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_TYPE_ID }, new string[] { Pr_Mapping_Salary_Erp.COLUMN_TPIT_INCOMENAME, Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_TYPE_ID });
                    grid.SetValue(nrow, grid.ViewGrid.Columns[Pr_Mapping_Salary_Erp.COLUMN_TPIT_INCOMENAME], getvaluelist(row[Pr_Mapping_Salary_Erp.COLUMN_EMPLOYEE_TYPE_ID], Pr_Mapping_Salary_Erp.COLUMN_TPIT_INCOMENAME, Pr_Mapping_Salary_Erp.TABLE_NAME));
                    break;
            }
        }

        /// <summary>
        /// Returns the valuefindlist column of the row whose first column equals value, or DBNull
        /// when value is null or empty or no row matches.
        /// </summary>
        private object getvaluelist(object value, string valuefindlist, string sTableFindList)
        {
            // Loads TABLE_NAME whatever table was asked for; every caller here passes TABLE_NAME,
            // so the loaded and searched tables are the same.
            if (DataObject.DataSet.Tables.IndexOf(sTableFindList) < 0) 
                GARRERIAMain.TableManager.LoadLocalizedTable(DataObject.DataSet, Pr_Mapping_Salary_Erp.TABLE_NAME, SelectType.SelectAll, AppProcedure.PRO_GET_LIST_ALL);
            DataTable tablefind = DataObject.DataSet.Tables[sTableFindList];
            // Rows.Find needs a primary key, so the first column is made the key on every call;
            // setting it throws if that column holds duplicate or null values.
            tablefind.PrimaryKey = new DataColumn[] { DataObject.DataSet.Tables[sTableFindList].Columns[0] };
            DataRow rowfind = null;
            if (value != null)
            {
                // DBNull also converts to an empty string, so an empty cell skips the search as
                // well.
                if (!value.ToString().Equals(string.Empty))
                {
                    rowfind = DataObject.DataSet.Tables[sTableFindList].Rows.Find(value);
                }
            }
            if (rowfind == null)
                return DBNull.Value;
            // For example, a value of 12 finds the row whose first column is 12, and its
            // POSITION_NAME value is returned.
            return rowfind[valuefindlist];
        }

        public override Type GetFrmDicList(string tablename)
        {
            // Resolves the dictionary form type for the given table through the shared helper.
            return GARRERIA.ShareUI.Common.GetTypeDic.GetTypeList(tablename);
        }

        #region Windows Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose; the base class is always
            // called.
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
        /// Sets the form's 800 by 450 client size and its title and name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "Pr_Mapping_Salary_Erp";
            this.Name = "Pr_Mapping_Salary_Erp";
        }

        #endregion

    }
}
