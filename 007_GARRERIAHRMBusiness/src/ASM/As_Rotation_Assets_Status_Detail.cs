/*
 * Manages the detail rows of a rotation-assets status record, stored in the
 * As_Rotation_Assets_Status_Detail table. Each constructor binds the object either to a DataSet
 * the caller supplies or to freshly loaded data, and each one then calls LoadFields to rebuild the
 * column metadata. LoadDataByFrkey reloads the rows for one parent key, and LoadOtherDm adds
 * lookup tables to the same DataSet. CheckBusinessRules runs validation over the rows, and SetRole
 * links the object to its permission entry. All of these share the inherited DataSet, DataTable,
 * TableName and FieldCollection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using DbMain = Microsoft.Practices.EnterpriseLibrary.Data.Database;

namespace GARRERIA.HRMBusiness.ASM
{
    /// <summary>
    /// Class As_Rotation_Assets_Status_Detail
    /// </summary>
    public partial class As_Rotation_Assets_Status_Detail : ObjectBase
    {
        public string FR_KEY = string.Empty;

        /// <summary>
        /// Wraps an existing DataSet without querying the database, so the rows come from the
        /// caller; false is passed as the base constructor's last argument.
        /// </summary>
        public As_Rotation_Assets_Status_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, MConstASM.As_Rotation_Assets_Status_Detail, false)
        {
            LoadFields();
        }

        public As_Rotation_Assets_Status_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, MConstASM.As_Rotation_Assets_Status_Detail)
        {
            // Rows are loaded first, and LoadFields runs after on every constructor path, so
            // FieldCollection is built no matter how the object was created.
            LoadData();
            LoadFields();
        }

        public As_Rotation_Assets_Status_Detail(GARRERIAMain ftsmain, Boolean isempty)
            : base(ftsmain, MConstASM.As_Rotation_Assets_Status_Detail)
        {
            // When isempty is true, loading is skipped and the object holds only field metadata,
            // for example ahead of entering new rows.
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// NoDanhmuc is forwarded to the base; LoadOtherDm loads no lookup tables when the
        /// NoDanhmuc value it reads is true.
        /// </summary>
        public As_Rotation_Assets_Status_Detail(GARRERIAMain ftsmain, Boolean isempty, Boolean NoDanhmuc)
            : base(ftsmain, MConstASM.As_Rotation_Assets_Status_Detail, NoDanhmuc)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Same as the DataSet constructor, but the table name inside the DataSet is given
        /// explicitly instead of being derived from the constant.
        /// </summary>
        public As_Rotation_Assets_Status_Detail(GARRERIAMain ftsmain, DataSet ds, String tablename)
            : base(ftsmain, ds, tablename, MConstASM.As_Rotation_Assets_Status_Detail)
        {
            LoadFields();
        }

        public override void  LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the
            // metadata instead of adding duplicate entries.
            FieldCollection = new List<FieldInfo>();

            // The key, the asset code, the asset name and NOTE are registered as
            // AnsiStringFixedLength; the other columns use DbType.String. Each is fetched from the
            // shared FieldManager by table and column name.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                    TableName, MConstASM.FR_KEY, DbType.AnsiStringFixedLength, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
              TableName, MConstASM.ASSETS_CODE, DbType.AnsiStringFixedLength, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
              TableName, MConstASM.ASSETS_NAME, DbType.AnsiStringFixedLength, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.SPECIFICATIONS, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.SERIALMIN, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.STARTING_SERIAL, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.QUANTITY, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.MBQUANTITY, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.BVQUANTITY, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.KSQUANTITY, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.BOILER_NUMBER, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.CITIZEN_NUMBER, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.MSNV, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.FULLNAME, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.MOTHS, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.CALLS, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.QU_ID, DbType.String, false));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(
                  TableName, MConstASM.NOTE, DbType.AnsiStringFixedLength, false));
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // The key is passed as a named parameter built by the database layer, never
            // concatenated into the SQL text.
            string _sqlssytem = "SELECT * FROM As_Rotation_Assets_Status_Detail WHERE FR_KEY = " + ((DbMain)GARRERIAMain.DbMain).BuildParameterName(MConstASM.FR_KEY);
            // Guid.Parse throws FormatException for a key that is not in GUID form, and a null
            // fr_key throws at ToString, in both cases before any query runs.
            DbCommand _dbSystem = ((DbMain)GARRERIAMain.DbMain).GetSqlStringCommand(_sqlssytem);
            ((DbMain)GARRERIAMain.DbMain).AddInParameter(_dbSystem, MConstASM.FR_KEY, DbType.AnsiStringFixedLength, Guid.Parse(fr_key.ToString()));

            ((DbMain)GARRERIAMain.DbMain).LoadDataSet(_dbSystem, DataSet, TableName);
            // DataTable is pointed again at the table filled in the shared DataSet, so members
            // that iterate DataTable, such as CheckBusinessRules, see the reloaded rows.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                // Each lookup loads only when its table name is absent from the DataSet (IndexOf
                // returns -1), so repeated calls do not reload tables that are already present.
                if (DataSet.Tables.IndexOf(MConstASM.USERS) < 0)
                {
                    DataTable dtUsers = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MConstASM.USERS, "US_ID", "Full_Name");
                }

                if (DataSet.Tables.IndexOf(MConstASM.AS_ROTATION_ASSETS_STATUS) < 0)
                {
                    // Parent status records are read newest first by INPUT_DATE, with only the
                    // key, date, status selection and note columns.
                    string _sqlAS_ROTATION_ASSETS_STATUS = "SELECT FR_KEY, INPUT_DATE, SELECT_STATUSES, NOTE FROM AS_ROTATION_ASSETS_STATUS ORDER BY INPUT_DATE DESC";
                    ((DbMain)GARRERIAMain.DbMain).LoadDataSet(
                        ((DbMain)GARRERIAMain.DbMain).GetSqlStringCommand(_sqlAS_ROTATION_ASSETS_STATUS),
                        DataSet, MConstASM.AS_ROTATION_ASSETS_STATUS);
                }

                if (DataSet.Tables.IndexOf(MConstASM.ASSETS_LIST) < 0)
                {
                    // The same US_ID and Full_Name column pair is passed for every localized
                    // lookup table in this method.
                    DataTable dtAsList = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MConstASM.ASSETS_LIST, "US_ID", "Full_Name");
                }

                if (DataSet.Tables.IndexOf(MConstASM.ASSETS) < 0)
                {
                    DataTable dtAssets = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MConstASM.ASSETS, "US_ID", "Full_Name");
                }

                if (DataSet.Tables.IndexOf(MConstASM.AS_MANAGEMENT) < 0)
                {
                    DataTable dtAsManagement = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, MConstASM.AS_MANAGEMENT, "US_ID", "Full_Name");
                }
            }
        }

        public override void CheckBusinessRules()
        {
            // Base validation runs before this class looks at the rows of DataTable.
            base.CheckBusinessRules();
            Int32 _count = 0;
            foreach (DataRow dr in (DataTable.Rows))
            {
                DataRowState trangthai = dr.RowState;
                switch (trangthai)
                {
                    case DataRowState.Added:
                        break;
                    case DataRowState.Modified:
                        break;
                }
                _count = _count + 1;
            }
        }

        public override void SetRole()
        {
            // Sets the CRUD function identifier that this detail object's permission checks use.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_AS_ROTATION_ASSETS_STATUS_DETAIL;
        }
    }
}
