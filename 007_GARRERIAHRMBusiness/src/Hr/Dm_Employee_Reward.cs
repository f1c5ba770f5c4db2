/*
 * Loads employee reward rows and the lookup tables needed to show them. Callers set the public
 * Employee_Id and Type_Reward fields before calling LoadData, which adds a WHERE clause for each
 * non-empty value and runs the query into the shared DataSet under TableName. LoadEmptyData runs
 * the base query without filters and then calls LoadOtherDm. LoadOtherDm adds a reward-type
 * Code/Name table and a second lookup to the same DataSet, each only if a table by that name is
 * not already there. SetRole links the object to its CRUD function.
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
    public class Dm_Employee_Reward : ObjectBase
    {
        public string Employee_Id = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        public string Type_Reward = string.Empty;

        /// <summary>
        /// When isEmpty is false, LoadData runs inside the constructor, before any filter field can
        /// be set, so the first load is unfiltered.
        /// </summary>
        public Dm_Employee_Reward(GARRERIAMain garreriaMain, bool isEmpty,
                                             bool nodanhmuc)
            : base(garreriaMain, GARRERIASystem.DM_EMPLOYEE_REWARD, nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        #region Virtual function
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Id", System.Data.DbType.Int32));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Reward", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_Start", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Day_End", System.Data.DbType.DateTime));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Description", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", System.Data.DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", System.Data.DbType.DateTime));
        }

        public override void LoadOtherDm()
        {
            // The name check stops a second call from adding a duplicate table, which
            // DataSet.Tables.Add would reject. Each ItemCombobox becomes one row, with Id stored
            // in Code and Name stored in Name.
            if (DataSet.Tables.IndexOf("Type_Reward") < 0)
            {
                List<ItemCombobox> lst = Reward_Type.GetTypeReward(GARRERIAMain);
                DataTable tbl = new DataTable("Type_Reward");
                DataColumn mCode = tbl.Columns.Add("Code");
                DataColumn mName = tbl.Columns.Add("Name");
                foreach (ItemCombobox item in lst)
                {
                    DataRow mRow = tbl.NewRow();
                    mRow["Code"] = item.Id;
                    mRow["Name"] = item.Name;
                    tbl.Rows.Add(mRow);
                }
                DataSet.Tables.Add(tbl);
            }
            // This is the same once-only guard for the second lookup, which TableManager loads
            // against DataSet with the named query and key.
            if (DataSet.Tables.IndexOf(DMSystem.DM_HOP_DONG_DANG_UP) < 0)
            {
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, DMSystem.DM_HOP_DONG_DANG_UP, SQLManager.Get_DM_Hop_Dong_Dang_Sua, "Dm_Hop_Dong_Lao_Dong");
            }
        }


        /// <summary>
        /// Load table structure ( empty table )
        /// </summary>
        public override void LoadEmptyData()
        {
            // Uses the same base query that LoadData starts from, with no WHERE clause added.
            string sqlCommand = SQLManager.DM_EMPLOYEE_REWARD_LOAD;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Sets DataTable again from the DataSet, so later code reads the table that was just
            // filled.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Clearing first keeps rows from an earlier filter out of the reload. This line needs
            // DataTable to already be set.
            if (DataTable.Rows.Count > 0)
            {
                DataTable.Clear();
            }
            string sqlCommand = SQLManager.DM_EMPLOYEE_REWARD_LOAD;
            if (Employee_Id != string.Empty)
            {
                // The employee filter is applied to the Employee_Id column.
                sqlCommand += " where Employee_Id = @Employee_Id";
            }
            if (Type_Reward != string.Empty)
            {
                // Employee_Id "E1" with Type_Reward "T" gives "... where Employee_Id =
                // @Employee_Id and Type_Reward = @Type_Reward". Type_Reward alone gives "... where
                // Type_Reward = @Type_Reward".
                sqlCommand += (Employee_Id != string.Empty ? " and" : " where") + " Type_Reward = @Type_Reward";
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // Both parameters are bound every time, even when the query text does not use one of
            // them.
            GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id", DbType.String, Employee_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Type_Reward", DbType.String, Type_Reward);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

        }

        public override void SetRole()
        {
            // Ties this object to its CRUD function constant.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_EMPLOYEE_REWARD;
        }
        #endregion
    }
}
