/*
 * Defines data objects for two tables, a seniority allowance rate table and a shift table, plus a
 * static helper that builds the fixed leave-type list. Each object class hands its table name to
 * ObjectBase and then registers its column descriptions in FieldCollection through the field
 * manager. SetRole picks a permission constant according to which security mode is on. Dm_Shift
 * also stamps the current user on new rows, and its related lookups put shift times and the
 * in-memory table built by Leave_Type into the same DataSet.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.HR
{
	public class Dm_SeniorityAllowances_Rate : ObjectBase 
	{
		public Dm_SeniorityAllowances_Rate(GARRERIAMain ftsmain) : base(ftsmain,"dm_SeniorityAllowances_Rate")
		{
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// Passing isempty as true skips LoadData, so the object gets its field definitions but
		/// this constructor loads no rows.
		/// </summary>
		public Dm_SeniorityAllowances_Rate(GARRERIAMain ftsmain,bool isempty):base(ftsmain,"dm_SeniorityAllowances_Rate")
		{
			if (isempty == false) LoadData();
			LoadFields();
		}

		/// <summary>
		/// Works on a DataSet supplied by the caller, so LoadData is not called here and only the
		/// field definitions are registered.
		/// </summary>
		public Dm_SeniorityAllowances_Rate(GARRERIAMain ftsmain,DataSet ds):base(ftsmain,ds,"dm_SeniorityAllowances_Rate")
		{
			LoadFields();
		}
		
		public Dm_SeniorityAllowances_Rate(GARRERIAMain ftsmain,DataSet ds,string tablename) : base(ftsmain,ds,tablename,"dm_SeniorityAllowances_Rate")
		{
			LoadFields();
		}

		/// <summary>
		/// FieldCollection is replaced with a new list on every call, so calling this again does
		/// not duplicate entries; TenureRange is a string and Male and Female are decimals.
		/// </summary>
		public override void LoadFields()
		{
			this.FieldCollection = new List<Base.Systems.FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TenureRange", DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Male", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Female", DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ordinal",DbType.Int32,true));
		}

        /// <summary>
        /// IsCheckSecurityNew decides which single permission field is assigned: the MIRORIA CRUD
        /// constant when it is true, otherwise the GARRERIA function constant.
        /// </summary>
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_SENIORITYALLOWANCES_RATE;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.PR_SENIORITYALLOWANCES_RATE;
            }
        }
	}

	public class Dm_Shift : ObjectBase
	{
		public Dm_Shift(GARRERIAMain ftsmain):base(ftsmain,"dm_Shift")
		{
			LoadData();
			LoadFields();
		}

		public Dm_Shift(GARRERIAMain ftsmain,bool isempty):base(ftsmain,"dm_Shift")
		{
			if (isempty == false) LoadData();
			LoadFields();
		}

        public Dm_Shift(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "dm_Shift")
		{
			LoadFields();
		}
		public override void LoadFields()
		{
			this.FieldCollection = new List<Base.Systems.FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ID",DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Symbol",DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ColorText",DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ColorBackground",DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"BreakTime",DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Workhours",DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Coefficient",DbType.Int32,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Code",DbType.String,false));
			// LeaveType is the only field built with CreateNewField; every other field is looked
			// up with GetFieldInfo.
			FieldCollection.Add(GARRERIAMain.FieldManager.CreateNewField(TableName,"LeaveType",DbType.String,false,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"CreatedBy",DbType.String,true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"Description",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"ColorSetting",DbType.String,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"AllowsBreakLoss",DbType.Object,false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName,"NormalWorkDay",DbType.Object,false));
		}
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_SHIFT;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_SHIFT;
            }
        }
		/// <summary>
		/// Left empty, so no shift-specific validation runs here.
		/// </summary>
		public override void CheckBusinessRules()
		{
		}

		public override DataRow AddNew()
		{
            // The base row is created first and CreatedBy is then set to the logged-in user's ID,
            // so each row added through this method records its creator.
            DataRow dr = base.AddNew();
            dr["CreatedBy"] = GARRERIAMain.UserInfo.UserID;
			return dr;
		}
		public override void LoadOtherDm()
		{
			// Each lookup is added only when the DataSet has no table of that name, so a repeat
			// call neither reloads Dm_Shift_Time nor adds a second Leave_Type table, which
			// DataTableCollection.Add would reject as a duplicate name.
			if (DataSet.Tables.IndexOf("Dm_Shift_Time") < 0)
			{
				DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,"Dm_Shift_Time","SELECT * FROM Dm_Shift_Time ORDER BY BeginTime");
			}

			if (DataSet.Tables.IndexOf("Leave_Type") < 0)
			{
				DataSet.Tables.Add(Leave_Type.GetDataTable(GARRERIAMain));
			}
		}

		/// <summary>
		/// Unlike LoadOtherDm, this reloads Dm_Shift_Time without checking whether it already
		/// exists and leaves Leave_Type untouched.
		/// </summary>
		public override void RefreshDm()
		{
			DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter (this.DataSet,"Dm_Shift_Time","SELECT * FROM Dm_Shift_Time ORDER BY BeginTime");
		}
	}

	/// <summary>
	/// GetDataTable lists only the three non-empty IDs, so ALL has a localized name but no row.
	/// </summary>
	public static class Leave_Type
	{
		public const string ALL = "";
		public const string WORKOFF = "WORKOFF";
		public const string WORKHOLIDAY = "WORKHOLIDAY";
		public const string OFF_HOLIDAY = "OFF_HOLIDAY";

		/// <summary>
		/// Maps an ID to localized text through a resource key and a default text. An unknown ID
		/// such as "SICK" looks up "$SICK" and falls back to "SICK". A null ID also reaches the
		/// default branch and builds the key "$", the same key ALL uses, but with a null fallback.
		/// </summary>
		public static string GetName(GARRERIAMain ftsmain,string ID)
		{
			string result = string.Empty;
			switch (ID)
			{
				case ALL:
					result = ftsmain.ResourceManager.GetLocalizedText("$","Tất cả");
					break;
				case WORKOFF:
					result = ftsmain.ResourceManager.GetLocalizedText("$Workoff","Bình thường");
					break;
				case WORKHOLIDAY:
					result = ftsmain.ResourceManager.GetLocalizedText("$Workholiday","Làm việc ngày lễ");
					break;
				case OFF_HOLIDAY:
					result = ftsmain.ResourceManager.GetLocalizedText("$Offholiday","Nghỉ hưởng lương ngày lễ");
					break;
				default:
					result = ftsmain.ResourceManager.GetLocalizedText("$" + ID,ID);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Builds a new table on every call. AcceptChanges marks the three rows as unchanged rather
		/// than pending additions. Making ID the primary key lets Rows.Find look rows up and
		/// rejects duplicate IDs.
		/// </summary>
		public static DataTable GetDataTable(GARRERIAMain ftsmain)
		{
			DataTable dt = new DataTable();
			dt.TableName = "Leave_Type";
			dt.Columns.Add("ID",typeof(string));
			dt.Columns.Add("Name",typeof(string));
			dt.Rows.Add(new object[]{WORKOFF,GetName(ftsmain,WORKOFF)});
			dt.Rows.Add(new object[]{WORKHOLIDAY,GetName(ftsmain,WORKHOLIDAY)});
			dt.Rows.Add(new object[]{OFF_HOLIDAY,GetName(ftsmain,OFF_HOLIDAY)});
			dt.AcceptChanges();
			dt.PrimaryKey = new DataColumn[]{dt.Columns["ID"]};
			return dt;
		}
	}

}
