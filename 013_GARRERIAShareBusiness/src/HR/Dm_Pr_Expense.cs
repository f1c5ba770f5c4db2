/*
 * Manages an expense catalogue table for the shared HR layer. It registers the column metadata the
 * base object works with, pulls three lookup tables (units, service parts and accounting accounts)
 * into the shared DataSet, and picks the permission entry for whichever security mode is active.
 * The constructors decide whether rows are fetched. The plain constructor loads data before
 * registering fields, the isempty flag can skip the load, and the DataSet overloads only register
 * fields on a set the caller supplies.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Dm_Pr_Expense : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Replaces any earlier list with a fresh one, so calling it twice yields the same
        /// seventeen entries rather than duplicates. Each entry pairs a column constant with its
        /// DbType and a flag that is passed through to FieldManager.GetFieldInfo.
        /// </summary>
        public override void LoadFields()
        {
            mFieldCollection = new List<FieldInfo>();

            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldExpenseId, DbType.Int32, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldExpenseCode, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldExpenseName, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldExpenseNameVN, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldUnit, DbType.String, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldIsForm, DbType.Boolean, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldServiceParts, DbType.String, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldStatus, DbType.String, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldDescription, DbType.String, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldIsDepreciable, DbType.Boolean, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldUsefulLife, DbType.Double, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldIsFixAssetGroup, DbType.Boolean, true));
           mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldDebitIdForm, DbType.Int32, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldIsDisabled, DbType.Boolean, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldModuleId, DbType.Int32, false));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldDepreciableTermsId, DbType.Int32, true));
            mFieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(mTableName, FieldStandardAmount, DbType.Int32, true));

        }
        /// <summary>
        /// Loads each lookup only when no table of that name exists in mDataSet yet, so objects
        /// sharing one DataSet do not reload it. The filter passed is the table name with the
        /// suffix "_LookupDm" appended.
        /// </summary>
        public override void LoadOtherDm()
        {
           
            // IndexOf returns -1 when the table is absent, and that is the only case that triggers
            // a load.
            if (mDataSet.Tables.IndexOf(GARRERIAMain.TableManager.Dm_Units) < 0)
            {
                DataTable dttemp4 = GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, GARRERIAMain.TableManager.Dm_Units, GARRERIAMain.TableManager.Dm_Units + "_LookupDm");
            }



            if (mDataSet.Tables.IndexOf(GARRERIAMain.TableManager.Dm_Services_Parts) < 0)
            {
                DataTable dttemp1 =GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, GARRERIAMain.TableManager.Dm_Services_Parts, GARRERIAMain.TableManager.Dm_Services_Parts+"_LookupDm");
            }
            if (mDataSet.Tables.IndexOf(GARRERIAMain.TableManager.Dm_Accounting_Account) < 0)
            {
                DataTable dttemp2 = GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, GARRERIAMain.TableManager.Dm_Accounting_Account, GARRERIAMain.TableManager.Dm_Accounting_Account+"_LookupDm");
            }

        }
        /// <summary>
        /// Unlike LoadOtherDm, reloads all three lookups on every call, whether or not they are
        /// already in mDataSet.
        /// </summary>
        public override void RefreshDm()
        {

            DataTable dttemp4 = GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, GARRERIAMain.TableManager.Dm_Units, GARRERIAMain.TableManager.Dm_Units+ "_LookupDm");
            DataTable dttemp1 = GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, GARRERIAMain.TableManager.Dm_Services_Parts,GARRERIAMain.TableManager.Dm_Services_Parts + "_LookupDm");
            DataTable dttemp2 = GARRERIAMain.TableManager.LoadTableByFilter(mDataSet, GARRERIAMain.TableManager.Dm_Accounting_Account, GARRERIAMain.TableManager.Dm_Accounting_Account + "_LookupDm");
        }

        /// <summary>
        /// When IsCheckSecurityNew is true, CRUD_DM_PR_EXPENSE is assigned to mMIRORIAFunction;
        /// otherwise GARRERIAFunction gets DM_PR_EXPENSE. A single call sets only one of the two.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_PR_EXPENSE;
            }
            else
            {
                GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.DM_PR_EXPENSE;
            }
        }


        /// <summary>
        /// Gives positional access to the rows of DataTable; an index outside 0..Rows.Count-1
        /// throws from DataRowCollection.
        /// </summary>
        public System.Data.DataRow this[int index]
        {
            get
            {
                return this.DataTable.Rows[index];
            }
        }
        /// <summary>
        /// Fetches rows first, then registers fields.
        /// </summary>
        public Dm_Pr_Expense(GARRERIAMain ftsmain) : base(ftsmain, code_for_datatable())
        {

            LoadData();
            LoadFields();
        }
        /// <summary>
        /// Wraps a caller-supplied DataSet, so no LoadData call is made here.
        /// </summary>
        public Dm_Pr_Expense(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, code_for_datatable())
        {
            LoadFields();
        }
        /// <summary>
        /// With isempty true, the object starts with no fetched rows but still has its field list.
        /// </summary>
        public Dm_Pr_Expense(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, code_for_datatable())
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works like the DataSet overload, but also passes an explicit table name to the base.
        /// </summary>
        public Dm_Pr_Expense(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, code_for_datatable())
        {
            LoadFields();
        }
    }
}
