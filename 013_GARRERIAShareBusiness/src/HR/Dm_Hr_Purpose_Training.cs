/*
 * Loads the dm_hr_purpose_training table into the shared DataSet and registers three fields, with
 * purpose_training as a 32-bit integer and the other two as strings. The constructors choose
 * whether rows are queried, and SetRole binds the table to its CRUD function.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_Hr_Purpose_Training: ObjectBase
	{
        /// <summary>
        /// Queries all rows, then builds the field list.
        /// </summary>
        public Dm_Hr_Purpose_Training(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_purpose_training")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no query runs; only fields are registered.
        /// </summary>
        public Dm_Hr_Purpose_Training(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_purpose_training")
        {
            if (isempty == false)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Builds fields only over the supplied DataSet.
        /// </summary>
        public Dm_Hr_Purpose_Training(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_purpose_training")
        {
            LoadFields();
        }

        public Dm_Hr_Purpose_Training(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_purpose_training")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            // The only Int32 field in this list; its values must fit a 32-bit integer.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "purpose_training", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "display_vn_purpose_training", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status_id", DbType.String, true));
        }

        public override void LoadData()
        {
            string sSql = "select * FROM " + TableName;
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // The false 1=2 filter yields the column schema with no rows.
            string sSql = "select * from " + TableName + " where 1=2 ";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            DataTable = DataSet.Tables[TableName];
        }

        public override void SetRole()
        {
            // Assigns this table's CRUD function constant.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_PURPOSE_TRAINING;
        }
	}
}
