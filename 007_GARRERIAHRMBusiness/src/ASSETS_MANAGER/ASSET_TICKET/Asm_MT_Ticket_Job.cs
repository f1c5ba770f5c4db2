/*
 * Maps rows of the Asm_MT_Ticket_Job table onto the ObjectBase data layer. The constructors may
 * load data, and then always register the column list. Each loader builds a parameterised SELECT
 * on FR_KEY and runs it through DbMain into the table named after TableName. It then points
 * DataTable at that table and calls LoadOtherDm, so the lookup tables sit in the same DataSet as
 * the rows. CheckPlan must be set by the caller before LoadDataByFrkey runs, because it picks both
 * the sort order and how the key is bound. LoadDataById instead returns its table directly.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER.ASSET_TICKET
{
    public class Asm_MT_Ticket_Job : ObjectBase
    {
        #region Constructtor
        /// <summary>
        /// Read only by LoadDataByFrkey and false by default. When true, rows sort by TM_TP and the
        /// key is parsed into a Guid. Otherwise rows sort by JOB_CODE and the key is bound as its
        /// text.
        /// </summary>
        public bool CheckPlan;
        public Asm_MT_Ticket_Job(GARRERIAMain ftsmain) :

			base(ftsmain, "Asm_MT_Ticket_Job")
		{
            // Two different literals never compare equal, so IsCheckId ends up false here and in
            // every other constructor.
            this.IsCheckId = "1" == "0" ? true : false;
			this.LoadData();
			this.LoadFields();
		}

		/// <summary>
		/// When is_empty is true, LoadData is skipped, but LoadFields still runs so a blank object
		/// has its field list. no_dm is passed to the base constructor.
		/// </summary>
		public Asm_MT_Ticket_Job(GARRERIAMain ftsmain, bool is_empty, bool no_dm) :

            base(ftsmain, "Asm_MT_Ticket_Job", no_dm)
		{
            this.IsCheckId = "1" == "0" ? true : false;
			if (!is_empty)
			{
				LoadData();
			}
			this.LoadFields();
		}

		/// <summary>
		/// Same as the three-argument form, but it calls the base constructor that takes no no_dm
		/// argument.
		/// </summary>
		public Asm_MT_Ticket_Job(GARRERIAMain ftsmain, bool is_empty) :

            base(ftsmain, "Asm_MT_Ticket_Job")
		{
            this.IsCheckId = "1" == "0" ? true : false;
            if (!is_empty)
			{
				LoadData();
			}
			this.LoadFields();
		}
		#endregion

		#region Overrides
		public override void LoadFields()
		{
			// The list is created anew on each call, so calling LoadFields again replaces the
			// fields rather than appending. Every "1" == "1" argument evaluates to true.
			FieldCollection = new System.Collections.Generic.List<FieldInfo> ();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TM_ID", DbType.Decimal, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", DbType.Guid, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_CODE", DbType.Guid, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME_V", DbType.String, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_NAME_E", DbType.String, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "JOB_TP", DbType.String, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TM_TP", DbType.String, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATER", DbType.Guid, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CREATED", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATER", DbType.Guid, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UPDATED", DbType.DateTime, "1" == "1"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REMARK", DbType.String, "1" == "1"));
            // TM_ID is the only column named in the excluded list.
            ExcludedFieldList = "TM_ID";
		}

        /// <summary>
        /// Each lookup is loaded only when no table of that name is already in DataSet, so repeated
        /// loads reuse the existing tables instead of adding duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_1") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_1", "LOOKUP_FIELDS_1", "LOOKUP_FILTER_1");
            }
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_2") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_2", "LOOKUP_FIELDS_2", "LOOKUP_FILTER_2");
            }
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_3") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_3", "LOOKUP_FIELDS_3", "LOOKUP_FILTER_2");
            }
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_4") < 0)
            {
                // The filter is built in order: the organization filter, the join text, the PR
                // organization filter with its prefix text replaced, then the closing text.
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_4", "LOOKUP_FIELDS_4", this.GetOrganizationFilter() + "LOOKUP_FILTER_JOIN" + this.GetPrOrganizationFilter().Replace("LOOKUP_OLD_PREFIX", "LOOKUP_NEW_PREFIX") + "LOOKUP_FILTER_END");
            }
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_5") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_5", "LOOKUP_FIELDS_5", "LOOKUP_FILTER_3");
            }
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_6") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_6", "LOOKUP_FIELDS_6", "LOOKUP_FILTER_1");
            }
            if (this.DataSet.Tables.IndexOf("LOOKUP_TABLE_7") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "LOOKUP_TABLE_7", "LOOKUP_FIELDS_7", "LOOKUP_FILTER_1");
            }
		}

        public void LoadDataByFrkey(object fr_key)
        {
            // Only TableName is concatenated into the SQL; the key value is bound through @FR_KEY.
            string query = "SELECT * FROM " + this.TableName + " WHERE FR_KEY=@FR_KEY";
            if (CheckPlan)
            {
                query = query + " ORDER BY TM_TP";
            }
            else
            {
                query = query + " ORDER BY JOB_CODE";
            }
            System.Data.Common.DbCommand comamnd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            if (CheckPlan)
            {
                // If fr_key's text is empty, Guid.Empty is bound. Any other text must parse as a
                // GUID or Guid.Parse throws FormatException. A null fr_key throws on ToString.
                this.GARRERIAMain.DbMain.AddInParameter(comamnd, "FR_KEY", DbType.Guid, string.IsNullOrEmpty(fr_key.ToString()) ? Guid.Empty : Guid.Parse(fr_key.ToString()));
            }
            else
            {
                this.GARRERIAMain.DbMain.AddInParameter(comamnd, "FR_KEY", DbType.Guid, fr_key.ToString());
            }
            // Rows load into the DataSet table named TableName, so later loads go into that same
            // table.
            this.GARRERIAMain.DbMain.LoadDataSet(comamnd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }


        public void LoadDataByProcess(object fr_key, string Employee)
        {
            string query = "SELECT * FROM " + this.TableName + " WHERE FR_KEY=@FR_KEY";
            // The TM_TP filter is added only when Employee equals the current user's EmployeeId
            // and is also empty, which means both must be empty. In every other case all rows for
            // the key are loaded.
            if ((Employee == this.GARRERIAMain.UserInfo.EmployeeId)) // RECEIVER
            {
                if (Employee == string.Empty) // SENDER INSERT
                {
                    query = query + " AND TM_TP IS NOT NULL AND TM_TP != ''";
                }
            }

            System.Data.Common.DbCommand comamnd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(comamnd, "FR_KEY", DbType.Guid, fr_key.ToString());
            this.GARRERIAMain.DbMain.AddInParameter(comamnd, "EMPLOYEE_ID", DbType.Guid, this.GARRERIAMain.UserInfo.EmployeeId);
            this.GARRERIAMain.DbMain.LoadDataSet(comamnd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Unlike the other loaders, it neither sets DataTable nor calls LoadOtherDm, so the lookup
        /// tables are not loaded.
        /// </summary>
        public System.Data.DataTable LoadDataById(object fr_key)
        {
            string query = "SELECT * FROM " + this.TableName + " WHERE FR_KEY=@FR_KEY";
            System.Data.Common.DbCommand comamnd = this.GARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.GARRERIAMain.DbMain.AddInParameter(comamnd, "FR_KEY", DbType.Guid, fr_key.ToString());
            return this.GARRERIAMain.DbMain.LoadDataTable(comamnd, this.TableName);
        }
        #endregion
    }
}
