/*
 * Holds import template detail rows: one row per template column, each with its type, property,
 * column name and display style. The constructors load data and register the four fields.
 * LoadOtherDm builds DT_TMP, which has no data rows and carries only the column layout read from
 * the table passed in. It also builds DT_SHEETNAME. AddNewImport turns each DT_TMP row into a
 * detail row for a given template type. CheckBusinessRules then requires at least one label row
 * and at least one row with a property before the rows are accepted.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.ShareBusiness.Common
{
    public class Dm_Template_Details : ObjectBase
    {
        /// <summary>
        /// Table name passed to the first constructor; LoadOtherDm and RefreshDm read TEMPLATE_COL
        /// from it when building their queries.
        /// </summary>
        private string _nameTable;
        public string Template_Type;
        DataTable dataTmp = new DataTable();
        DataTable dataTmp_detail = new DataTable();

        #region Special Methods
        /// <summary>
        /// _nameTable and the "1=1" condition are both assigned before LoadData and LoadFields run.
        /// </summary>
        public Dm_Template_Details(GARRERIAMain ftsmain, string template_type, string tableName) : base(ftsmain, "Dmptr_Template_Details")
        {
            this.Template_Type = template_type;
            this.Condittion = "1=1";
            _nameTable = tableName;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Loads data only when isempty is true; with false, only the field list is registered.
        /// </summary>
        public Dm_Template_Details(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dmptr_Template_Details")
        {
            if (isempty == true)
            {
                this.LoadData();
            }
            this.LoadFields();
        }
        /// <summary>
        /// Wraps a DataSet the caller already filled, so no load is run here.
        /// </summary>
        public Dm_Template_Details(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Dmptr_Template_Details")
        {
            this.LoadFields();
        }
        #endregion
        /// <summary>
        /// Rebuilds the field list from scratch on each call, so repeated calls do not add
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_TYPE", DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_PROP", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEMPLATE_COL", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STYLE_DISPLAY", DbType.String, true));
        }
        public override void LoadOtherDm()
        {
            // The "where 1<>1" filter returns no rows. DT_TMP therefore holds only the column
            // layout: TEMPLATE_COL renamed COLUMN_NAME, plus empty Col_Name and REMARK.
            if (this.DataSet.Tables.IndexOf("DT_TMP") < 0)
                this.DataSet.Tables.Add(GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select TEMPLATE_COL as COLUMN_NAME, '' AS Col_Name, '' As REMARK from " + _nameTable + " where 1<>1"), "DT_TMP"));
            else
            {
                // An existing DT_TMP is removed before the new one is added, because a DataSet
                // cannot hold two tables with the same name.
                this.DataSet.Tables.Remove("DT_TMP");
                this.DataSet.Tables.Add(GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select TEMPLATE_COL as COLUMN_NAME, '' AS Col_Name, '' As REMARK from " + _nameTable + " where 1<>1"), "DT_TMP"));
            }
            // DT_SHEETNAME is added only when it is missing, so a value already in it is kept
            // across calls.
            if (this.DataSet.Tables.IndexOf("DT_SHEETNAME") < 0)
            {
                this.DataSet.Tables.Add(GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select '' as SheetName"), "DT_SHEETNAME"));
            }
        }

        public override void RefreshDm()
        {
            DataTable dtTmp = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dmptr_Template_Details", "TEMPLATE_TYPE");
            string commandText = "select TEMPLATE_COL as COLUMN_NAME, '' AS Col_Name, '' As REMARK from " + _nameTable + " where 1<>1";
            this.DataSet.Tables.Add(GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand( "select '' as SheetName"), "DT_SHEETNAME"));
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), "DT_TMP");
        }

        public void AddNewImport(string Temp_Type)
        {
            // Rows.Clear removes the rows outright instead of marking them Deleted, so earlier
            // detail rows are dropped before the new ones are built.
            this.DataTable.Rows.Clear();// xóa tất cả các row
            foreach (DataRow rowRoot in this.DataSet.Tables["DT_TMP"].Rows)
            {
                // Creates one detail row for each DT_TMP row, with the template type and column
                // name filled in; the other fields are left as AddNew sets them.
                DataRow dr = this.AddNew();
                dr["Template_Type"] = Temp_Type;
                dr["Template_Col"] = rowRoot["COLUMN_NAME"];
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            bool isOneLabel = false;
            bool isOneSheetName = false;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Deleted rows are skipped, because reading the fields of a deleted DataRow
                // throws.
                if(dr.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                if (IsValidRow(dr) == true)
                {
                    if (string.IsNullOrEmpty(dr["TEMPLATE_TYPE"].ToString()))
                    {
                        throw new GARRERIAException(null, "PE-0002", this.TableName, "Template_Type", (int)FIELD_ERROR_CODE.REQUIRE_INPUT);
                    }
                    // The match is exact and case-sensitive, so "Label" or "LABEL " does not
                    // count.
                    if (dr["STYLE_DISPLAY"].ToString() == "LABEL")
                    {
                        isOneLabel = true;
                    }
                    if(dr["TEMPLATE_PROP"].ToString().Trim() != "")
                    {
                        isOneSheetName = true;
                    }
                }
            }
            // Example: row A is LABEL with an empty TEMPLATE_PROP, and row B is TEXT with
            // TEMPLATE_PROP "Sheet1". Together they pass. An empty table fails here first, with
            // PE-007.
            if(isOneLabel == false)
            {
                throw new GARRERIAException(null, "PE-007", this.TableName, "STYLE_DISPLAY", (int)FIELD_ERROR_CODE.FORMAT_INVALID);
            }
            if(isOneSheetName == false)
            {
                throw new GARRERIAException(null, "PE-008", this.TableName, "TEMPLATE_PROP", (int)FIELD_ERROR_CODE.FORMAT_INVALID);
            }
        }

    }
}
