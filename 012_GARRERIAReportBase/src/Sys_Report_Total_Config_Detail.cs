/*
 * Loads, filters and fills the rows of the Sys_Report_Total_Config_Detail table, where each row is
 * one cell keyed by report, row and column. The constructors set Report_ID and Row_ID, then
 * usually call LoadData, which builds a SELECT, applies the caller's condition and the
 * organization filters, fills the shared DataSet and sets a composite primary key. AddNewColumn
 * and CurrentColumnCount then use Row_ID and Row_Count to add cells whose Col_ID follows a fixed
 * naming pattern. CurrentColumnCount finds rows through that key, so LoadData or LoadDataDelete
 * must run before it.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;

namespace GARRERIA.ReportBase
{
    public class Sys_Report_Total_Config_Detail : ObjectBase
    {
        /// <summary>
        /// Row identifiers that AddNewColumn and CurrentColumnCount iterate over; null until
        /// assigned, and both methods read its elements.
        /// </summary>
        string[] __rowID;
        /// <summary>
        /// Report identifier bound as the Report_ID parameter when non-empty, and trimmed into
        /// every generated row.
        /// </summary>
        string __reportID = string.Empty;

        /// <summary>
        /// Single Row_ID value that LoadDataDelete filters on; it stays null until set.
        /// </summary>
        string __rowDel;
      
        /// <summary>
        /// Number of columns to generate for each entry of Row_ID.
        /// </summary>
        int __rowCount = 0;

        /// <summary>
        /// Sets the keys first, because LoadData reads Report_ID when it builds its query, then
        /// loads rows and field descriptors.
        /// </summary>
        public Sys_Report_Total_Config_Detail(GARRERIAMain ftsmain, string reportID = "", string[] rowID = null)
            : base(ftsmain, "Sys_Report_Total_Config_Detail")
        {
            this.Report_ID = reportID;
            this.Row_ID = rowID;

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no query runs, so the DataTable is not filled here and only the
        /// field descriptors are built.
        /// </summary>
        public Sys_Report_Total_Config_Detail(GARRERIAMain ftsmain, bool isempty, string reportID = "", string[] rowID = null)
            : base(ftsmain, "Sys_Report_Total_Config_Detail")
        {
            this.Report_ID = reportID;
            this.Row_ID = rowID;

            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes an existing DataSet through the base constructor and runs no query of its own.
        /// </summary>
        public Sys_Report_Total_Config_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Sys_Report_Total_Config_Detail")
        {
            LoadFields();
        }

        /// <summary>
        /// Report key used both as a query parameter and as the first part of the primary key.
        /// </summary>
        public string Report_ID
        {
            get { return __reportID; }
            set { __reportID = value; }
        }

        /// <summary>
        /// Each element becomes one Row_ID; with Row_Count columns per element, the expected total
        /// is Row_Count times the array length.
        /// </summary>
        public string[] Row_ID
        {
            get { return __rowID; }
            set { __rowID = value; }
        }

        /// <summary>
        /// Read only by LoadDataDelete, which uses it as the value of the Row_ID parameter.
        /// </summary>
        public string Row_Del
        {
            get { return __rowDel; }
            set { __rowDel = value; }
        }

        /// <summary>
        /// Columns per row id. For example, 3 makes the suffixes _COL0, _COL1 and _COL2.
        /// </summary>
        public int Row_Count
        {
            get { return __rowCount; }
            set { __rowCount = value; }
        }

        public override void LoadFields()
        {
            // Replaces any earlier list with the eleven columns of the table, each described as a
            // string field with the same false flag.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Report_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Row_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Col_ID",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field_Type",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field_Name",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Field_Info",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Font_Info",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Align",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Mask",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FN_Row_Start",DbType.String,false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FN_Row_End",DbType.String,false));
        }

        /// <summary>
        /// The SELECT text over the table, with the where condition when one is given.
        /// </summary>
        private string BuildSqlView(string columns, string table, string where = "")
        {
            // With no where text this returns only "SELECT * FROM table", which lets LoadData
            // append its own WHERE. For example, ("*", "T", "1=2") gives "SELECT * FROM T WHERE
            // 1=2".
            return "SELECT " + columns + " FROM " + table + (where.Length > 0 ? " WHERE " + where : string.Empty);
        }

        public override void LoadData()
        {
            try
            {
                // No where argument is passed here, so the whole filter comes from the branches
                // below.
                string sSQL = this.BuildSqlView("*", this.TableName);
                // Four query shapes, chosen by whether a caller condition exists and whether
                // Report_ID is non-empty; the organization and code filters are appended in every
                // case.
                if (this.Condittion.Length > 0)
                {
                    #region ApplyOrgFilter

                    // The Report_ID placeholder is added only under this test, and the value is
                    // bound further down under the same test, so the two must stay in step.
                    if (this.Report_ID != string.Empty)
                    {
                        sSQL = sSQL + " WHERE Report_ID = "
                            + base.GARRERIAMain.DbMain.BuildParameterName("Report_ID")
                            + " AND " + this.Condittion
                            + " AND " + this.GetOrganizationFilter()
                            + " AND " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }
                    else
                    {
                        sSQL = sSQL + " WHERE "
                            + this.Condittion
                            + " AND " + this.GetOrganizationFilter()
                            + " AND " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }

                    #endregion
                }
                else
                {
                    #region ApplyOrgFilter

                    if (this.Report_ID != string.Empty)
                    {
                        sSQL = sSQL + " WHERE Report_ID = "
                            + base.GARRERIAMain.DbMain.BuildParameterName("Report_ID")
                            + " AND " + this.GetOrganizationFilter()
                            + " = " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }
                    else
                    {
                        sSQL = sSQL + " WHERE "
                            + this.GetOrganizationFilter()
                            + " = " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }

                    #endregion
                }

                // Clears the rows of an earlier load before the fill, so a reload does not keep
                // them.
                if(DataTable != null)
                    this.DataTable.Clear();

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                // Binds the value for the placeholder added above. Both places test the same
                // condition, so the parameter exists exactly when the SQL refers to it.
                if (this.Report_ID != string.Empty)
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Report_ID", DbType.String, Report_ID);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];
                // Composite key in the order Report_ID, Col_ID, Row_ID. CurrentColumnCount passes
                // its Find values in this same order, so changing the order breaks those lookups.
                this.DataTable.PrimaryKey = (new DataColumn[]{
                    this.DataTable.Columns["Report_ID"],
                    this.DataTable.Columns["Col_ID"],
                    this.DataTable.Columns["Row_ID"]
                });

                #region Hit_Folder_Structure

                // Runs only after DataTable is filled and keyed.
                LoadOtherDm();

                #endregion

            }
            catch (Exception ex)
            {
                // Logs the error under the table name, then throws again so the caller still sees
                // the failure.
                ExceptionManager.SaveLogError(string.Format("Error Occured When Execute Procedure:{0}", "Sys_Report_Total_Config_Detail"), ex);
                throw ex;
            }
        }


        /// <summary>
        /// Same flow as LoadData, but narrows to one row through Row_Del and Report_ID. It requires
        /// both values to be non-empty and does not call LoadOtherDm.
        /// </summary>
        public void LoadDataDelete()
        {
            try
            {
                string sSQL = this.BuildSqlView("*", this.TableName);
                if (this.Condittion.Length > 0)
                {
                    #region ApplyOrgFilter

                    // Row_Del starts as null, and null is not equal to string.Empty, so this
                    // branch is taken unless Row_Del has been set to an empty string.
                    if (this.Row_Del != string.Empty && this.Report_ID != string.Empty)
                    {
                        sSQL = sSQL + " WHERE Row_ID = "
                            + base.GARRERIAMain.DbMain.BuildParameterName("Row_ID")
                            + " AND Report_ID = "
                            + base.GARRERIAMain.DbMain.BuildParameterName("Report_ID")
                            + " AND " + this.Condittion
                            + " AND " + this.GetOrganizationFilter()
                            + " AND " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }
                    else
                    {
                        sSQL = sSQL + " WHERE "
                            + this.Condittion
                            + " AND " + this.GetOrganizationFilter()
                            + " AND " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }

                    #endregion
                }
                else
                {
                    #region ApplyOrgFilter

                    if (this.Row_Del != string.Empty && this.Report_ID != string.Empty)
                    {
                        sSQL = sSQL + " WHERE Row_ID = "
                            + base.GARRERIAMain.DbMain.BuildParameterName("Row_ID")
                            + " AND Report_ID = "
                            + base.GARRERIAMain.DbMain.BuildParameterName("Report_ID")
                            + " AND " + this.GetOrganizationFilter()
                            + " = " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }
                    else
                    {
                        sSQL = sSQL + " WHERE "
                            + this.GetOrganizationFilter()
                            + " = " + base.GARRERIAMain.IdManager.GetStringValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID)
                            + " AND " + base.GARRERIAMain.OrgManager.GetCodeValue(this.TableName, base.GARRERIAMain.UserInfo.OrganizationID, base.GARRERIAMain.UserInfo.UserID);
                    }

                    #endregion
                }

                if(DataTable != null)
                    this.DataTable.Clear();

                DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
                // Binds both parameters under the same test that added their placeholders to the
                // SQL.
                if (this.Row_Del != string.Empty && this.Report_ID != string.Empty)
                {
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Row_ID", DbType.String, Row_Del);
                    this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "Report_ID", DbType.String, Report_ID);
                }
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

                this.DataTable = this.DataSet.Tables[this.TableName];
                // Sets the same key as LoadData, so CurrentColumnCount also works after this load.
                this.DataTable.PrimaryKey = (new DataColumn[]{
                    this.DataTable.Columns["Report_ID"],
                    this.DataTable.Columns["Col_ID"],
                    this.DataTable.Columns["Row_ID"]
                });
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError(string.Format("Error Occured When Execute Procedure:{0}", "Sys_Report_Total_Config_Detail"), ex);
                throw ex;
            }
        }
        public override void LoadEmptyData()
        {
            // The condition 1=2 matches no row, so only the table's column layout is loaded. No
            // primary key is set here.
            string sSQL = this.BuildSqlView("*",this.TableName,"1=2");    
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            #region Hit_Folder_Structure

            LoadOtherDm();

            #endregion

        }

        /// <summary>
        /// Add New Column base on varible Row_ID and Row_Count.
        /// <example>
        /// //Example Add New Cloumn to Table.
        /// SysReportTotalConfigDetail.Row_ID = new string[] { "Report" };
        /// SysReportTotalConfigDetail.Row_Count = 5;
        /// SysReportTotalConfigDetail.AddNewColumn();
        /// </example>
        /// </summary>
        public void AddNewColumn()
        {
            // Row_ID must be assigned; with a null array the foreach throws a
            // NullReferenceException. Rows are added without any check for existing keys.
            foreach(string Row_ID_iterator in Row_ID)
            {
                for (int i = 0; i < Row_Count; i++)
                {
                    DataRow dr = this.AddNew();
                    dr["Report_ID"] = this.Report_ID.Trim();
                    dr["Row_ID"] = Row_ID_iterator.Trim();
                    // Col_ID is built from the trimmed row id and the loop index. For example,
                    // Row_ID {"A","B"} with Row_Count 2 adds four rows: Col_IDA_COL0,
                    // Col_IDA_COL1, Col_IDB_COL0 and Col_IDB_COL1.
                    dr["Col_ID"] = "Col_ID" + Row_ID_iterator.Trim() + "_COL" + i.ToString();
                }
            }
        }
        /// <summary>
        /// Add New Column require two varible Row_ID and Row_Count.
        /// </summary>
        public void CurrentColumnCount()
        {
            // An empty table is left unchanged here. Filling an empty table is left to
            // AddNewColumn.
            if (this.DataTable.Rows.Count > 0)
            {
                // Acts only when there are fewer rows than expected. For example, with Row_Count 3
                // and two row ids the target is 6, so a table holding 4 rows is topped up, and one
                // holding 6 or more is skipped.
                if (this.DataTable.Rows.Count < (this.Row_Count * Row_ID.Length))
                {
                    foreach (string Row_ID_iterator in Row_ID)
                    {
                        for (int i = 0; i < Row_Count; i++)
                        {
                            // Looks up the key in the primary key order Report_ID, Col_ID, Row_ID.
                            // Only cells that are not found are added, so cells already present
                            // are not duplicated.
                            if (this.DataTable.Rows.Find(new object[] { this.Report_ID.Trim(), "Col_ID" + Row_ID_iterator.Trim() + "_COL" + i.ToString(), Row_ID_iterator.Trim() }) == null)
                            {
                                DataRow dr = this.AddNew();
                                dr["Report_ID"] = this.Report_ID.Trim();
                                dr["Row_ID"] = Row_ID_iterator.Trim();
                                dr["Col_ID"] = "Col_ID" + Row_ID_iterator.Trim() + "_COL" + i.ToString();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Phan Quyen
        /// </summary>
        public override void SetRole()
        {
            #region Phan Quyen
            if (!GARRERIAMain.IsCheckSecurityNew)
            {
                return;
            }
            #endregion
        }
    }
    
}
