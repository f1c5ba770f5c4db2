/*
 * Loads rows of Hr_Business_Travel_Detail for one fixed branch through the ObjectBase load
 * overrides. Each load method puts the branch condition from ToWhere into its WHERE clause, clears
 * the current DataTable, fills the DataSet table of the same name and points DataTable at it. The
 * constructor loads all rows unless asked for an empty object, then registers the field list.
 * LoadEmptyData, LoadDataByID and LoadDataByIDList also call LoadOtherDm after loading, while
 * LoadData and LoadDataByFrkey do not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Business_Travel_Detail : ObjectBase
    {
        #region constructor

        /// <summary>
        /// isempty true skips the database read, so only the field list is set; nodanhmuc goes
        /// unchanged to the base constructor.
        /// </summary>
        public Hr_Business_Travel_Detail(GARRERIAMain ftsmain,bool isempty, bool nodanhmuc)
            : base(ftsmain, "Hr_Business_Travel_Detail",nodanhmuc)
        {
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        #endregion constructor

        #region Loadfield

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            // Of the eleven fields, only id passes true as the last argument: (false) && true ||
            // true evaluates to true, while (false) && true evaluates to false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "id", DbType.String, (false) && true || true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Or_Staff", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Group_U_Id", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.Date, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Date", DbType.Date, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Da_Ung", DbType.String, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "So_Ngay", DbType.Int32, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Management", DbType.DateTime, (false) && true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Time_Create", DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_U_Id", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Location", DbType.String, false));
            this.ExcludedFieldList = "id";
        }

        #endregion Loadfield

        #region function

        /// <summary>
        /// Returns a fixed branch code, so every query in this class is limited to that single
        /// branch.
        /// </summary>
        private string getBranch()
        {
            return "EPW2";
        }

        /// <summary>
        /// Builds an equality test on the column named by TableColumnName.BranchID, with the value
        /// inside single quotes. A null or empty argument falls back to getBranch, so ToWhere() and
        /// ToWhere("") both compare against 'EPW2'.
        /// </summary>
        private string ToWhere(string w = "")
        {
            if (string.IsNullOrEmpty(w))
            {
                w = getBranch();
            }
            return "[" + TableColumnName.BranchID + "] = '" + w + "'";
        }


        #endregion function

        #region LoadData

        public override void LoadEmptyData()
        {
            string v1 = getBranch();
            // Passing getBranch's value explicitly gives the same condition as calling ToWhere()
            // with no argument.
            string subSql = SqlStatement.Where() + ToWhere(v1);

            // The format from SelectTableName is filled with the table name, the WHERE clause with
            // the branch filter and the ordering from LoadDataOrderBy.
            string sql = string.Format(SqlStatement.SelectTableName(),
                                        this.TableName,
                                        subSql,
                                        SqlStatement.LoadDataOrderBy());

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // clear data truoc khi load
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // Clearing first keeps the fill from adding rows to those left by an earlier load; on
            // the first load DataTable is still null, so nothing is cleared.
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public override void LoadDataByID(Object idvalue)
        {
            // The pieces join into SELECT * FROM the table, the text from SqlStatement.Where(),
            // the branch condition, then AND IdField equal to the name from BuildParameterName.
            // The id value is bound as a parameter rather than written into the text.
            string[] xml = { "SELECT * FROM " + this.TableName + SqlStatement.Where(),
                             ToWhere(),
                             " AND ",
                             this.IdField,
                             SqlStatement.Equal(),
                             this.GARRERIAMain.BuildParameterName(this.IdField)
            };

            string sql = string.Concat(xml);

            // clear data truoc khi load
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is added under IdField, the same name given to BuildParameterName
            // above, so the two must stay in step; its type comes from IdFieldType.
            this.GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public override void LoadDataByIDList(string lisIdKey)
        {
            // Each item of the comma-separated list is bound as its own parameter, so IN matches
            // every listed id.
            string[] ids = (lisIdKey ?? string.Empty).Split(',');
            List<string> paraNames = new List<string>();
            for (int i = 0; i < ids.Length; i++)
            {
                paraNames.Add("@ID" + i);
            }
            string subsql = "SELECT * FROM {0}" + SqlStatement.Where() + "{1} AND [id] IN (" + string.Join(",", paraNames.ToArray()) + ")";

            string sql = string.Format(subsql, this.TableName, ToWhere());
            // clear data truoc khi load
            if (this.DataTable != null)
                this.DataTable.Clear();

            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            for (int i = 0; i < ids.Length; i++)
            {
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "ID" + i, DbType.String, ids[i].Trim());
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];

            this.LoadOtherDm();
        }

        public override void LoadDataByFrkey(Object fr_key)
        {
            if (this.DataTable != null)
                this.DataTable.Clear();

            // Filters by the Hr_Or_Staff column. fr_key must not be null, since ToString() is
            // called on it.
            string subsql = "SELECT * FROM {0}" + SqlStatement.Where() + "{1} AND [Hr_Or_Staff] = @Hr_Or_Staff";
            string sql = string.Format(subsql, this.TableName, ToWhere());
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Hr_Or_Staff", DbType.String, fr_key.ToString());
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void LoadData()
        {
            string subSql = SqlStatement.Where() + ToWhere();

            string sql = string.Format(SqlStatement.SelectTableName(),
                                        this.TableName,
                                        subSql,
                                        SqlStatement.LoadDataOrderBy());
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // clear data truoc khi load
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // AcceptChanges marks the loaded rows Unchanged, so only later edits show as pending
            // changes in the table.
            this.DataTable.AcceptChanges();
        }

        #endregion LoadData

        #region SetRole
        public override void SetRole()
        {
            // Assigns the CRUD function constant for this table to mMIRORIAFunction.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_BUSINESS_TRAVEL_DETAIL;
        }
        #endregion SetRole
    }
}
