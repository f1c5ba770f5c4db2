/*
 * Exposes a read-only joined view of meeting schedules with employee, designation, department and
 * section details. The view is loaded together with the lookup tables it depends on. Every load
 * fills the main view table and then calls LoadOtherDm, which adds the schedule, employee and
 * organization tables to the same DataSet only when they are not already there. No business rules
 * or filters are defined here, so LoadData always fetches the full view.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{		
    /// <summary>	
    /// Class Name: Ofm_Meeting_Schedule_View.
    /// </summary>
	public class Ofm_Meeting_Schedule_View : ObjectBase
	{		
		/// <summary>
		/// Loads rows before registering fields, unlike the participants class, whose first
		/// constructor loads nothing.
		/// </summary>
		public Ofm_Meeting_Schedule_View(GARRERIAMain ftsmain)
            : base(ftsmain, DatabaseObjects.Tables.Ofm_Meeting_Schedule_View)
		{
			this.LoadData();
			this.LoadFields();
		}

		public Ofm_Meeting_Schedule_View(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, DatabaseObjects.Tables.Ofm_Meeting_Schedule_View)
		{
            if (!isempty)
            {
                this.LoadData();
            }

			this.LoadFields();
		}


		#region Strong Typing Functions
		/// <summary>
		/// Registers twelve display fields, among them OrganizationID and the employee picture file
		/// name; unlike the participants class, no excluded field list is set.
		/// </summary>
		public override void LoadFields() 
		{
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.OfmMtgScdID, DbType.Guid, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.EmployeeName, DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.PngDesignation, DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.DepartmentName, DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.SectionName, DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.MtgDate, DbType.Date, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.StartHour, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.StartMin, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.EndHour, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.EndMin, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.OrganizationID, DbType.Guid, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.EmployeePicFileName, DbType.String, true));
		}

		/// <summary>
		/// Each table is fetched only when the DataSet lacks it, so repeated loads reuse lookup
		/// data already present instead of querying again.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (this.DataSet.Tables.IndexOf(DatabaseObjects.Tables.Ofm_Meeting_Schedule_View) < 0)
			{
				string sql = Sql.OfmMeetingScheduleView.LoadSchedule;
			    this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, DatabaseObjects.Tables.Ofm_Meeting_Schedule_View);
		    }

			if (this.DataSet.Tables.IndexOf(DatabaseObjects.Tables.Emp_Primary_View) < 0)
			{
				string sql = Sql.OfmMeetingScheduleView.LoadEmpPrimaryView;
                this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, DatabaseObjects.Tables.Emp_Primary_View);
			}

			if (this.DataSet.Tables.IndexOf(DatabaseObjects.Tables.OG_Organization_Info) < 0)
			{
				// The organization table goes through the table manager's localized loader rather
				// than a raw query, keyed from OrganizationID to ID.
				var dataTableTemp = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, DatabaseObjects.Tables.OG_Organization_Info, DatabaseObjects.Columns.OrganizationID, DatabaseObjects.Columns.ID);
			}
		}

		/// <summary>
		/// Fills the view table using the empty-data query, then loads the lookups so related
		/// tables are present even with no view rows.
		/// </summary>
		public override void LoadEmptyData()
		{
		    var sql = Sql.OfmMeetingScheduleView.LoadEmptyData;

			this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}

		/// <summary>
		/// Uses the base view query with no condition or organization filter appended, so every row
		/// it returns is loaded.
		/// </summary>
		public override void LoadData()
		{
			string sql = string.Empty;
		    sql = Sql.OfmMeetingScheduleView.Load;

			// Clearing first keeps a reload from leaving rows from an earlier load in place.
			if (this.DataTable != null) 
			{
				this.DataTable.Clear();
			}

            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, this.TableName);

			this.DataTable = this.DataSet.Tables[this.TableName];
			this.LoadOtherDm();
		}
		#endregion
	}
}
