/*
 * Declares a data object for one table key whose rows pair two Int32 unit references with a
 * decimal value, plus several string fields. Every constructor turns IsOrganizationFilter on, and
 * two lookup tables are added to the DataSet on demand. CheckBusinessRules, after the base checks,
 * rejects any valid row whose two unit columns match or whose decimal column is zero.
 */
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Data;

namespace GARRERIA.ShareBusiness.Acc
{
    /// <summary>
    ///     Đơn vị tính chuyển đổi
    ///</summary>
    public class Dm_Unit_Conversion : GARRERIA.Base.Classes.ObjectBase
    {
        #region Constructor

        public Dm_Unit_Conversion(GARRERIAMain ftsmain)
            : base(ftsmain, "A21b106c-1")
        {
            // The flag is set before LoadData so it is already on when rows are loaded; the
            // DataSet constructor sets it too.
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();

        }

        public Dm_Unit_Conversion(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "A21b106c-1")
        {
            IsOrganizationFilter = true;
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Unit_Conversion(GARRERIAMain ftsmain, DataSet ds)
           : base(ftsmain, ds, "A21b106c-1")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        #endregion

        #region Override

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "62dd71-1", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d106c-3", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d106c-4", DbType.Int32, false));
            // The Decimal field is the only entry here passed true as the last argument.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d106c-5", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "b00d3c-1", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d106c-6", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "A21d106c-7", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "f00ec1-27", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each of the two lookups is loaded only when no table of that name exists yet, so a
            // supplied DataSet keeps its own copy.
            if (DataSet.Tables.IndexOf("Dm_M_Unit") < 0)
            {
                System.Data.DataTable dt_Dm_M_Unit = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_M_Unit", "A21b105c-1", "select * from Dm_M_Unit order by A21d105c-3");
            }

            if (DataSet.Tables.IndexOf("ad10f7") < 0)
            {
                System.Data.DataTable dms = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "ad10f7", "f00ec1-212", "select * from FT_M_MARKET_SEGMENT order by f00ec1-4");
            }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads only the unit table and does so unconditionally;
            // the second lookup is left as it is.
            DataTable unitTable = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_M_Unit", "A21b105c-1", "select * from Dm_M_Unit order by A21d105c-3");
        }

        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_UNIT_CONVERSION;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_UNIT_CONVERSION;
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // RowIndex counts only rows that pass IsValidRow, starting at 1: with rows [invalid,
            // valid, valid but same units], the error reports index 2, not 3.
            int RowIndex = 1;
            foreach (DataRow dr in DataTable.Rows)
            {

                if (IsValidRow(dr) == false)
                {
                    continue;
                }

                // The two unit columns are compared as strings, so equal values trigger the error
                // whatever their type.
                if (dr["A21d106c-3"].ToString() == dr["A21d106c-4"].ToString())
                {
                    throw new GARRERIAException(null, "02bf0450b771bc281767dc214ca8fca3025aec0de4827a323860a68dad850801467775856ed823b259", TableNameOrig, IdField, RowIndex);
                }

                // A zero in the decimal column raises a different error; the first failing row
                // ends the check, so later rows are not examined.
                if ((decimal)dr["A21d106c-5"] == 0)
                {
                    throw new GARRERIAException(null, "02bf0450b771bc281767dc214ca8fca3025aec0de4827a323860a68dad85080180499dec7c6bead70e", TableNameOrig, IdField, RowIndex);
                }

                RowIndex = RowIndex + 1;
            }
        }

        #endregion
    }
}
