/*
 * Maps the hr_training_session table onto the base object framework. It declares the table's
 * columns with their database types, loads the rows for the current working year, and fills a
 * Position_Name display column for each row. To get those names, it looks up the row's position
 * list in a Hr_Organization_Position table held in the same DataSet. The base class supplies
 * DataSet, DataTable, TableName and the managers these overrides call. SetRole picks the
 * permission constant that matches whichever security scheme is active.
 */
using System;
using System.Data;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using Microsoft.VisualBasic;

namespace GARRERIA.HRMBusiness.Recruitment
{
	public class Hr_Training_Session: GARRERIA.Base.Classes.ObjectBase
	{
		/// <summary>
		/// Builds the field list and then loads the rows for the working year right away.
		/// </summary>
		public Hr_Training_Session(GARRERIA.Base.Systems.GARRERIAMain ftsmain) : base(ftsmain,"hr_training_session")
		{
			LoadFields();
			LoadData();
		}
		/// <summary>
		/// With isempty set to true, no rows are loaded and only the field list is built, so the
		/// caller decides when to fill the data.
		/// </summary>
		public Hr_Training_Session(GARRERIA.Base.Systems.GARRERIAMain ftsmain, Boolean isempty) : base(ftsmain,"hr_training_session")
		{
				   
			if(!isempty) LoadData();
				   
			LoadFields();
		}				   
		public override void LoadFields()
		{
			// Replaces any earlier list, so calling this again never duplicates entries.
			FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_session_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "from_date",DbType.DateTime,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "to_date",DbType.DateTime,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "career_plan_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_type_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "are_listpositions",DbType.AnsiString,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "description",DbType.AnsiString,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "no",DbType.AnsiString,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "deviance",DbType.AnsiString,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_category_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_subject_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_time_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_organiztype_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_format_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_obj_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "training_location_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "is_online",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "orgcharttype_id",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "hr_duration",DbType.AnsiString,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "status",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "posted",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "courses_category",DbType.Int32,false));
			
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modcreateid",DbType.Int32,false));
			
			// Lists the key column as excluded for the base class's field handling.
			ExcludedFieldList = "training_session_id";
		}
		public override void LoadData()
		{
			String strSearch =string.Empty;
			
			
			// The filter string built from the key and the working year is run below as a SQL
			// command text.
			strSearch = StringManager.AddLIKE("Hr_Training_Session.31eff", GARRERIAMain.WorkingYear.ToString());
			
			
			// Clearing first means a reload replaces the table's rows instead of adding to them.
			if (DataSet.Tables[TableName]!=null)
				DataSet.Tables[TableName].Clear();
			
			GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSearch) , DataSet, TableName);
			
			// Only rows with a non-empty are_listpositions get a Position_Name; the others keep
			// whatever the query returned.
			foreach(System.Data.DataRow dr in DataTable.Rows)
			{
				if (dr["are_listpositions"]!=null)
					if (dr["are_listpositions"].ToString()!=string.Empty)
						dr["Position_Name"] = GetListPositionName(dr["are_listpositions"].ToString());
			}
			// Marks the computed Position_Name values as unchanged, so these rows are not reported
			// as pending modifications.
			DataTable.AcceptChanges();
		}
		/// <summary>
		/// Joins the names of the matching Hr_Organization_Position rows with ", ", skipping empty
		/// names, and returns an empty string when nothing matches. It reads the lookup table
		/// straight from DataSet, so that table has to be loaded already.
		/// </summary>
		public string GetListPositionName(string listpositionid)
		{
			
			String strID = string.Empty;
			
			System.Data.DataRow[] drs = this.DataSet.Tables["Hr_Organization_Position"].Select(StringManager.AddLIKE("listpositionid", Functions.PopulateString(listpositionid)));
			
			for (int i = 0; i < drs.Length; i++)
			{
				DataRow dr = drs[i];
				
				if (dr["position_name"] != null)
				{
					if (dr["position_name"].ToString()!= string.Empty)
						strID = strID + ", " + dr["position_name"].ToString();
					
				}
				
			}
			
			if( strID.Length>0)
			{
				// Drops the leading separator: matches named A and B build ", A, B", and removing
				// two characters leaves "A, B".
				strID = strID.Remove(0, 2);
			}
			
			return strID;
		}
		
		public override void LoadEmptyData()
		{
		    String strSearch = string.Empty;
		    strSearch = "Hr_TrainingSession.42877";
		    if (DataSet.Tables[TableName] != null)
					DataSet.Tables[TableName].Clear();
				
		    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(strSearch), DataSet, TableName);
		    // Re-points DataTable at the freshly loaded table before the lookup tables are added.
		    DataTable = DataSet.Tables[TableName];
				
		    LoadOtherDm();
		}
		
		public override void LoadOtherDm()
		{
		    // Each lookup table is loaded only when it is missing from DataSet, so repeated calls
		    // reuse the copy that is already there.
		    if (DataSet.Tables.IndexOf("Hr_Organization_Chart_Type") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization_Chart_Type", "orgcharttype_id", "orgcharttype_name");
				
			if (DataSet.Tables.IndexOf("Hr_Organization_Position") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Hr_Organization_Position", "orgcharttype_id", "orgcharttype_name");
		}

		public override void SetRole()
		{
			// Exactly one of the two permission fields is set, chosen by which security scheme is
			// switched on.
			if (GARRERIAMain.IsCheckSecurityNew)
			{
				mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_TRAINING_SESSION;
			}
			else
			{
				GARRERIAFunction = GARRERIAFunctionCollection.HR_TRAINING_SESSION;
			}
		}
	}
}
