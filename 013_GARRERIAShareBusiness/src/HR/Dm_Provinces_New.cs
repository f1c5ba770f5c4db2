/*
 * Manages a province catalogue. It registers eight columns, maps permissions to a single function
 * code, and fills the English name of each added or edited row from its Vietnamese name before
 * saving. The constructors load data unless an existing DataSet is supplied or isempty is true, as
 * in Dm_Pr_Expense.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Provinces_New : GARRERIA.Base.Classes.ObjectBase
    {
        public override void LoadFields()
        {
            mFieldCollection = new List<FieldInfo>();

            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldProvinceId, DbType.Int32, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldNameVn, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldNameEn, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldCode, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldShortNameEn, DbType.String, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldShortNameVn, DbType.String, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldLocationId, DbType.Int32, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldIsDisabled, DbType.Boolean, false));
        }
        public override void SetRole()
        {
            // Unlike Dm_Pr_Expense, this ignores IsCheckSecurityNew and always builds a
            // MIRORIAFunction from CRUD_DM_PROVINCES_NEW.
            mMIRORIAFunction = new Base.Security.MIRORIAFunction(GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_PROVINCES_NEW);
        }

        public Dm_Provinces_New(GARRERIAMain ftsmain) : base(ftsmain, code_for_datatable())
        {
            LoadData();
            LoadFields();
        }
        public Dm_Provinces_New(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, code_for_datatable())
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Provinces_New(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, code_for_datatable())
        {
            LoadFields();
        }
        public Dm_Provinces_New(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, code_for_datatable())
        {
            LoadFields();
        }

        /// <summary>
        /// Passes over the rows before delegating, so the derived English names are in place when
        /// base.UpdateData runs.
        /// </summary>
        public override void UpdateData()
        {
            try
            {
                foreach (DataRow row in DataTable.Rows)
                {
                    // Skips deleted and unchanged rows; reading a deleted row's current values
                    // would throw.
                    if ((row.RowState == DataRowState.Added) || (row.RowState == DataRowState.Modified))
                    {
                        // Overwrites FieldNameEn on every save, so an English name typed by hand
                        // is replaced by the conversion of FieldNameVn. A DBNull Vietnamese name
                        // reaches the converter as an empty string, because DBNull.ToString
                        // returns "".
                        row[FieldNameEn] = row[FieldNameVn].ToString().ConvertStringVNtoEN();
                        row.EndEdit();
                    }
                }
            }
            catch
            {
            }
            // Runs even if the loop threw, because the catch above discards the exception. Rows
            // processed before the failure keep their new English names.
            base.UpdateData();
        }
    }
}
