/*
 * Manages the recruitment-round lookup table. Two constructors read the rows through LoadData (the
 * boolean one skips the read when isempty is true), and two wrap a DataSet the caller supplies.
 * All four constructors finish with LoadFields, which registers the six columns the object works
 * with. CheckBusinessRules walks the rows that are not deleted and throws at the first blank ID,
 * blank name or negative order number, naming the table, the column and the row's position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.Recruitment
{
	/// <summary>
	/// Table-bound business object for recruitment rounds, with data access and field handling
	/// coming from ObjectBase.
	/// </summary>
	public class Dm_Recruitment_Round: ObjectBase
	{
  		public Dm_Recruitment_Round(GARRERIAMain ftsmain): base(ftsmain, "Dm_Recruitment_Round")
		{
			LoadData();
            LoadFields();
		}

        public Dm_Recruitment_Round(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Dm_Recruitment_Round")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Uses the supplied DataSet instead of querying, so only the field list is set up here.
        /// </summary>
        public Dm_Recruitment_Round(GARRERIAMain ftsmain, DataSet ds): base(ftsmain, ds, "Dm_Recruitment_Round")
		{
            LoadFields();
		}

        public Dm_Recruitment_Round(GARRERIAMain ftsmain, DataSet ds, string tablename): base(ftsmain, ds, tablename, "Dm_Recruitment_Round")
		{
            LoadFields();
		}

        public override void LoadFields()
        {
            // A fresh list replaces any earlier field list, so calling this again never duplicates
            // entries; the expression 1==1 simply passes true.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Code", DbType.AnsiString, 1==1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Recruitment_Round_ID", DbType.String, 1==1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Recruitment_Round_Name", DbType.String, 1==1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, 1==1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AutoApply", DbType.String, 1==1));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_No", DbType.Int32, 1==1));
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // The counter advances for every row, deleted ones included, so the reported number
            // matches the row's position in the table rather than its position among live rows.
            int rowNo = GARRERIAConfig.GARRERIA_FIRST_ROW;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because their values can no longer be read through the
                // current row version.
                if (dr.RowState != DataRowState.Deleted)
                {
                    //KIEM TRA NHUNG TRUONG BAT BUOC NHAP
                    if (string.Empty.Equals(dr["Recruitment_Round_ID"].ToString().Trim()))
                    {
                        throw new GARRERIAException(this.TableName, "Recruitment_Round_ID", rowNo);
                    }
                    // The checks run in a fixed order, so a row with both the ID and the name
                    // blank reports only Recruitment_Round_ID.
                    if (string.Empty.Equals(dr["Recruitment_Round_Name"].ToString().Trim()))
                    {
                        throw new GARRERIAException(this.TableName, "Recruitment_Round_Name", rowNo);
                    }
                    // An empty or non-numeric Order_No makes Convert.ToInt32 throw a
                    // FormatException, not a GARRERIAException. Zero is allowed; only negative
                    // values are rejected.
                    if (Convert.ToInt32(dr["Order_No"].ToString().Trim()) < 0)
                    {
                        throw new GARRERIAException(this.TableName, "Order_No", rowNo);
                    }
                }
                rowNo += GARRERIAConfig.GARRERIA_ROW_ADD;
            }
        }

		public override void SetRole()
		{
			// Ties this object to the CRUD_DM_RECRUITMENT_ROUND function code that the base class
			// uses for the role.
			this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_RECRUITMENT_ROUND;
		}
	}
}
