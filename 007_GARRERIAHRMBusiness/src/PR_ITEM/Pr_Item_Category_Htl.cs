/*
 * Wraps the PR_ITEM_CATEGORY_HTL table as an ObjectBase, declaring its columns and filling its
 * rows into a DataSet through named SQL commands. The constructor that takes only ftsmain fetches
 * rows right away and then builds the field list. The DataSet constructor only builds the field
 * list, so its rows come from the caller's DataSet or a later LoadData or LoadEmptyData call. Both
 * load methods empty any current table, fill the DataSet again under TableName and rebind
 * DataTable to that table. The three date properties are only stored and returned in this code.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class Pr_Item_Category_Htl : ObjectBase
    {
        /// <summary>
        /// Each of the three date fields starts at today's date with a zero time part, as
        /// DateTime.Today gives.
        /// </summary>
        DateTime mDay_Start = DateTime.Today;
        DateTime mDay_End = DateTime.Today;
        DateTime mDate = DateTime.Today;
        public Pr_Item_Category_Htl(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "PR_ITEM_CATEGORY_HTL")
        {
            // No rows are fetched here; the table name and DataSet come from the caller.
            LoadFields();
        }

        public Pr_Item_Category_Htl(GARRERIAMain ftsmain) : base(ftsmain, "PR_ITEM_CATEGORY_HTL")
        {
            // Rows are loaded before the field list is built.
            LoadData();
            LoadFields();
        }

        public DateTime Day_Start
        {
            get
            {
                return mDay_Start;
            }

            set
            {
                mDay_Start = value;
            }
        }

        public DateTime Day_End
        {
            get
            {
                return mDay_End;
            }

            set
            {
                mDay_End = value;
            }
        }

        public DateTime DateWork
        {
            get
            {
                return mDate;
            }

            set
            {
                mDate = value;
            }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // ID is the only field passed true as the fourth argument; every other field passes
            // false.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ITEM_CATEGORY_PID", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SEQ_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KIND_NOTE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE_STATUS", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_BY", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UPDATED_DATE", DbType.DateTime, false));

        }

        public override void SetRole()
        {
            // The function entry is CRUD_PR_ITEM_CATEGORY, shared by name with the item category
            // object rather than one named for this HTL table.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_CATEGORY;
        }

        public override void LoadData()
        {
            string nSql = string.Empty;
            DbCommand nCommand = null;

            nSql = SpName.PR_ITEM.Pr_Item_Category_Htl_Load;
            nCommand = GARRERIAMain.DbMain.GetSqlStringCommand(nSql);

            // Rows from an earlier load are emptied before the table is refilled; when DataTable
            // is null there is nothing to clear.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(nCommand, DataSet, TableName);
            // Rebinding makes DataTable point at the table that LoadDataSet filled under
            // TableName.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Follows the same steps as LoadData but runs the LoadEmpty command, then also sets a
            // primary key and calls LoadOtherDm.
            string nSql = SpName.PR_ITEM.Pr_Item_Category_Htl_LoadEmpty;
            DbCommand nCommand = GARRERIAMain.DbMain.GetSqlStringCommand(nSql);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(nCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            // The key is the ID column alone, so two rows may not share an ID. DataTable.PrimaryKey
            // also requires every key column to exist in the loaded schema and to hold no nulls.
            DataTable.PrimaryKey = new DataColumn[]
            {
                DataTable.Columns["ID"]
            };

            // LoadOtherDm runs only after the primary key is set, and LoadData never calls it.
            LoadOtherDm();
        }
    }
}
