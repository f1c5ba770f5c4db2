/*
 * Loads, seeds, logs and saves the per-criterion evaluation rows that belong to one parent record,
 * identified by Parent_Key, and computes a weighted score over them. The stored parent key is
 * shared by AddNew, which stamps it into every new row, and by LoadDataByFrkey, which fills an
 * empty result with template rows taken from the detail-comment table and filtered by
 * contract_type_id. LoadData and LoadEmptyData both finish by calling LoadOtherDm, so the
 * detail-comment and evaluation-level lookup tables end up in the same DataSet. UpdateData logs
 * each changed row, then stamps modification info, then hands the save to the base class.
 */
namespace GARRERIA.HRMBusiness.HR
{
    #region Using

    using System;
    using System.Data;
    using System.Data.Common;
    using GARRERIA.Tools;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Security;

    #endregion

    public class Hr_Contract_Evaluation : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Parent key that AddNew stamps into new rows; until a constructor or the Fr_Key setter
        /// supplies one, it holds a plain object instance.
        /// </summary>
        private object __Fr_Key = new object();
        #region Fields
        /// <summary>
        /// Backing field for Point_Total, written only by Point_Change.
        /// </summary>
        private decimal __Point_Total;
        /// <summary>
        /// Contract type used by LoadDataByFrkey to pick template rows; an empty value matches only
        /// templates whose Contract_Type_Id is also empty.
        /// </summary>
        public String contract_type_id = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// With isempty true no query runs and only the field list is built; otherwise data is
        /// loaded through the filters the base class holds, and the parent key is still unset.
        /// </summary>
        public Hr_Contract_Evaluation(GARRERIAMain ftsmain, bool isempty):
            base(ftsmain, MConstant.HrContractEvaluation)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        public Hr_Contract_Evaluation(GARRERIAMain ftsmain, object fr_key)
            : base(ftsmain, MConstant.HrContractEvaluation)
        {
            // The key is stored before LoadData so that later AddNew calls attach rows to it;
            // LoadData itself filters by Condittion, organization and IdField, not by this key.
            __Fr_Key = fr_key;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// Takes a caller's DataSet, so lookup tables already in it are not reloaded by
        /// LoadOtherDm; here the field list is built before the data is loaded, the reverse of the
        /// other constructors.
        /// </summary>
        public Hr_Contract_Evaluation(GARRERIAMain ftsmain, DataSet ds, object fr_key)
            : base(ftsmain, ds, MConstant.HrContractEvaluation)
        {
            __Fr_Key = fr_key;
            this.LoadFields();
            this.LoadData();
        }
        #endregion
        #region Properties
        public object Fr_Key
        {
            get
            {
                return __Fr_Key;
            }
            set
            {
                __Fr_Key = value;
            }
        }
        /// <summary>
        /// Weighted average left by the last Point_Change call; it is zero when none has run or
        /// when the Index_Of_Con values sum to zero.
        /// </summary>
        public decimal Point_Total
        {
            get { return __Point_Total; }
            set { __Point_Total = value; }
        }
        #endregion

        #region Override Methods

        /// <summary>
        /// Declares the thirteen columns this object maps, each with its database type; Note is
        /// declared here and is also set as ExcludedFieldList.
        /// </summary>
        public override void LoadFields()
        {
            //List Fieldss
            this.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Parent_Key", DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Evaluation_Key", DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Index_Of_Con", DbType.Double, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key_Level", DbType.Int64, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Column_Point", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Num", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Self_Num", DbType.Decimal, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Self_Comment", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Comment", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modify_Date", DbType.DateTime, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modify_By_User_Id", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true));
            this.ExcludedFieldList = "Note";
        }

        /// <summary>
        /// No role rules are applied for this object.
        /// </summary>
        public override void SetRole()
        {
        }
        /// <summary>
        /// Loads each lookup table only when the DataSet lacks it, so objects sharing a DataSet do
        /// not load it twice; RefreshDm is the unconditional reload.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(MConstant.HrContractEvaluationDetailComment) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, MConstant.HrContractEvaluationDetailComment, Constant.Role, Constant.All);
            }
            if (this.DataSet.Tables.IndexOf(MConstant.HrEvaluationLevel) < 0)
            {
                string tblLikRef = Constant.FrKey;
                DataTable dt_hr_level = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, MConstant.HrEvaluationLevel, Constant.Role, Constant.All, tblLikRef);
                DataTable dtable = DataSet.Tables[MConstant.HrEvaluationLevel];
                // Keying the level table on Fr_Key_Level lets callers look up a level row by that
                // value, for example through Rows.Find.
                dtable.PrimaryKey = new DataColumn[] { DataSet.Tables[MConstant.HrEvaluationLevel].Columns["Fr_Key_Level"] };
            }
        }

        /// <summary>
        /// Reloads both lookup tables even when present and sets the level table key again, as
        /// LoadOtherDm does on first load.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, MConstant.HrContractEvaluationDetailComment, Constant.Role, Constant.All);
            string tblLikRef = Constant.FrKey;
            DataTable dt_hr_level = GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, MConstant.HrEvaluationLevel, Constant.Role, Constant.All, tblLikRef);
            DataTable dtable = DataSet.Tables[MConstant.HrEvaluationLevel];
            dtable.PrimaryKey = new DataColumn[] { DataSet.Tables[MConstant.HrEvaluationLevel].Columns["Fr_Key_Level"] };
        }

        public override void LoadData()
        {
            // Starts from all columns and narrows to FieldList when it is set; the WHERE clause
            // always gets an organization term, from GetOrganizationFilter or from IdManager for
            // the current user's organization, joined after Condittion when one is set.
            string sqlStr = String.Concat(@"SELECT * FROM ", this.TableNameOrig);

            if (this.FieldList.Length != 0)
            {
                sqlStr = String.Concat(@"SELECT ", this.FieldList, @" FROM ", this.TableNameOrig);
            }
            //condttion
            if (this.Condittion.Length != 0)
            {
                if (this.IsOrganizationFilter)
                {
                    sqlStr = String.Concat(sqlStr, SqlLog.WHERE, this.Condittion, SqlLog.AND, this.GetOrganizationFilter());
                }
                else
                {
                    sqlStr = String.Concat(sqlStr, SqlLog.WHERE, this.Condittion, SqlLog.AND
                        , GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
                }
            }
            else if (this.IsOrganizationFilter)
            {
                sqlStr = String.Concat(sqlStr, SqlLog.WHERE, this.GetOrganizationFilter());
            }
            else
            {
                sqlStr= String.Concat(sqlStr, SqlLog.WHERE, GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, GARRERIAMain.UserInfo.OrganizationID));
            }

            // IdField is joined with AND, which relies on every branch above having already added
            // a WHERE clause.
            if (this.IdField.Length != 0)
            {
                sqlStr = String.Concat(sqlStr, SqlLog.AND, this.IdField);
            }
            // Clearing first stops rows from an earlier load from mixing with the new result in
            // the same table.
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }

            // LoadOtherDm runs after the main load, so every path that loads data also has the
            // lookup tables present.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr), this.DataSet, this.TableName);

            //Load the of table refkey
            this.LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // Queries TableName rather than TableNameOrig, with SqlLog.WHERE_1_1 appended.
            string sqlStr = String.Concat(@"SELECT * FROM ", this.TableName, SqlLog.WHERE_1_1);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // The composite key allows one row per Evaluation_Key within a parent; adding a
            // duplicate pair raises a constraint error on this DataTable.
            this.DataTable.PrimaryKey = new DataColumn[] { 
                this.DataTable.Columns["Parent_Key"], 
                this.DataTable.Columns["Evaluation_Key"] };

            //Load the of table refkey
            this.LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            if (DataTable != null)
            {
                this.DataTable.Clear();
            }
            // fr_key is bound as a parameter rather than concatenated into the SQL text.
            string sqlStr = String.Concat(@"SELECT * FROM ", this.TableNameOrig, @" WHERE Parent_Key = ", GARRERIAMain.BuildParameterName(Constant.Id));
            
            // The ORDER BY suffix is added only when a table from an earlier load already has the
            // ordering column; on a first call DataTable is null, so no ordering is applied.
            if ((this.DataTable != null) && (this.DataTable.Columns.IndexOf(MConstant.OrdForeachDataRow) >= 0))
            {
                sqlStr = String.Concat(sqlStr, SqlLog.ORDER_BY);
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlStr);
            GARRERIAMain.DbMain.AddInParameter(cmd, Constant.Id, this.IdFieldType, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            // When the parent has no saved rows, one row is seeded for each template with no
            // contract type or a matching one; for example, templates typed '', 'A' and 'B' with
            // contract_type_id 'A' give two rows.
            if (DataTable.Rows.Count == 0)
            {
                if (this.DataSet.Tables.IndexOf(MConstant.HrContractEvaluationDetailComment) >= 0)
                {
                    foreach (DataRow detailComment in this.DataSet.Tables[MConstant.HrContractEvaluationDetailComment].Rows)
                    {
                        if (detailComment["Contract_Type_Id"].ToString().Length == 0
                            || contract_type_id == detailComment["Contract_Type_Id"].ToString())
                        {
                            // AddNew takes Parent_Key from the stored key, not from the fr_key
                            // argument, so seeded rows attach to the stored key even when the two
                            // differ.
                            DataRow newRow = this.AddNew();

                            newRow["Evaluation_Key"] = detailComment["Evaluation_Key"];
                            newRow["Index_Of_Con"] = detailComment["Index_Of_Con"];
                            newRow["Note"] = 0;

                            newRow.EndEdit();
                        }
                    }
                }
            }
        }

        public override void DeleteAll(object fr_key)
        {
            base.DeleteAll(fr_key);
        }
        
        /// <summary>
        /// Every new row gets Parent_Key from the stored key and is ended at once, which commits
        /// the value to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row=  base.AddNew();
            row["Parent_Key"] = __Fr_Key;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Logging runs first, before the rows receive the modification stamp; after that only
        /// Added and Modified rows get the server time and the current employee id, and other rows
        /// reach the base save unchanged.
        /// </summary>
        public override void UpdateData()
        {
            this.CheckUpdateData();

            foreach (DataRow row in this.DataTable.Rows)
            {
                if ((row.RowState != DataRowState.Added) && (row.RowState != DataRowState.Modified))
                {
                    continue;
                }

                //Add other info
                row[SysField.ModifyDate] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                row[SysField.ModifyByUserID] = GARRERIAMain.UserInfo.EmployeeId;
                row.EndEdit();
            }
            base.UpdateData();
        }

        /// <summary>
        /// Writes one log entry per row that IsValidRow accepts: Added rows log their current key
        /// values, Modified rows log the values from before the edit, and every other accepted
        /// state is logged as a delete.
        /// </summary>
        private void CheckUpdateData()
        {
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow row in this.DataTable.Rows)
                {
                    if (!IsValidRow(row))
                    {
                        continue;
                    }

                    if (row.RowState == DataRowState.Added)
                    {
                        Logging.Log(GARRERIAMain, ActionType.ADD, String.Concat(this.TableName, SysTable.Space, SysTable.Key, SysTable.Equal, row["Fr_Key"].ToString()
                            , SysTable.Comma, Field.Parent_Key, SysTable.Equal, row["Parent_Key"].ToString()), true);
                    }
                    else if (row.RowState == DataRowState.Modified)
                    {
                        // Original versions are read so that the log holds the values from before
                        // the edit.
                        Logging.Log(GARRERIAMain, ActionType.EDIT, String.Concat(this.TableName, SysTable.Space, SysTable.Key, SysTable.Equal, row["Fr_Key", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Parent_Key, SysTable.Equal, row["Parent_Key", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Evaluation_key, SysTable.Equal, row["Evaluation_Key", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Index_of_con, SysTable.Equal, row["Index_Of_Con", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Fr_Key_Level, SysTable.Equal, row["Fr_Key_Level", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Column_Point, SysTable.Equal, row["Column_Point", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Company_Num, SysTable.Equal, row["Company_Num", DataRowVersion.Original].ToString()
                                    , SysTable.Comma, Field.Self_Num, SysTable.Equal, row["Self_Num", DataRowVersion.Original].ToString())
                                    , true);
                    }
                    else
                    {
                        // Deleted rows expose no current version, so only the Original version can
                        // be read here.
                        Logging.Log(GARRERIAMain, ActionType.DELETE, String.Concat(this.TableName, SysTable.Space, SysTable.Key, SysTable.Equal, row["Fr_Key", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Parent_Key, SysTable.Equal, row["Parent_Key", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Evaluation_key, SysTable.Equal, row["Evaluation_Key", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Index_of_con, SysTable.Equal, row["Index_Of_Con", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Fr_Key_Level, SysTable.Equal, row["Fr_Key_Level", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Column_Point, SysTable.Equal, row["Column_Point", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Company_Num, SysTable.Equal, row["Company_Num", DataRowVersion.Original].ToString()
                                , SysTable.Comma, Field.Self_Num, SysTable.Equal, row["Self_Num", DataRowVersion.Original].ToString())
                                , true);
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes Company_Num for the edited row, then sets Point_Total to the sum of
        /// Company_Num divided by the sum of Index_Of_Con over all non-deleted rows.
        /// </summary>
        public void Point_Change(DataRow row)
        {
            decimal Total_Number_Company = Decimal.Zero;
            decimal Total_Index_Of_Con = Decimal.Zero;

            Point_Total = 0;

            // For example, Index_Of_Con 2 and Column_Point 4 give Company_Num 8; Column_Point is
            // converted without a null check.
            row["Company_Num"] = Convert.ToDecimal(row["Index_Of_Con"]) * Convert.ToDecimal(row["Column_Point"]);

            row.EndEdit();

            foreach (DataRow r in this.DataTable.Rows)
            {
                // Deleted rows are skipped because their current values cannot be read;
                // Index_Of_Con is converted without the null check Company_Num gets, so each live
                // row needs a value there.
                if (r.RowState != DataRowState.Deleted)
                {
                    Total_Index_Of_Con += Convert.ToDecimal(r["Index_Of_Con"]);
                    if (!Convert.IsDBNull(r["Company_Num"]))
                    {
                        Total_Number_Company += Convert.ToDecimal(r["Company_Num"]);
                    }
                }
            }

            // Example: rows with Index_Of_Con 2 and 3 and Company_Num 8 and 15 give 23 / 5 = 4.6;
            // with a zero index total, Point_Total keeps the 0 set above and no division by zero
            // occurs.
            if (Total_Index_Of_Con != 0)
            {
                Point_Total = Total_Number_Company / Total_Index_Of_Con;
            }
        }

        #endregion
    }
}
