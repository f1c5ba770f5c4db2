/*
 * Loads the dm_hr_partner_training table into the shared DataSet and registers its eight columns
 * as string fields. The constructors decide whether rows are queried before the field list is
 * built, and SetRole ties the table to its CRUD function. No lookup tables are loaded alongside
 * it.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Hr_Partner_Training: ObjectBase
	{
        /// <summary>
        /// Queries every row first, then builds the field list.
        /// </summary>
        public Dm_Hr_Partner_Training(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_partner_training")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true nothing is queried; only the field list is set up.
        /// </summary>
        public Dm_Hr_Partner_Training(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_partner_training")
        {
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Builds fields only; this constructor runs no query.
        /// </summary>
        public Dm_Hr_Partner_Training(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_partner_training")
        {
            LoadFields();
        }

        public Dm_Hr_Partner_Training(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_partner_training")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            // A new list on each call, so repeated calls replace rather than append.
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "partner_id", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "partner_name", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description_vn", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description_jp", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description_en", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description_cn", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_of_join", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_id", DbType.String, true));
        }

        public override void LoadData()
        {
            // Unfiltered select, so the whole table is read in whatever order the database returns
            // it.
            string sSql = "select * FROM " + TableName;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // 1=2 never holds, so only the column schema is loaded and the table starts with zero
            // rows.
            string sSql = "select * from " + TableName + " where 1=2 ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            // Binds this table to its CRUD function constant.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_PARTNER_TRAINING;
        }
	}
}
