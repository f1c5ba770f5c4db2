/*
 * Holds labor plan rows for a date range, each row having a class level, an organization, a
 * planned quantity and a version. Constructors store the range and call LoadFields, which
 * registers the six columns. They also call LoadData, which first makes sure the class-level and
 * organization lookup tables are in the shared DataSet, then builds a date query and reloads the
 * table. filter_String chooses which query parameters are filled. AddNew seeds new rows with the
 * current range.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Tools;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using HtmlAgilityPack;
using System.Drawing.Imaging;
using System.Net.Http;
using DevExpress.Data.Filtering;
using GARRERIAMail = System.Net.Mail;
namespace GARRERIA.HRMBusiness.HR
{
	public partial class Hr_Labor_Plan : ObjectBase
	{
		#region#Fields

			/// <summary>
			/// Range bounds, used in three places: LoadData writes them into the SQL text and also
			/// binds them as the DAY_START and DAY_END parameters, and AddNew copies them into each
			/// new row.
			/// </summary>
			private DateTime dtDAY_START { get; set; }
			private DateTime dtDAY_END { get; set; }
			private string cEmployee_Level_ID = string.Empty;
			private string cOrganization_ID = string.Empty;
			private string cOrganization_Name = string.Empty;
			/// <summary>
			/// Selects the branch in LoadData; only the exact texts "Load Data Normal" and "Load
			/// Data With HrCalendar" build a command.
			/// </summary>
			private string filter_String = "Load Data Normal";
			#endregion

		/// <summary>
		/// Builds the plan for one date range and loads it at once; filter_String keeps its default,
		/// so LoadData runs the normal query.
		/// </summary>
		public Hr_Labor_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end) : base(ftsmain, TABLE_NAME)
		{
			dtDAY_START = day_start;
			dtDAY_END = day_end;
			LoadFields();
			LoadData();
		}

		/// <summary>
		/// Works like the first constructor, but the caller picks the LoadData branch through
		/// fillterString; here LoadData runs before LoadFields.
		/// </summary>
		public Hr_Labor_Plan(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end, string fillterString)
			: base(ftsmain, TABLE_NAME)
		{
			dtDAY_START = day_start;
			dtDAY_END = day_end;
			filter_String = fillterString;
			LoadData();
			LoadFields();
		}

		/// <summary>
		/// When isempty is true no query runs and only the field list is set up.
		/// </summary>
		public Hr_Labor_Plan(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TABLE_NAME)
		{
			if (!isempty)
			{
				LoadData();
			}

			LoadFields();
		}

		public Hr_Labor_Plan(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, TABLE_NAME)
		{
			LoadFields();
		}
		#region#Propetity

		public string Employee_Level_ID
		{
			get
			{
				return cEmployee_Level_ID;
			}
			set
			{
				cEmployee_Level_ID = value;
			}
		}
		public string Organization_ID
		{
			get
			{
				return cOrganization_ID;
			}
			set
			{
				cOrganization_ID = value;
			}
		}
		public DateTime Day_Start
		{
			get
			{
				return dtDAY_START;
			}
			set
			{
				dtDAY_START = value;
			}
		}
		public DateTime Day_End
		{
			get
			{
				return dtDAY_END;
			}
			set
			{
				dtDAY_END = value;
			}
		}
		public string Organization_Name
		{
			get
			{
				return cOrganization_Name;
			}
			set
			{
				cOrganization_Name = value;
			}
		}
		#endregion

			public override void LoadFields()
			{
				FieldCollection = new List<FieldInfo>();
				// Class level, organization and both dates are registered as AnsiString, PLAN_QTY
				// as Decimal and VERSION as String; COMMON.IsPK decides for each column whether it
				// belongs to the key.
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CLASSLEVEL, DbType.AnsiString, COMMON.IsPK(TableName, CLASSLEVEL)));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ORGANIZATION_ID, DbType.AnsiString, COMMON.IsPK(TableName, ORGANIZATION_ID)));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DAY_START, DbType.AnsiString, COMMON.IsPK(TableName, DAY_START)));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, DAY_END, DbType.AnsiString, COMMON.IsPK(TableName, DAY_END)));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, PLAN_QTY, DbType.Decimal, COMMON.IsPK(TableName, PLAN_QTY)));
				FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, VERSION, DbType.String, COMMON.IsPK(TableName, VERSION)));
			}
			public override void SetRole()
			{
		
			}

			public override void LoadOtherDm()
			{			
				 // Each lookup table is loaded only when the DataSet lacks it, so repeated
				 // LoadData calls reuse it; RefreshDm reloads both unconditionally.
				 if (DataSet.Tables.IndexOf(TABLE_NAME_CLASS_LEVEL_PLAN_DM) < 0)
                {
                    DataTable dtCLASS_LEVEL =GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TABLE_NAME_CLASS_LEVEL_PLAN_DM, PARENT_TABLE_NAME);
                }
				if (DataSet.Tables.IndexOf(TABLE_NAME_FN) < 0)
                {
                    DataTable dtORG =GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TABLE_NAME_FN, PARENT_TABLE_NAME);
                }
			}
			
			public override void RefreshDm()
			{
				DataTable dtCLASS_LEVEL =GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TABLE_NAME_CLASS_LEVEL_PLAN_DM, PARENT_TABLE_NAME);
				DataTable dtORG =GARRERIAMain.TableManager.LoadTableByFilter(DataSet, TABLE_NAME_FN, PARENT_TABLE_NAME);

			}
			
			
			public override void LoadEmptyData()
			{
				// Swaps TABLE_NAME_SKELETON_SCHEMA in the empty-query template for TableName, so
				// the schema loads under this object's table name.
				string cm = COMMON.ReplaceString(CommandSQL.HR_LABOR_PLAN_EMPTY, TABLE_NAME_SKELETON_SCHEMA, TableName);
				GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(cm), DataSet, TableName);
				DataTable = DataSet.Tables[TableName];
			}

			public override void LoadData()
			{
				LoadOtherDm();
				string cm = string.Empty;
				DbCommand dbCommand = new CommandClass().InitCm;
				
				// Both branches fill the same first six slots of a seven-slot array, and only the
				// HrCalendar branch also fills the seventh with the end date. For example, a range
				// from the 1st to the 31st passes the 1st twice and the 31st once in the normal
				// branch, and the 31st twice in the HrCalendar branch.
				if (filter_String == "Load Data Normal")
                {
                     string[] param = COMMON.GetParams(7);
					 param[0] = DAY_START;
					 param[1] = TableName;
					 param[2] = COMMON.ConvertDateTimeSQL(dtDAY_START);
					 param[3] = COMMON.ConvertDateTimeSQL(dtDAY_END);
					 param[4] = DAY_END;
					 param[5] = COMMON.ConvertDateTimeSQL(dtDAY_START);
				    cm = COMMON.GetCommand(param);
                }

				if (filter_String == "Load Data With HrCalendar")
				{
					 string[] param = COMMON.GetParams(7);
					 param[0] = DAY_START;
					 param[1] = TableName;
					 param[2] = COMMON.ConvertDateTimeSQL(dtDAY_START);
					 param[3] = COMMON.ConvertDateTimeSQL(dtDAY_END);
					 param[4] = DAY_END;
					 param[5] = COMMON.ConvertDateTimeSQL(dtDAY_START);
					 param[6] = COMMON.ConvertDateTimeSQL(dtDAY_END);
					 cm = COMMON.GetCommand(param);
				}


				dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cm);
				// The dates are bound as AnsiString parameters named after their columns, in
				// addition to the text already formatted into the command.
				GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_START, DbType.AnsiString, dtDAY_START);
				GARRERIAMain.DbMain.AddInParameter(dbCommand, DAY_END, DbType.AnsiString, dtDAY_END);
				// Clearing first drops the previous range's rows before LoadDataSet refills the
				// same table.
				if (DataTable != null)
				{
					DataTable.Clear();
				}
				GARRERIAMain.DbMain.LoadDataSet(dbCommand,DataSet,TableName);
				DataTable = DataSet.Tables[TableName];
			}

			public override DataRow AddNew()
			{
				DataRow row = base.AddNew();
				// A new row takes the object's current range. Organization and class level start
				// empty and the quantity starts at zero. EndEdit closes the edit before the row is
				// returned.
				row[DAY_START] = dtDAY_START;
				row[DAY_END] = dtDAY_END;
				row[ORGANIZATION_ID] = "";
				row[CLASSLEVEL] = "";
				row[PLAN_QTY] = 0;
				row.EndEdit();
				return row;
			}
	
		
	}
}
