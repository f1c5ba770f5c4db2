/*
 * Holds item output plan rows for a date window and optional production organization, and lets
 * them be loaded, added, checked and copied from another window. Day_Start, Day_End and PrOrgId
 * are shared state: LoadData and CopyData filter by them, and AddNew and CopyData stamp them onto
 * rows. LoadData and LoadEmptyData both end in LoadOtherDm, so the organization and item lookup
 * tables sit in the same DataSet as the plan rows. CheckBusinessRules then checks each row that is
 * not deleted before it is saved.
 */
namespace GARRERIA.HRMBusiness.PR_ITEM{
	using System;
	using System.Data;
	using System.Data.Common;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Security;
    public class Pr_Item_Output_Plan : ObjectBase
	{
        /// <summary>
        /// Field initializers run before the base constructor, so a load made during construction
        /// filters on today for both ends of the window unless the dates are changed and LoadData
        /// is called again.
        /// </summary>
        private DateTime _DAY_START = DateTime.Today;
        private DateTime _DAY_END = DateTime.Today;
        private string _ITEM_ID = String.Empty;
        private string _PR_ORG_ID = String.Empty;
        private string _SHIFT_ID = String.Empty;
        /// <summary>
        /// With isempty true no query runs, though LoadFields still builds the field list.
        /// </summary>
        public Pr_Item_Output_Plan(GARRERIAMain ftsmain, bool isempty)
			: base(ftsmain, "PR_ITEM_OUTPUT_PLAN")
		{
			if (!isempty)
			{
				this.LoadData();
            }
			this.LoadFields();
        }
        public Pr_Item_Output_Plan(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_ITEM_OUTPUT_PLAN")
        {
            this.LoadData();
			this.LoadFields();
        }
        public DateTime Day_Start { get => _DAY_START; set => _DAY_START = value; }
        public DateTime Day_End { get => _DAY_END; set => _DAY_END = value; }
        public string ItemId { get => _ITEM_ID; set => _ITEM_ID = value; }
        public string PrOrgId { get => _PR_ORG_ID; set => _PR_ORG_ID = value; }
        public string ShiftId { get => _SHIFT_ID; set => _SHIFT_ID = value; }
        /// <summary>
        /// ID is the only field passed true as the last argument; every other column is passed
        /// false.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ID", DbType.Guid, true));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_START", DbType.DateTime,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_END", DbType.DateTime,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_ID", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_ORG_ID", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SHIFT_ID", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DOC_NO", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DOC_STATUS", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "QUANTITY", DbType.Double,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PACKING_NORM", DbType.Double,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "BOX_QUANTITY", DbType.Double,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INPUT_1", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INPUT_2", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "INPUT_3", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CUST_ORDER", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXTERNAL_NO", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PROD_COMMAND_NO", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CREATOR_ID", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "NOTE", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PROD_ROUTING_ID", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "OUTPUT_ORDER", DbType.Int16,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_RATE_ID", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ITEM_NAME", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LC_NO", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "IMEX_INVOICE", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CUST_ORDER_DETAIL_ID", DbType.Guid,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOT_NO", DbType.String,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LOT_DATE", DbType.DateTime,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXP_DATE", DbType.DateTime,  false));
			this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LAST_UPDATE", DbType.DateTime,  false));
			ExcludedFieldList = "ID;CREATED;LAST_UPDATE";
        }
        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_PLAN;
        }
        public override void LoadData()
        {
            // Only plans lying wholly inside the window match: with Day_Start on the 1st and
            // Day_End on the 31st, a plan from the 28th to the 2nd of the next month is left out.
            // PR_ORG_ID in the shared organization filter is qualified with the table name.
            string cmdText = "Select * From PR_ITEM_OUTPUT_PLAN Where DAY_START >= @DAY_START And DAY_END<=@DAY_END" + GetPrOrganizationFilter().Replace("PR_ORG_ID", "PR_ITEM_OUTPUT_PLAN.PR_ORG_ID");
            // An empty PrOrgId adds no organization condition and no @PR_ORG_ID parameter, so the
            // two checks must stay in step.
            if (!string.IsNullOrEmpty(PrOrgId))
            {
                cmdText += " And PR_ORG_ID = @PR_ORG_ID";
            }
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
			GARRERIAMain.DbMain.AddInParameter(Cmd, "@DAY_START", DbType.DateTime, Day_Start);
			GARRERIAMain.DbMain.AddInParameter(Cmd, "@DAY_END", DbType.DateTime, Day_End);
			if (!string.IsNullOrEmpty(PrOrgId))
			{
				GARRERIAMain.DbMain.AddInParameter(Cmd, "@PR_ORG_ID", DbType.String, PrOrgId);
			}
            // Old rows are cleared so that rows loaded for an earlier window do not stay beside
            // the new ones.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public override void LoadEmptyData()
        {
            // A column is never less than itself, so this query returns no rows and only gives the
            // table its column layout.
            string cmdText = "Select * From PR_ITEM_OUTPUT_PLAN Where DAY_END<DAY_END";
            DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(Cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// The IndexOf checks stop a second load from adding the lookup tables to the DataSet a
        /// second time.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("PR_HR_ORGANIZATION") < 0)
            {
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            if (DataSet.Tables.IndexOf("PR_ITEM") < 0)
            {
                DataTable dt2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_ITEM", "", "");
            }
        }
        /// <summary>
        /// The new row takes the current window and user as creator; organization, item and shift
        /// are set only when non-empty, so the row's own defaults stay otherwise.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow addrow = base.AddNew();
			addrow["DAY_START"] = Day_Start;
			addrow["DAY_END"] = Day_End;
			addrow["CREATOR_ID"] = GARRERIAMain.UserInfo.UserID;
			if (!string.IsNullOrEmpty(PrOrgId))
			{
				addrow["PR_ORG_ID"] = PrOrgId;
			}
			if (!string.IsNullOrEmpty(ItemId))
			{
				addrow["ITEM_ID"] = ItemId;
			}
			if (!string.IsNullOrEmpty(ShiftId))
			{
				addrow["SHIFT_ID"] = ShiftId;
			}
			addrow.EndEdit();
            return addrow;
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int RowCount = 0;
            // RowCount goes up for deleted rows as well, so the number passed in each exception is
            // the row's position in Rows and not a count of live rows.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
					if (string.IsNullOrEmpty(dr["PR_ORG_ID"].ToString().Trim()))
					{
						throw new GARRERIAException("101", "PR_ORG_ID", RowCount, "PR_ITEM_OUTPUT_PLAN");
					}

					if (string.IsNullOrEmpty(dr["ITEM_ID"].ToString().Trim()))
					{
						throw new GARRERIAException("238", "ITEM_ID", RowCount, "PR_ITEM_OUTPUT_PLAN");
					}

					// A missing shift is an error only when no PrOrgId is set: with PrOrgId empty
					// and a blank SHIFT_ID the check throws, and with a PrOrgId set the row
					// passes.
					if (string.IsNullOrEmpty(dr["SHIFT_ID"].ToString().Trim()))
					{
						if (string.IsNullOrEmpty(PrOrgId))
						{
							throw new GARRERIAException("83637", "SHIFT_ID", RowCount, "PR_ITEM_OUTPUT_PLAN");
						}
					}

				}
                RowCount++;
            }
        }

		/// <summary>
		/// Reads the plans lying wholly inside dayStart to dayEnd under the same organization
		/// filters as LoadData, then adds a copy of each to this object, moved onto the current
		/// Day_Start and Day_End. It returns true when no exception is thrown.
		/// </summary>
		public bool CopyData(DateTime dayStart, DateTime dayEnd)
		{
			try
			{
				string cmdText = "Select * From PR_ITEM_OUTPUT_PLAN Where DAY_START >= @DAY_START And DAY_END<=@DAY_END" + GetPrOrganizationFilter().Replace("PR_ORG_ID", "PR_ITEM_OUTPUT_PLAN.PR_ORG_ID");
				if (!string.IsNullOrEmpty(PrOrgId))
				{
					cmdText += " And PR_ORG_ID = @PR_ORG_ID";
				}
				DbCommand Cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
				GARRERIAMain.DbMain.AddInParameter(Cmd, "@DAY_START", DbType.DateTime, dayStart);
				GARRERIAMain.DbMain.AddInParameter(Cmd, "@DAY_END", DbType.DateTime, dayEnd);
				if (!string.IsNullOrEmpty(PrOrgId))
				{
					GARRERIAMain.DbMain.AddInParameter(Cmd, "@PR_ORG_ID", DbType.String, PrOrgId);
				}
				// DeleteAll runs before the copy only when a table is already loaded.
				if (DataTable != null)
				{
					this.DeleteAll();
				}
				DataTable dt = GARRERIAMain.DbMain.LoadDataTable(Cmd, "HRM_PR_ITEM_SelectByItem");
				if (dt.Rows.Count > 0)
				{
					foreach (DataRow drSource in dt.Rows)
					{
						// AddNew is called to get a new row and its ID, but copying the source
						// values next overwrites everything else, including CREATOR_ID and the
						// organization, item and shift AddNew set.
						DataRow drNew = this.AddNew();
						Guid clonedId = (Guid)drNew["ID"];
						// The ItemArray is cloned so the new row does not share the source row's
						// value array.
						drNew.ItemArray = ((object[])drSource.ItemArray.Clone());
						// The ID saved before the copy is put back, so each copy keeps a new key
						// and does not reuse the source row's ID.
						drNew["ID"] = clonedId;
						// The copy moves onto this object's window, so plans read for dayStart to
						// dayEnd come back dated Day_Start to Day_End.
						drNew["DAY_START"] = Day_Start;
						drNew["DAY_END"] = Day_End;
						drNew.EndEdit();
					}
				}
			}
			catch (Exception e)
			{
				throw e;
			}
			return true;
		}
	}
}
