/*
 * Loads the mapping rows whose TYPE_DATA matches the object's type and builds two helper tables in
 * the same DataSet. SELECT_DATATABLE lists source columns that are salary type ids, with their
 * names, and DESTINITION_DATATABLE lists the Excel column names as destination fields. The salary
 * type lookups all search the T_HU_SALARY_TYPE table held in the DataSet. That table must already
 * be there, with a primary key, before LoadData scans the source columns. The first constructor
 * therefore assigns the source tables before it calls LoadData.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Template_Mapping Class
    /// </summary>
    public partial class Pr_Template_Mapping : ObjectBase
    {
        #region variables
        /// <summary>
        /// Defaults to "TIMESHEET" unless a constructor or TYPE_DATA overrides it; LoadData filters
        /// on it and AddNew stamps it on new rows.
        /// </summary>
        private string type_data = "TIMESHEET";
        public DataTable mDtExcelColumn;
        /// <summary>
        /// LoadData reads only this table's column names, never its rows.
        /// </summary>
        private DataTable _TblDataColumn;
        public string mPathFile = string.Empty;
        #endregion
        
        #region Constructor

        /// <summary>
        /// Khởi tạo và load dữ liệu
        /// </summary>
        public Pr_Template_Mapping(GARRERIAMain garreriaMain, DataTable tbldatacolumn,DataTable dtexcelcol,string typedata)
            : base(garreriaMain, "T_PR_IM_TEMPLATE_MAPPING")
        {
            // These assignments must come before LoadData, which reads all three fields; with a
            // null column table it would fall through to LoadEmptyData.
            this._TblDataColumn = tbldatacolumn;
            this.mDtExcelColumn = dtexcelcol;
            this.type_data = typedata;
            LoadData();
            LoadFields();
        }

        public Pr_Template_Mapping(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "T_PR_IM_TEMPLATE_MAPPING")
        {
            // Passing true skips the database read, while LoadFields still runs so the field list
            // always exists.
            if (isempty == false)
            {
                LoadData();    
            }

            LoadFields();
        }

        public Pr_Template_Mapping(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "T_PR_IM_TEMPLATE_MAPPING")
        {
            LoadFields();
        }

        #endregion
        #region Properties
        /// <summary>
        /// Get/set kieu du lieu
        /// </summary>
        public string TYPE_DATA
        {
            get { return this.type_data; }
            set { this.type_data = value; }
        }
        /// <summary>
        /// get/set table tubu datatable co so CSDL
        /// </summary>
        public DataTable TblDataColumn
        {
            get { return _TblDataColumn; }
            set { _TblDataColumn = value; }
        }
        /// <summary>
        /// Get/Set datatable excel
        /// </summary>
        public DataTable DtExcelColumn
        {
            get { return mDtExcelColumn; }
            set { mDtExcelColumn = value; }
        }


        #endregion
        /// <summary>
        /// Tạo các cột dữ liệu
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the fields
            // instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMPLATE_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_DATA", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INDEX_COLUMN_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISPLAY_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FIELD_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISPLAY_FILED_NAME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CORRESPONDING_VALUE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATA_TYPE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_FORMAT_TIME", DbType.Int16, false));
        }
        /// <summary>
        /// Lấy bảng dữ liệu mapping theo kiểu dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // A null column table loads an empty set; an empty type_data loads nothing and leaves
            // the existing tables as they were.
            if (_TblDataColumn != null)
            {
                if(string.Empty != type_data)
                {
                    string sqlTemplate_Mapping = string.Empty;                    
                    DbCommand cmdTemplate_Mapping = GARRERIAMain.DbMain.GetSqlStringCommand(sqlTemplate_Mapping);

                    // The table name comes from GetPackageName and the type is passed as a
                    // parameter, not spliced into the SQL text.
                    sqlTemplate_Mapping = "SELECT * FROM {0} WHERE TYPE_DATA = @TYPE_DATA ";
                    sqlTemplate_Mapping = String.Format(sqlTemplate_Mapping, GARRERIAMain.TableManager.GetPackageName(TableName));
                    cmdTemplate_Mapping = GARRERIAMain.DbMain.GetSqlStringCommand(sqlTemplate_Mapping);

                    // Clearing first keeps rows from an earlier type from staying next to the
                    // newly loaded ones.
                    if (DataTable != null)
                    {
                        DataTable.Clear();
                    }
                    GARRERIAMain.DbMain.AddInParameter(cmdTemplate_Mapping, "TYPE_DATA", DbType.String, this.type_data);
                    GARRERIAMain.DbMain.LoadDataSet(cmdTemplate_Mapping, DataSet, TableName);
                    DataTable = DataSet.Tables[TableName];

                    #region SELECT_DATATABLE

                    if (_TblDataColumn !=null)
                    {
                        // WHERE 1 = 2 returns no rows; the query only supplies the three-column
                        // schema, and the rows are added in code below.
                        sqlTemplate_Mapping = " SELECT COLUMN_NAME AS display_name , COLUMN_NAME AS field_name , COLUMN_NAME AS display_field_name FROM ALL_TAB_COLUMNS WHERE 1 = 2";
                        
                        if (DataSet.Tables["SELECT_DATATABLE"] != null)
                        {
                            DataSet.Tables["SELECT_DATATABLE"].Clear();
                        }
                        cmdTemplate_Mapping = GARRERIAMain.DbMain.GetSqlStringCommand(sqlTemplate_Mapping);
                        GARRERIAMain.DbMain.LoadDataSet(cmdTemplate_Mapping, DataSet, "SELECT_DATATABLE");
                        DataRow dsRow = null;
                        foreach (DataColumn dc in _TblDataColumn.Columns)
                        {
                            // Only names longer than four characters are tested, so "SAL01" is
                            // checked and "ID" is skipped; a match gets the column name as
                            // display_name and the salary type name as display_field_name, and
                            // field_name stays unset.
                            if(dc.ColumnName.Length > 4)
                            {
                                dsRow = null;
                                // This lookup needs T_HU_SALARY_TYPE already loaded in the DataSet
                                // with a primary key, as LoadOtherDm or RefreshDm provide.
                                if (Is_SalaryType(dc.ColumnName))
                                {
                                        dsRow = DataSet.Tables["SELECT_DATATABLE"].NewRow();
                                        dsRow["display_name"] = dc.ColumnName;
                                        dsRow["display_field_name"] = GetSalaryTypeName(dc.ColumnName);
                                        DataSet.Tables["SELECT_DATATABLE"].Rows.Add(dsRow);
                                }
                            }

                        }
                        // AcceptChanges marks the built rows as unchanged, so they do not count as
                        // pending inserts.
                        DataSet.Tables["SELECT_DATATABLE"].AcceptChanges();
                        
                    }

                    #endregion
                    
                    #region DESTINITION_DATATABLE

                    if (mDtExcelColumn != null)
                    {
                        // The same empty-schema query as above, this time with a single FIELD_NAME
                        // column.
                        sqlTemplate_Mapping = " SELECT COLUMN_NAME AS FIELD_NAME FROM ALL_TAB_COLUMNS WHERE 1 = 2";
                        if (DataSet.Tables["DESTINITION_DATATABLE"] != null)
                        {
                            DataSet.Tables["DESTINITION_DATATABLE"].Clear();
                        }
                        cmdTemplate_Mapping = GARRERIAMain.DbMain.GetSqlStringCommand(sqlTemplate_Mapping);
                        GARRERIAMain.DbMain.LoadDataSet(cmdTemplate_Mapping, DataSet, "DESTINITION_DATATABLE");
                        foreach (DataColumn dc in mDtExcelColumn.Columns)
                        {
                            DataRow dr = DataSet.Tables["DESTINITION_DATATABLE"].NewRow();
                            // This adds one row per Excel column, in column order, holding the
                            // column's trimmed text.
                            dr["FIELD_NAME"] = dc.ToString().Trim();
                            dr.EndEdit();
                            DataSet.Tables["DESTINITION_DATATABLE"].Rows.Add(dr);
                        }
                        DataSet.Tables["DESTINITION_DATATABLE"].AcceptChanges();
                    }
                    else
                    {
                        // With no Excel columns, the old destination list is emptied so that no
                        // earlier file's columns remain.
                        if (DataSet.Tables["DESTINITION_DATATABLE"] != null)
                        {
                            DataSet.Tables["DESTINITION_DATATABLE"].Clear();
                        }
                    }

                    #endregion
                   

                }
            }
            else
            {
                LoadEmptyData();
            }
         
        }

        /// <summary>
        /// Thêm dòng mới
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // New mappings default to character data and take the type that TYPE_DATA
            // holds on this object.
            dr["DATA_TYPE"] = "CHARACTER";
            dr["TYPE_DATA"] = this.type_data;
            return dr;
        }

        public override void SetRole()
        {
        }

        /// <summary>
        /// The salary types load only when the table is missing, so repeated calls keep the table
        /// already present; RefreshDm reloads it every time.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Load salary type
            if (DataSet.Tables.IndexOf("T_HU_SALARY_TYPE") < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "T_HU_SALARY_TYPE");
            }
        }

        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "T_HU_SALARY_TYPE");
        }

        public bool Is_SalaryType(string salary_type_id)
        {
            // Rows.Find matches on the table's primary key, so this is true when some row has that
            // key.
            if (DataSet.Tables["T_HU_SALARY_TYPE"].Rows.Find(salary_type_id) != null)
            {
                return true;
            }
            return false;
        }

        public bool Is_Cal_Time_SalaryType(string salary_type_id)
        {

            DataRow currentDR = DataSet.Tables["T_HU_SALARY_TYPE"].Rows.Find(salary_type_id);
            if (currentDR != null)
            {
                // The result is true only when the id exists and its KIND is 2; unknown ids give
                // false.
                if (Convert.ToInt16(currentDR["KIND"]) == 2)
                {
                    return true;
                }
            }
            return false;

        }
        public bool Is_SalaryOther(string salary_type_id)
        {

            DataRow currentDR = DataSet.Tables["T_HU_SALARY_TYPE"].Rows.Find(salary_type_id);
            if (currentDR != null)
            {
                // Both conditions must hold: TYPE_ID_SALARY is 2 and SALARY_J1_TYPE_ID is blank,
                // where empty, whitespace-only and DBNull values all trim to length 0.
                if (Convert.ToInt16(currentDR["TYPE_ID_SALARY"]) == 2)
                {                    
                    if (currentDR["SALARY_J1_TYPE_ID"].ToString().Trim().Length == 0)
                        return true;
                }
            }
            return false;

        }
        public bool Is_ReductionOther(string salary_type_id)
        {

            DataRow currentDR = DataSet.Tables["T_HU_SALARY_TYPE"].Rows.Find(salary_type_id);
            if (currentDR != null)
            {
                // This is the same test as Is_SalaryOther, applied to TYPE_REDUCTION instead of
                // TYPE_ID_SALARY.
                if (Convert.ToInt16(currentDR["TYPE_REDUCTION"]) == 2)
                {
                    if (currentDR["SALARY_J1_TYPE_ID"].ToString().Trim().Length == 0)
                        return true;
                }
            }
            return false;

        }

        public string GetSalaryTypeName(string salary_type_id)
        {

            DataRow currentDR = DataSet.Tables["T_HU_SALARY_TYPE"].Rows.Find(salary_type_id);
            if (currentDR != null)
            {                
                    return currentDR["Salary_type_name"].ToString();
            }
            // Unknown ids give an empty string, so LoadData writes a blank display_field_name for
            // them.
            return string.Empty;
        }
    }
    
}
