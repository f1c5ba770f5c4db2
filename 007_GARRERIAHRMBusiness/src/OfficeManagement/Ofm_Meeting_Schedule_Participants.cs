/*
 * Wraps the meeting schedule participants table as an ObjectBase business object that loads its
 * rows into a shared DataSet and checks them before saving. LoadFields registers the typed column
 * metadata. LoadData builds a SELECT from a fixed base query plus a condition, an organization
 * restriction and an optional meeting-id parameter. LoadDataByFrkey reloads rows for one parent
 * meeting key. CheckBusinessRules rejects new or edited rows that have no title.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.OfficeManagement
{		
    /// <summary>	
    /// Class Name: Ofm_Meeting_Schedule_Participants.
    /// </summary>
	public partial class Ofm_Meeting_Schedule_Participants : ObjectBase
    {
        private string _orgIDFilter = string.Empty;

		/// <summary>
		/// Passes the caller's DataSet and true to the base, then only registers fields, so it runs
		/// no query of its own.
		/// </summary>
		public Ofm_Meeting_Schedule_Participants(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, (DatabaseObjects.Tables.Ofm_Meeting_Schedule_Participants), true)
        {
			this.LoadFields();

		}

		/// <summary>
		/// Loads rows at once unless isempty is true; fields are registered in either case, after
		/// any load.
		/// </summary>
		public Ofm_Meeting_Schedule_Participants(GARRERIAMain ftsmain, DataSet ds, bool isempty)
            : base(ftsmain, (DatabaseObjects.Tables.Ofm_Meeting_Schedule_Participants))
        {
            if (!isempty)
            {
                this.LoadData();
            }

			this.LoadFields();
		}

		#region Strong Typing Functions
		/// <summary>
		/// Replaces the field list with eight typed entries each time it runs, so calling it twice
		/// does not duplicate fields; the audit and approval columns are listed as excluded.
		/// </summary>
		public override void LoadFields() 
		{
			base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();

			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.OfmMtgScdID, DbType.Guid, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.MtgDate, DbType.Date, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.StartHour, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.StartMin, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.EndHour, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.EndMin, DbType.Int64, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.Title, DbType.String, true));
			base.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, DatabaseObjects.Columns.Remarks, DbType.String, true));

			this.ExcludedFieldList = (CommonCols.AudCols+ CommonCols.AudColsApproved);
		}

		public override void LoadEmptyData()
		{
		    var sql = Sql.OfmMeetingScheduleParticipants.LoadEmptyData;

			var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

			this.DataTable = this.DataSet.Tables[this.TableName];
		}

		public override void LoadData()
		{
			string sql = string.Empty;
			sql = Sql.OfmMeetingScheduleParticipants.Load;

			if (this.Condittion.Length != 0)
			{
			    if (this.IsOrganizationFilter)
			    {
					sql = string.Format("{0} Where {1} and {2}", sql, this.Condittion, this.GetOrganizationFilter());
				}
			    else
			    {
					sql = string.Format("{0} Where {1} and {2}", sql, this.Condittion, this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
				}
			}
			else
			{
				if (this.IsOrganizationFilter)
				{
					sql = string.Format("{0} Where {1}", sql, this.GetOrganizationFilter());
				}
				else
				{
					sql = string.Format("{0} Where {1}", sql, this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID));
				}
			}

		    // The SQL text and the parameter added below rest on the same IdField test, so the
		    // @OfmMeetingID placeholder never appears without a value.
		    if (this.IdField.Length != 0)
		    {
		        sql = string.Format("{0} {1}", sql, "and OfmMeetingID = @OfmMeetingID");
		    }

		    // Clearing first keeps rows from an earlier load from staying next to the new result.
		    if (this.DataTable != null) 
			{
				this.DataTable.Clear();
			}

			var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			if (this.IdField.Length != 0)
			{
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "OfmMeetingID", this.IdFieldType, this.IdField);
			}
			this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

			this.DataTable = this.DataSet.Tables[this.TableName];
			// Runs after DataTable is reassigned, so any related lookups see the fresh rows.
			this.LoadOtherDm();
		}

        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            // The parent key is always bound as the OfmMeetingID parameter below, whatever text
            // AddCondition produces for that column.
            string sql = string.Format("{0} {1}", Sql.OfmMeetingScheduleParticipants.Load, "WHERE " + this.GARRERIAMain.AddCondition("OfmMeetingID"));

            // The organization restriction is added only when a table from an earlier load exists
            // and has an OrganizationID column, so the first call on an unloaded object runs
            // without it.
            if (this.DataTable != null)
            {
                if (this.DataTable.Columns.IndexOf("OrganizationID") >= 0)
                {
                    sql = string.Format("{0} and OrganizationID in {1}",sql, this.OrgWhere);
                }
            }

            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "OfmMeetingID", this.IdFieldType, fr_key);

            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];

        }

		/// <summary>
		/// Runs the base checks first, then looks only at added or modified rows, so untouched and
		/// deleted rows never fail here.
		/// </summary>
		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();

			foreach (DataRow dr in this.DataTable.Rows)
			{
				if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified)
				{
					continue;
				}

				// A DBNull title also converts to an empty string, so missing and blank titles
				// both raise Conts.Data_Is_Insufficient.
				if (dr[DatabaseObjects.Columns.Title].ToString().Equals(String.Empty))
				{   
					throw new GARRERIAException(Conts.Data_Is_Insufficient);
				}
			}
		}
        #endregion
    }
}
