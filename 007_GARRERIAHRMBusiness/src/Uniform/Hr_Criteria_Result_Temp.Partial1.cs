/*
 * Builds a grid with one row per employee from the temporary criteria-result table, plus a value
 * column and a status column for each criterion in the criteria list. LoadOtherDm puts lookup
 * tables into the shared DataSet, including the criteria list. LoadData and LoadEmptyData then
 * read that list to build their SELECT aliases. LoadData also loads stored results and requirement
 * rows, and fills every status cell by comparing result dates with the server date. LoadFields
 * registers the same per-criterion columns and adds them to ExcludedFieldList. Because it reads
 * the criteria list table, every constructor that loads data runs LoadFields after the load.
 */
namespace GARRERIA.HRMBusiness.Uniform {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;

    /// <summary>
    /// Its main table is keyed by Employee_Uni_Guid and sits in the shared DataSet. Lookup, result
    /// and requirement tables are loaded beside it in that same DataSet, and the status pass reads
    /// them from there.
    /// </summary>
    public class Hr_Criteria_Result_Temp : ObjectBase {
        // Uniform list
        public String UniformList = string.Empty;

        #region Constructor
        /// <summary>
        /// LoadData runs before LoadFields because LoadFields loops over the criteria list table,
        /// and LoadData brings that table in through LoadOtherDm.
        /// </summary>
        public Hr_Criteria_Result_Temp(GARRERIAMain garreriaMain)
            : base(garreriaMain, _Hr_Criteria_Result_Temp.TableName) {

            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, only the schema is loaded (LoadEmptyData). Otherwise the full
        /// LoadData runs with its status pass. Either way, LoadFields comes last.
        /// </summary>
        public Hr_Criteria_Result_Temp(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, _Hr_Criteria_Result_Temp.TableName) {
            if (isempty == false) {
                LoadData();
            } else {
                LoadEmptyData();
            }
            LoadFields();
        }

        /// <summary>
        /// No loader runs here, so LoadFields finds the criteria list table only if something has
        /// already put it in DataSet.
        /// </summary>
        public Hr_Criteria_Result_Temp(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, _Hr_Criteria_Result_Temp.TableName) {
            LoadFields();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// First registers the fixed columns of the temp table. It then adds two string fields for
        /// each criteria list row that is not deleted, and lists those same names as excluded.
        /// </summary>
        public override void LoadFields() {

            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            // Each fixed field counts as required when its Required constant is anything other
            // than "0". For example, a constant of "1" gives true and "0" gives false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Employee_Uni_Guid, DbType.Guid, _Hr_Criteria_Result_Temp.Required.FieldName.Employee_Uni_Guid != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Criteria_Uni_Guid, DbType.Guid, _Hr_Criteria_Result_Temp.Required.FieldName.Criteria_Uni_Guid != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Upd_User, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Upd_User != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Upd_Date, DbType.DateTime, _Hr_Criteria_Result_Temp.Required.FieldName.Upd_Date != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Upd_Prog, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Upd_Prog != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Upd_Term, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Upd_Term != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Upd_Flag, DbType.Int64, _Hr_Criteria_Result_Temp.Required.FieldName.Upd_Flag != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Upd_Cmpy_Id, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Upd_Cmpy_Id != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Hr_Criteria_Result_Status, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Hr_Criteria_Result_Status != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Result_Remark, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Result_Remark != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Is_Delivered, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Is_Delivered != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Delivered_Date, DbType.DateTime, _Hr_Criteria_Result_Temp.Required.FieldName.Delivered_Date != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Checked_Date, DbType.DateTime, _Hr_Criteria_Result_Temp.Required.FieldName.Checked_Date != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Factor1, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Factor1 != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Factor2, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Factor2 != "0"));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, _Hr_Criteria_Result_Temp.FieldName.Factor3, DbType.String, _Hr_Criteria_Result_Temp.Required.FieldName.Factor3 != "0"));

            //===========================================================================
            String RequiredField = String.Empty;
            // Deleted criteria rows are skipped, so they get no field entry and no excluded name.
            // This matches the columns that the SELECT built in LoadData.
            foreach (DataRow dr in DataSet.Tables[_Hr_Criteria_List.TableName].Rows) {
                if (dr.RowState != DataRowState.Deleted) {
                    // Both per-criterion fields take their required flag from the
                    // Hr_Criteria_List_Desc constant, so every criterion gets the same flag.
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString(), DbType.String, _Hr_Criteria_List.Required.FieldName.Hr_Criteria_List_Desc != "0"));
                    FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status", DbType.String, _Hr_Criteria_List.Required.FieldName.Hr_Criteria_List_Desc != "0"));

                    String[] Required = new String[6];

                    Required[0] = RequiredField;
                    Required[1] = ", ";
                    Required[2] = dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString();
                    Required[3] = ", ";
                    Required[4] = dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString();
                    Required[5] = "_Status";

                    // Each pass appends ", id, id_Status" to the string. For ids C1 and C2 it ends
                    // as ", C1, C1_Status, C2, C2_Status", and that text is appended to the fixed
                    // excluded name to give ExcludedFieldList.
                    RequiredField = String.Concat(Required);
                }//end if Not DataRowState.Deleted
            }//end foreach
             //===========================================================================
            ExcludedFieldList = _Hr_Criteria_Result_Temp.ExcludedFieldName.Hr_Criteria_List_Id + RequiredField;



        }
        /// <summary>
        /// Loads the temp rows with one value column and one status column per criterion. It then
        /// loads stored results and requirement rows, and rewrites each status cell, and each value
        /// cell that has a result, from them.
        /// </summary>
        public override void LoadData() {
            // Must come first, because the alias loop below reads the criteria list table from
            // DataSet.
            LoadOtherDm();
            string sqlCommand = "";

            String CriteriaList = string.Empty;
            //===========================================================================
            foreach (DataRow dr in DataSet.Tables[_Hr_Criteria_List.TableName].Rows) {
                if (dr.RowState != DataRowState.Deleted) {
                    // Every added column is an alias of the same source column,
                    // Hr_Criteria_List_Id or its _Status counterpart. So with ids C1 and C2, the
                    // columns C1 and C2 start out holding identical values until the status pass
                    // overwrites them.
                    CriteriaList = CriteriaList + ", " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id + " as " + dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString();
                    CriteriaList = CriteriaList + ", " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id + "_Status as " + dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status";
                }//end if Not DataRowState.Deleted
            }//end foreach

            //===========================================================================

            sqlCommand = "Select *" + CriteriaList + " from " + _Hr_Criteria_Result_Temp.TableName;


            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            // Clearing before the refill stops a second call from merging new rows onto the rows
            // already there.
            if (DataTable != null) {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // One row per employee. If the query returns two rows with the same employee guid,
            // setting this key fails.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[_Hr_Criteria_Result_Temp.FieldName.Employee_Uni_Guid] };

            // Lookup tables are ensured again after the main load, and before the status pass, which
            // reads the criteria list table.
            LoadOtherDm();

            //Checked Result
            DateTime ShortDateTimeServer = Functions.GetShortDateTimeServer(GARRERIAMain);
            // These stored results are what the status pass matches against. They go into a
            // separate table in DataSet, named after the result table.
            sqlCommand = "Select Employee_Uni_Guid, Criteria_Uni_Guid, Hr_Criteria_List_Id, Result_Value, Result_Date, Result_Remark, Hr_Criteria_Result_Status, Checked_Date from " + _Hr_Criteria_Result.TableName;


            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // When IndexOf reports a position above zero, the earlier rows are cleared before the
            // reload.
            if (DataSet.Tables.IndexOf(_Hr_Criteria_Result.TableName) > 0) {
                DataSet.Tables[_Hr_Criteria_Result.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, _Hr_Criteria_Result.TableName);
            // The three-part key (employee, criteria guid, list id) is what Rows.Find uses in the
            // status pass. The values passed there must follow this order.
            DataSet.Tables[_Hr_Criteria_Result.TableName].PrimaryKey = new DataColumn[] { DataSet.Tables[_Hr_Criteria_Result.TableName
              ].Columns[_Hr_Criteria_Result.FieldName.Employee_Uni_Guid], DataSet.Tables[_Hr_Criteria_Result.TableName].Columns[_Hr_Criteria_Result.FieldName.Criteria_Uni_Guid], DataSet.Tables[_Hr_Criteria_Result.TableName].Columns[_Hr_Criteria_Result.FieldName.Hr_Criteria_List_Id]};

            // Criteria list columns, including Required_Value, are loaded into a table named after
            // _Hr_Criteria_Required. The status pass uses it as the fallback when no result
            // exists.
            sqlCommand = "Select " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id + ", " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Expire_Term + ", " + _Hr_Criteria_List.FieldName.Required_Value + ", " + _Hr_Criteria_Result.FieldName.Criteria_Uni_Guid + ", " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc + " from " + _Hr_Criteria_List.TableName;
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (DataSet.Tables.IndexOf(_Hr_Criteria_Required.TableName) > 0) {
                DataSet.Tables[_Hr_Criteria_Required.TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, _Hr_Criteria_Required.TableName);
            // Key order is description, criteria guid, list id, and the Find in the fallback
            // branch passes its values in exactly that order.
            DataSet.Tables[_Hr_Criteria_Required.TableName].PrimaryKey = new DataColumn[] {
            DataSet.Tables[_Hr_Criteria_Required.TableName].Columns[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc]
              ,DataSet.Tables[_Hr_Criteria_Required.TableName].Columns[_Hr_Criteria_Result.FieldName.Criteria_Uni_Guid]
              ,DataSet.Tables[_Hr_Criteria_Required.TableName].Columns[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id]};

            // Every employee row is checked against every criteria row, so the work grows with
            // employees times criteria.
            foreach (DataRow dr in DataTable.Rows) {
                foreach (DataRow dd in DataSet.Tables[_Hr_Criteria_List.TableName].Rows) {
                    if (dr.RowState != DataRowState.Deleted) {
                        if (dd.RowState != DataRowState.Deleted) {
                            // A criterion whose value or status column is missing from the table
                            // is left untouched.
                            if (DataTable.Columns.Contains(dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString())) {
                                if (DataTable.Columns.Contains(dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status")) {
                                    // The employee and criteria guids come from the temp row, and
                                    // the list id comes from the criteria row.
                                    DataRow _Hr_Criteria_ResultRow = DataSet.Tables[_Hr_Criteria_Result.TableName].Rows.Find(new object[] { dr[_Hr_Criteria_Result.FieldName.Employee_Uni_Guid], dr[_Hr_Criteria_Result.FieldName.Criteria_Uni_Guid], dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id] });
                                    if (_Hr_Criteria_ResultRow != null) {
                                        // Exactly one of these two tests holds. A Result_Date one
                                        // day before the server date gives Expired, and a date
                                        // equal to or after it gives Checked. A DBNull date would
                                        // make Convert.ToDateTime throw.
                                        if (Convert.ToDateTime(_Hr_Criteria_ResultRow[_Hr_Criteria_Result.FieldName.Result_Date]).CompareTo(ShortDateTimeServer) < 0) {
                                            dr[dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status"] = Hr_Criteria_Result_Status.Expired;
                                        }
                                        if (Convert.ToDateTime(_Hr_Criteria_ResultRow[_Hr_Criteria_Result.FieldName.Result_Date]).CompareTo(ShortDateTimeServer) >= 0) {
                                            dr[dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status"] = Hr_Criteria_Result_Status.Checked;
                                        }
                                        // Only in this branch is the value cell replaced by the
                                        // stored Result_Value. Otherwise it keeps the aliased
                                        // value loaded by the query.
                                        dr[dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString()] = _Hr_Criteria_ResultRow[_Hr_Criteria_Result.FieldName.Result_Value];
                                    } else {
                                        // The lookup uses the description held on the criteria
                                        // row, together with the criteria guid and list id.
                                        DataRow _Hr_Criteria_ListRow = DataSet.Tables[_Hr_Criteria_Required.TableName].Rows.Find(new object[] { dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc], dr[_Hr_Criteria_Result.FieldName.Criteria_Uni_Guid], dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id] });
                                        if (_Hr_Criteria_ListRow != null) {
                                            // Required_Value 0 gives Not_Check and any other
                                            // number gives No_Check. A DBNull value would make
                                            // Convert.ToInt16 throw.
                                            if (Convert.ToInt16(_Hr_Criteria_ListRow[_Hr_Criteria_List.FieldName.Required_Value]) == 0) {
                                                dr[dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status"] = Hr_Criteria_Result_Status.Not_Check;
                                            } else {
                                                dr[dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status"] = Hr_Criteria_Result_Status.No_Check;
                                            }
                                        } else {
                                            // A criterion that has neither a result nor a
                                            // requirement row is treated the same as a required
                                            // one.
                                            dr[dd[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status"] = Hr_Criteria_Result_Status.No_Check;
                                        }
                                    }
                                }
                            }
                        }//end if Not DataRowState.Deleted
                    }//end if Not DataRowState.Deleted
                    // This runs once for each criteria row, after any edits made to the employee
                    // row.
                    dr.EndEdit();
                }//end foreach
            }


            // Called after the status pass. In this class the override only forwards to
            // ObjectBase.
            AcceptChanges();

        }
        /// <summary>
        /// Loads only the schema of the temp table, using the same per-criterion aliases plus an
        /// extra Is_Edited column that starts as NULL.
        /// </summary>
        public override void LoadEmptyData() {
            LoadOtherDm();
            string sqlCommand = "";
            String CriteriaList = string.Empty;
            //===========================================================================
            foreach (DataRow dr in DataSet.Tables[_Hr_Criteria_List.TableName].Rows) {
                if (dr.RowState != DataRowState.Deleted) {
                    CriteriaList = CriteriaList + ", " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id + " as " + dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString();
                    CriteriaList = CriteriaList + ", " + _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id + "_Status as " + dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Id].ToString() + "_Status";
                }//end if Not DataRowState.Deleted
            }//end foreach

            //===========================================================================

            sqlCommand = "Select *, Null as Is_Edited" + CriteriaList + " from " + _Hr_Criteria_Result_Temp.TableName + " where 1 = 0";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // The where 1 = 0 filter returns no rows, so the table gets its columns without data.
            // Unlike LoadData, nothing is cleared first.
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Keyed by employee guid, the same as in LoadData, so rows added later must have
            // unique guids.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[_Hr_Criteria_Result_Temp.FieldName.Employee_Uni_Guid] };


        }
        public override void SetRole() { }

        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        public override void AcceptChanges() {
            base.AcceptChanges();
        }
        private void RefreshGridLayout() { }
        #endregion
        #region Others

        /// <summary>
        /// Rows.Find with a single value needs the criteria list table to have a one-column primary
        /// key, or it throws. An unknown id returns an empty string rather than null.
        /// </summary>
        public String GetCriteria_Name_Short(String critteria_id) {
            DataRow dr = DataSet.Tables[_Hr_Criteria_List.TableName].Rows.Find(critteria_id);
            if (dr != null) {
                return dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc_S].ToString();
            } else {
                return string.Empty;
            }
        }


        /// <summary>
        /// Same lookup as the short name, returning Hr_Criteria_List_Desc instead. An unknown id
        /// gives an empty string.
        /// </summary>
        public String GetCriteria_Name(String critteria_id) {
            DataRow dr = DataSet.Tables[_Hr_Criteria_List.TableName].Rows.Find(critteria_id);
            if (dr != null) {
                return dr[_Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc].ToString();
            } else {
                return string.Empty;
            }
        }


        /// <summary>
        /// Each lookup table is loaded only when no table of that name is already in DataSet.
        /// Because of this, LoadData can call it twice without reloading anything.
        /// </summary>
        public override void LoadOtherDm() {
            if (DataSet.Tables.IndexOf(_Hr_Employee.TableName) < 0) {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, _Hr_Employee.TableName, "");
            }
            //Org_Structure_Uni_Guid
            if (DataSet.Tables.IndexOf(_Hr_Org_Structure.TableName) < 0) {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Hr_Org_Structure.TableName, _Hr_Org_Structure.FieldName.Org_Structure_Uni_Guid, _Hr_Org_Structure.FieldName.Org_Structure_Id);
            }
            //Employee_Uni_Guid
            if (DataSet.Tables.IndexOf(_Hr_Employee.TableName) < 0) {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Hr_Employee.TableName, _Hr_Employee.FieldName.Employee_Uni_Guid, "");
            }
            //Criteria_Uni_Guid
            if (DataSet.Tables.IndexOf(_Hr_Criteria_List.TableName) < 0) {
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, _Hr_Criteria_List.TableName, _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id, "", _Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc);
            }
            if (DataSet.Tables.IndexOf(_Hr_Expire_Calculate.TableName) < 0) {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, _Hr_Expire_Calculate.TableName, "");
            }
            if (DataSet.Tables.IndexOf(_Hr_Uniform.TableName) < 0) {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, _Hr_Uniform.TableName, "");
            }
            if (DataSet.Tables.IndexOf(_Hr_Position.TableName) < 0) {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Hr_Position.TableName, _Hr_Position.FieldName.Position_Uni_Guid, "");
            }
            if (DataSet.Tables.IndexOf(_Hr_Department.TableName) < 0) {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Hr_Department.TableName, _Hr_Department.FieldName.Department_Uni_Guid, "");
            }

        }
        /// <summary>
        /// Unlike LoadOtherDm, this calls the three loaders without checking whether the tables are
        /// present, so org structure, employees and the criteria list are loaded every time.
        /// </summary>
        public override void RefreshDm() {
            //Org_Structure_Uni_Guid
            DataTable TableToCompareHr_Org_Strucute = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Hr_Org_Structure.TableName, _Hr_Org_Structure.FieldName.Org_Structure_Uni_Guid, _Hr_Org_Structure.FieldName.Org_Structure_Id);
            //Emp_Uni_Guid
            DataTable TableToCompareHr_Employee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, _Hr_Employee.TableName, _Hr_Employee.FieldName.Employee_Uni_Guid, _Hr_Employee.FieldName.Employee_Intact_Name);
            //Criteria_Uni_Guid
            DataTable TableToCompareHr_Criteria_List = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, _Hr_Criteria_List.TableName, _Hr_Criteria_List.FieldName.Hr_Criteria_List_Id, "", _Hr_Criteria_List.FieldName.Hr_Criteria_List_Desc);
        }
        #endregion

    }
}
