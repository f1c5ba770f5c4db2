/*
 * Manages a print-registration transaction made of one header row (mPrint_Reg) and its detail
 * lines (mPrint_Reg_Detail), both held in the DataSet inherited from ManagerBase. The constructor
 * reads FTP settings, loads lookup tables, builds the two business objects and caches the
 * transaction's sub class from SYS_TRAN. Formulas in SYS_TRAN_CALCULATION drive
 * ColumnValueChanged, which recomputes dependent detail fields through a temporary expression
 * column and recurses on each field it changed. Checks against the database run before saving,
 * while AddSeri and Approve fill serial ranges or set the status and then call UpdateData.
 * CreateTransaction copies lookup tables and detail lines into a receipt manager.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Systems;

namespace GARRERIA.AccBusiness.Prints
{
	/// <summary>
	/// Serializable so the manager can be serialized; the printsManager field is excluded by its
	/// NonSerialized attribute.
	/// </summary>
	[Serializable()]
	public class Prints_RegManager : ManagerBase
	{
		/// <summary>
		/// TRAN_SUB_CLASS of the current transaction id from SYS_TRAN; it stays empty when that id
		/// has no active SYS_TRAN row.
		/// </summary>
		public string SubTranId = string.Empty;

		/// <summary>
		/// Header business object; the status, date and duplicate-number checks read only row 0 of
		/// its table.
		/// </summary>
		public Prints_Reg mPrint_Reg;
		/// <summary>
		/// Detail business object whose rows carry PRINTS_ID, PRINTS_SERIE, QUANTITY and the
		/// SERI_START/SERI_END range.
		/// </summary>
		public Prints_Reg_Detail mPrint_Reg_Detail;

        /// <summary>
        /// Read once from system variables in the constructor; Upload builds its target folder as
        /// ftpURI followed by "/" and TranId.
        /// </summary>
        public string ftpURI;
        public string ftpUserID;
        public string ftpPassword;

		[NonSerialized] public PrintsManager printsManager;

		#region constructor and destructor

        /// <summary>
        /// The order matters: LoadDm must fill the lookup tables before the business objects are
        /// built and before SYS_TRAN is searched for the sub class.
        /// </summary>
        public Prints_RegManager(GARRERIAMain ftsmain, string tran_id) : base(ftsmain, tran_id)
		{
            ftpURI = GARRERIAMain.SystemVars.GetSystemVar("FTP_URI").ToString();
            ftpUserID = GARRERIAMain.SystemVars.GetSystemVar("FTP_USER_ID").ToString();
            ftpPassword = GARRERIAMain.SystemVars.GetSystemVar("FTP_PASSWORD").ToString();

            IsOrganizationFilter = true;
            
            LoadDm();

			// The header is built first because the detail's LoadDefaultValue takes the header's
			// TableName.
			mPrint_Reg			= new Prints_Reg(ftsmain, DataSet, TranId, this);
            mPrint_Reg.LoadDefaultValue(TranId);
            mPrint_Reg_Detail	= new Prints_Reg_Detail(ftsmain, DataSet, this);
            mPrint_Reg_Detail.LoadDefaultValue(TranId, mPrint_Reg.TableName);
			// The header goes in at index 0; CheckDuplicateTranNo reads ORGANIZATION_ID through
			// ObjectList[0], so it must stay first.
			ObjectList.Add(mPrint_Reg);
			ObjectList.Add(mPrint_Reg_Detail);

			// Column names of the header's date, number and id fields, handed to the base class.
			TranDateField	= "tran_date";
			TranNoField		= "tran_no";
			TranIdField		= "tran_id";

			RegisterDefaultValues();
            // SYS_TRAN is loaded with ACTIVE=1, so an inactive or unknown id gives null here and
            // SubTranId keeps its empty value.
            DataRow tranRow = GetDm("SYS_TRAN").Rows.Find(tran_id);
            if (tranRow != null)
            {
                SubTranId = tranRow["TRAN_SUB_CLASS"].ToString();
            }
            // Same column list that LoadDm uses for DM_PR_DETAIL.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER";
		}

		/// <summary>
		/// Points the header at the new TranId, reloads its defaults, refreshes SubTranId, fetches
		/// the formulas for the new id and reloads configuration. Does nothing while mPrint_Reg is
		/// null. If the new id has no SYS_TRAN row, SubTranId keeps its previous value.
		/// </summary>
		public override void ChangeTranId()
		{
			if (mPrint_Reg != null)
			{
				mPrint_Reg.TranId = TranId;
                mPrint_Reg.LoadDefaultValue(TranId);
                DataRow tranRow = GetDm("SYS_TRAN").Rows.Find(TranId);
                if (tranRow != null)
                {
                    SubTranId = tranRow["TRAN_SUB_CLASS"].ToString();
                }
                mPrint_Reg.LoadDefaultValue(TranId);
                // Loaded without the existence guard used in LoadDm, so the formulas are fetched
                // again for the new TranId.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                LoadConfigValue();
			}
		}

		/// <summary>
		/// Each lookup table is loaded only when absent from the DataSet, so repeated calls do no
		/// extra loading. DM_ORGANIZATION uses "1=1" and so includes inactive organizations.
		/// </summary>
		public override void LoadDm()
		{
			if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "*", "ACTIVE = 1");
			// Only the id and name columns of employees are loaded.
			if (DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
				GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID, EMPLOYEE_NAME", "ACTIVE = 1");
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
            // The "0 = 1" filter matches no row, so this gives an empty table that has the columns
            // but no data.
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER", "0 = 1");
		}

		/// <summary>
		/// Loads one named table with the same guard as LoadDm(); the name is matched
		/// case-insensitively through ToUpper. HR_EMPLOYEE_INFO and unknown names match no case and
		/// load nothing.
		/// </summary>
		public override void LoadDm(string tablename)
		{
			switch (tablename.ToUpper())
			{
                case "DM_PR_DETAIL":
                    if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,CONTACT_PERSON,TAX_FILE_NUMBER", "0 = 1");
                    break;
                case "DM_PRINTS":
                    if (DataSet.Tables.IndexOf("DM_PRINTS") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
                    break;
                case "DM_UNIT":
                    if (DataSet.Tables.IndexOf("DM_UNIT") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_UNIT", "*", "ACTIVE = 1");
                    break;
                case "DM_ORGANIZATION":
                    if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
                    break;
                case "SYS_TRAN_CALCULATION":
                    if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                    break;
                case "SYS_TRAN":
                    if (DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                        GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    break;
			}
		}

        /// <summary>
        /// Reloads four tables without checking whether they exist; DM_UNIT, HR_EMPLOYEE_INFO and
        /// DM_PR_DETAIL are not refreshed here.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PRINTS", "*", "ACTIVE = 1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN", "TRAN_ID,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
        }

        /// <summary>
        /// Recomputes, for one detail row, every field whose formula mentions fieldName, then
        /// recurses on each recomputed field so that chained formulas propagate. Formulas must not
        /// refer to each other in a cycle, because each changed field starts another pass. The row
        /// must belong to the detail table, since the temporary CALCULATION column is added there.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            // Nothing is computed while there is no header row.
            if (mPrint_Reg.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList changedFields = new ArrayList();
            // Field names inside formulas are wrapped in dots, so fieldName "quantity" matches any
            // formula containing ".QUANTITY." through the '*' wildcards.
            DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView r in dv)
            {
                // DISCOUNT_AMOUNT is left unchanged when DISCOUNT_RATE is zero; the cast needs
                // DISCOUNT_RATE to hold a decimal, and DBNull would throw.
                if (r["field_id"].ToString() == "DISCOUNT_AMOUNT" && (decimal)row["DISCOUNT_RATE"] == 0)
                {
                    continue;
                }
                changedFields.Add(r["FIELD_ID"].ToString().Trim());

                // Turns the stored formula into a DataColumn expression by removing dots, turning
                // ':' into '.', and fixing the type name. For example ".QTY.*.PRICE.*0:5" becomes
                // "QTY*PRICE*0.5", and "SYSTEM:INT32" ends as "System.Int32". The table must not
                // already contain a CALCULATION column, or Add throws.
                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), r["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPrint_Reg_Detail.DataTable.Columns.Add(col);

                // row["calculation"] finds the CALCULATION column because DataRow lookups fall
                // back to a case-insensitive match; the evaluated value is written into the target
                // field.
                SetFieldValue(row, r["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();

                // The column is removed after each formula so that the next formula can add its
                // own CALCULATION column.
                mPrint_Reg_Detail.DataTable.Columns.Remove(col);
            }
            // Recursion happens only after the loop, once all formulas for this field have been
            // applied.
            foreach (object item in changedFields)
            {
                ColumnValueChanged(row, item.ToString());
            }
        }

        /// <summary>
        /// Same propagation as the row overload, but applied to every live detail row and without
        /// the DISCOUNT_AMOUNT exception; it recurses the same way, so formulas must be acyclic
        /// here too.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
          
            if (mPrint_Reg.DataTable.Rows.Count == 0)
            {
                return;
            }
            ArrayList changedFields = new ArrayList();
            DataView dv = new DataView(GetDm("SYS_TRAN_CALCULATION"), "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows);
            foreach (DataRowView r in dv)
            {
                changedFields.Add(r["FIELD_ID"].ToString().Trim());

                DataColumn col = new DataColumn("CALCULATION", Type.GetType("System.Decimal"), r["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                mPrint_Reg_Detail.DataTable.Columns.Add(col);


                foreach (DataRow row in mPrint_Reg_Detail.DataTable.Rows)
                {
                    // Deleted rows are skipped because reading or writing their current values
                    // throws.
                    if (row.RowState == DataRowState.Deleted)
                        continue;

                    SetFieldValue(row, r["FIELD_ID"].ToString().Trim(), row["calculation"]);
                    row.EndEdit();
                }

                mPrint_Reg_Detail.DataTable.Columns.Remove(col);
            }       
            foreach (object item in changedFields)
            {
                ColumnValueChanged(item.ToString());
            }
        }

        /// <summary>
        /// Upper-cases the column name before assigning; the value is stored as given, with
        /// conversion left to DataRow.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            fieldname = fieldname.ToUpper();

            row[fieldname] = value;
        }

        /// <summary>
        /// Logs one action for header row 0 of a copy taken before the save: Added gives ADD,
        /// Deleted gives DELETE, and any other state gives EDIT. Nothing is logged when logging is
        /// off or the table is empty.
        /// </summary>
        private void DoLogging(DataTable dt)
        {
            if (!IsLogging)
                return;

            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row.RowState == DataRowState.Added)
                        Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"] + "," + row["TRAN_NO"]);
                    else
                        Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + row["TRAN_DATE"] + "," + row["TRAN_NO"]);
                }
                else
                    Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + row["TRAN_DATE", DataRowVersion.Original] + "," + row["TRAN_NO", DataRowVersion.Original]);
            }
        }

        /// <summary>
        /// For a sub-organization user without SUB_ORG_APPROVE_ON_CREATED, saving a header whose
        /// STATUS is POSTED is refused; after a successful save the header action is logged.
        /// </summary>
        public override void UpdateData() 
        {
            if (GARRERIAMain.UserInfo.IsSubOrg && !(bool)GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
            {
                if (mPrint_Reg.IsValidRow(0))
                {
                    if (mPrint_Reg.GetValue("STATUS").ToString() == "POSTED")
                    {
                        throw new GARRERIAException("MSG_CHANGE_TO_APPROVED_TRANSACTION_NOT_ALLOW");
                    }
                }
            }
            
            // The copy keeps the row states as they were before base.UpdateData runs, and
            // DoLogging uses those states to choose the logged action.
            DataTable dt = mPrint_Reg.DataTable.Copy();
            base.UpdateData();
            DoLogging(dt);
        }

        /// <summary>
        /// After the base rules, header row 0's tran_date must lie within the current year's first
        /// and last day. With USE_VALID_DATE set, no live detail line's VALID_DATE_END may be
        /// earlier than that date. The check on already used print series runs last, whatever the
        /// header's state.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            if (mPrint_Reg.DataTable.Rows.Count > 0)
            {
                if (mPrint_Reg.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    // The cast requires tran_date to be set; DBNull would throw
                    // InvalidCastException.
                    if (DateTime.Compare((DateTime)mPrint_Reg.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                    {
                        throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", mPrint_Reg.TableName, "TRAN_DATE", 0);
                    }
                    else if (DateTime.Compare((DateTime)mPrint_Reg.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                    {
                        throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", mPrint_Reg.TableName, "TRAN_DATE", 0);
                    }

                    int index = 0;
                    // Each valid header row repeats the same detail check, always against row 0's
                    // tran_date.
                    foreach (DataRow row in mPrint_Reg.DataTable.Rows)
                    {
                        if (mPrint_Reg.IsValidRow(row))
                        {
                            int indexRow = 0;
                            foreach (DataRow r in mPrint_Reg_Detail.DataTable.Rows)
                            {
                                if (r.RowState == DataRowState.Deleted)
                                    continue;
                                if ((bool)GetConfigValue("USE_VALID_DATE"))
                                {
                                    // Example: with VALID_DATE_END one day before tran_date,
                                    // Compare returns a positive value and the save is refused.
                                    if (DateTime.Compare((DateTime)mPrint_Reg.DataTable.Rows[0]["tran_date"], (DateTime)r["VALID_DATE_END"]) > 0)
                                    {
                                        throw new GARRERIAException(null, "MSG_PRINTS_PASS_VALID_DATE", mPrint_Reg.TableName, "TRAN_DATE", 0);
                                    }
                                }
                                indexRow++;
                            }
                        }
                        index++;
                    }
                }
            }
            // Throws when any detail line, deleted ones included, uses a print id and series pair
            // that already exists in PRINTS.
            if (CheckExitsPrints())
            {
                throw new GARRERIAException("IS_EXITS_USE_PRINTS");
            }
        }

        /// <summary>
        /// Maps a warehouse to its organization through DM_WAREHOUSE and returns an empty string
        /// when the warehouse is not found.
        /// </summary>
        private string GetOrganizationID(string warehouseid)
        {
            DataRow row = GetDm("DM_WAREHOUSE").Rows.Find(warehouseid);
            if (row != null)
            {
                return row["ORGANIZATION_ID"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Khoi tao cac thong tin cau hinh mac dinh
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            // Tu dong tao ma tu tang theo nam tai chinh
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            // Boolean setting with a default of true.
            InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
            // Su dung thoi han giai quyet
            InsertConfigValue("USE_VALID_DATE", "BOOLEAN", false);

            // True by default, which makes CheckDuplicateTranNo skip its query.
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", true);
            // Read by UpdateData, CopyRecord, AddSeri and Approve to decide whether
            // sub-organization users' records are posted directly.
            InsertConfigValue("SUB_ORG_APPROVE_ON_CREATED", "BOOLEAN", false);
            InsertConfigValue("PRINTS_TRAN_ID_TO_CREATE", "STRING", string.Empty);
        }

        #endregion

        #region Public method
        /// <summary>
        /// Copies name, type, template, series and unit from the DM_PRINTS row matching the line's
        /// PRINTS_ID; when no row matches, the line is left unchanged.
        /// </summary>
        public void Prints_Changed(DataRow row)
        {
            DataRow rowPrints = GetDm("DM_PRINTS").Rows.Find(row["PRINTS_ID"]);
            if (rowPrints != null)
            {
                row["PRINTS_NAME"] = rowPrints["PRINTS_NAME"];
                row["PRINTS_TYPE_ID"] = rowPrints["PRINTS_TYPE_ID"];
                row["TEMPLATE_PRINTS"] = rowPrints["TEMPLATE_PRINTS"];
                row["PRINTS_SERIE"] = rowPrints["PRINTS_SERIE"];
                row["UNIT_ID"] = rowPrints["UNIT_ID"];
            }
        }

        /// <summary>
        /// After the base copy, the new header is set to DRAFT for a sub-organization user without
        /// automatic approval and to POSTED otherwise, the same rule that Approve and AddSeri
        /// follow.
        /// </summary>
        public override void CopyRecord()
        {
            base.CopyRecord();
            if (mPrint_Reg.IsValidRow(0))
            {
                if (GARRERIAMain.UserInfo.IsSubOrg && !(bool)GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
                {
                    mPrint_Reg.DataTable.Rows[0]["STATUS"] = "DRAFT";
                }
                else
                {
                    mPrint_Reg.DataTable.Rows[0]["STATUS"] = "POSTED";
                }
            }
        }

        /// <summary>
        /// Only when ALLOW_DUPLICATE_TRAN_NO is false and header row 0 is not deleted, this looks
        /// for another record of the same tran_id and tran_no in the same organization within the
        /// current year. If the header's organization is a sub-organization whose parent is the
        /// user's organization, the search runs under the user's organization instead.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (mPrint_Reg.DataTable.Rows.Count > 0)
            {
                if (mPrint_Reg.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                    {
                        DataRow r = this.mPrint_Reg.DataTable.Rows[0];
                        string organizationId = string.Empty;
                        var parentOrg = Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                        if (Dm_Organization.IsSubOrganization(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString())
                            && parentOrg == GARRERIAMain.UserInfo.OrganizationID)
                        {
                            organizationId = GARRERIAMain.UserInfo.OrganizationID;
                        }
                        else
                        {
                            organizationId = r["organization_id"].ToString();
                        }
                        // pr_key <> the current key excludes the record itself; the year bounds
                        // are written into the SQL text through Functions.ParseDate, while the
                        // other values go in as parameters.
                        string sqlData = "select top 1 pr_key from " + mPrint_Reg.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                        var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlData);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "organization_id", DbType.String, organizationId);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "tran_id", DbType.String, r["tran_id"]);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "tran_no", DbType.String, r["tran_no"]);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "pr_key", DbType.Guid, r["pr_key"]);
                        object val = GARRERIAMain.DbMain.ExecuteScalar(sqlCommand);
                        // ExecuteScalar gives null or DBNull when no row matches; any key found
                        // means the number is already taken.
                        if (val != null && val != DBNull.Value)
                            throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.mPrint_Reg.TableName, "TRAN_NO", 0, ":" + r["tran_no"].ToString().Trim());
                    }
                }
            }
        }

        /// <summary>
        /// Same check as the parameterless overload, but it tests the given tranno instead of the
        /// header's stored number, so a number can be checked before it is assigned.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (mPrint_Reg.DataTable.Rows.Count > 0)
            {
                if (mPrint_Reg.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!(bool)GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                    {
                        DataRow r = this.mPrint_Reg.DataTable.Rows[0];
                        string organizationId = string.Empty;
                        var parentOrg = Dm_Organization.GetParentOrganizationID(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString());
                        if (Dm_Organization.IsSubOrganization(this.GARRERIAMain, GetDm("DM_ORGANIZATION"), this.ObjectList[0].GetValue("ORGANIZATION_ID").ToString())
                            && parentOrg == GARRERIAMain.UserInfo.OrganizationID)
                        {
                            organizationId = GARRERIAMain.UserInfo.OrganizationID;
                        }
                        else
                        {
                            organizationId = r["organization_id"].ToString();
                        }
                        string sqlData = "select top 1 pr_key from " + mPrint_Reg.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") + " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") + " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) + " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                        var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlData);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "organization_id", DbType.String, organizationId);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "tran_id", DbType.String, r["tran_id"]);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "tran_no", DbType.String, tranno);
                        GARRERIAMain.DbMain.AddInParameter(sqlCommand, "pr_key", DbType.Guid, r["pr_key"]);
                        object val = GARRERIAMain.DbMain.ExecuteScalar(sqlCommand);
                        if (val != null && val != DBNull.Value)
                            throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.mPrint_Reg.TableName, "TRAN_NO", 0, ":" + tranno);
                    }
                }
            }
        }
        
        /// <summary>
        /// The table is cleared first so that a repeated call does not hit Hashtable.Add's
        /// duplicate-key exception.
        /// </summary>
        public override void RegisterDefaultValues()
		{
			DefaultHashTable.Clear();
			DefaultHashTable.Add("EXPORT_TYPE_ID", new GARRERIATextBox());
		}

        /// <summary>
        /// Returns true at the first detail line whose PRINTS_ID and PRINTS_SERIE pair has a row in
        /// PRINTS, running one query per line; an empty detail table gives false.
        /// </summary>
        public bool CheckExitsPrints()
        {
            foreach (DataRow row in mPrint_Reg_Detail.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // Deleted lines are still checked, using their Original values because current
                    // values of a deleted row cannot be read.
                    string sqlSelectDel = "SELECT TOP 1 'TRUE' FROM PRINTS WHERE prints_id  = " + GARRERIAMain.BuildParameterName("prints_id") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("prints_serie");
                    var commandDel = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelectDel);
                    GARRERIAMain.DbMain.AddInParameter(commandDel, "prints_id", DbType.String, row["PRINTS_ID", DataRowVersion.Original].ToString());
                    GARRERIAMain.DbMain.AddInParameter(commandDel, "prints_serie", DbType.String, row["PRINTS_SERIE", DataRowVersion.Original].ToString());
                    object valDel = GARRERIAMain.DbMain.ExecuteScalar(commandDel);
                    if (valDel != null && valDel != DBNull.Value)
                    {
                        return true;
                    }
                    continue;
                }
                else
                {
                    string sqlSelect = "SELECT TOP 1 'TRUE' FROM PRINTS WHERE prints_id  = " + GARRERIAMain.BuildParameterName("prints_id") + " AND PRINTS_SERIE = " + GARRERIAMain.BuildParameterName("prints_serie");
                    var command = GARRERIAMain.DbMain.GetSqlStringCommand(sqlSelect);
                    GARRERIAMain.DbMain.AddInParameter(command, "prints_id", DbType.String, row["PRINTS_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(command, "prints_serie", DbType.String, row["PRINTS_SERIE"].ToString());
                    object val = GARRERIAMain.DbMain.ExecuteScalar(command);

                    if (val != null && val != DBNull.Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uploads the file to the folder for this TranId under pr_key, then replaces the
        /// SYS_TRAN_UPLOAD record for that key with one holding only the file's name. For example,
        /// "C:\scans\a.pdf" is stored as "a.pdf".
        /// </summary>
        public void Upload(string fileName, Guid pr_key)
        {
            string path = string.Format("{0}/{1}", ftpURI, TranId);

            FTP_Manager.Upload(path, fileName, ftpUserID, ftpPassword, pr_key);

            Sys_Tran_Upload.DeleteByFRKey(GARRERIAMain, pr_key);

            FileInfo file = new FileInfo(fileName);
            string new_file_name = file.Name;

            Sys_Tran_Upload.Insert(GARRERIAMain, pr_key, new_file_name, "", "");
        }

        /// <summary>
        /// Returns the stored file name for pr_key, or an empty string when there is no record; if
        /// several rows match, ExecuteScalar takes the first.
        /// </summary>
        public string GetFile(Guid pr_key)
        {
            string sqlData = "select FILE_NAME from SYS_TRAN_UPLOAD WHERE FR_KEY='" + pr_key + "' ";
            var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlData);
            object val = GARRERIAMain.DbMain.ExecuteScalar(sqlCommand);
            if (val != null && val != DBNull.Value)
                return val.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Runs only for users who are not in a sub-organization, or when
        /// SUB_ORG_APPROVE_ON_CREATED is set. It fills each live line's serial range and then
        /// saves. SERI_START and QUANTITY must hold numbers, since Convert.ToInt32 throws on
        /// DBNull.
        /// </summary>
        public void AddSeri()
        {
            if (!GARRERIAMain.UserInfo.IsSubOrg || (bool)GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
            {
                foreach (DataRow row in mPrint_Reg_Detail.DataTable.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    PrintsManager printsManagerLocal = new PrintsManager(GARRERIAMain);
                    // A start of 0 means no series has been assigned yet, so the next serial
                    // number comes from PrintsManager for this print id and series.
                    if (Convert.ToInt32(row["SERI_START"]) == 0)
                    {
                        row["SERI_START"] = printsManagerLocal.GetNewSerie(row["PRINTS_ID"].ToString(), row["PRINTS_SERIE"].ToString());
                    }
                    int m_Step=1;
                    int m_QuyLe = Convert.ToInt32(row["SERI_START"]);
                    // With m_Step fixed at 1, every start passes this test. For example, start 101
                    // and quantity 50 give SERI_QUANTITY 50 and SERI_END 150.
                    if ((m_QuyLe - 1) % m_Step == 0)
                    {
                        row["SERI_QUANTITY"] = m_Step * Convert.ToInt32(row["QUANTITY"]);
                        row["SERI_END"] = m_QuyLe + m_Step * Convert.ToInt32(row["QUANTITY"])-1;
                    }
                    else
                    {
                        row["SERI_QUANTITY"] = 0;
                        row["SERI_END"] = 0;
                    }
                }
                UpdateData();
            }
        }

        /// <summary>
        /// Moves a DRAFT header to POSTED and saves it, under the same user condition as AddSeri;
        /// any other status is left alone. UpdateData's block on POSTED records does not apply
        /// here, because that block needs the opposite condition.
        /// </summary>
        public void Approve()
        {
            if (!GARRERIAMain.UserInfo.IsSubOrg || (bool)GetConfigValue("SUB_ORG_APPROVE_ON_CREATED"))
            {
                if (mPrint_Reg.IsValidRow(0))
                {
                    if (mPrint_Reg.GetValue("STATUS").ToString() == "DRAFT")
                    {
                        mPrint_Reg.SetValue(0, "STATUS", "POSTED");
                        UpdateData();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first receipt that points back to this header through PRINTS_PR_KEY and
        /// returns its TRAN_ID and PR_KEY, or null when none exists.
        /// </summary>
        public object[] GetCorrespondingTransaction()
        {
            string sql = "select TOP 1 TRAN_ID, PR_KEY from PRINTS_RECEIPT WHERE PRINTS_PR_KEY=" + GARRERIAMain.BuildParameterName("prints_pr_key");
            var sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(sqlCommand, "prints_pr_key", DbType.String, Convert.ToString(mPrint_Reg.GetValue("PR_KEY")));
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, "dt");
            if (dt.Rows.Count > 0)
            {
                return new object[] {dt.Rows[0]["TRAN_ID"], dt.Rows[0]["PR_KEY"]};
            }
            return null;
        }

        /// <summary>
        /// Fills a receipt manager from this registration. It first shares the lookup tables that
        /// the receipt manager does not have yet, then starts a new receipt and adds one detail
        /// line per registration line, carrying over the print, series, unit, quantity and serial
        /// range.
        /// </summary>
        public void CreateTransaction(Prints_ReceiptManager prints_ReceiptManager, string pr_detail_id)
        {
            foreach (DataTable dataTable in DataSet.Tables)
            {
                if(dataTable.TableName != mPrint_Reg.TableName
                    && dataTable.TableName != mPrint_Reg_Detail.TableName
                    && dataTable.TableName != "SYS_TRAN_CALCULATION"
                    && prints_ReceiptManager.GetDmNoLoad(dataTable.TableName) == null)
                {
                    // A DataTable can belong to only one DataSet, so a copy is added instead of
                    // the table itself.
                    prints_ReceiptManager.DataSet.Tables.Add(dataTable.Copy());
                }
            }

            // The lookup tables are copied before RestoreData and AddNewData, so the receipt
            // manager already has them when the new record is set up.
            prints_ReceiptManager.RestoreData();
            prints_ReceiptManager.AddNewData();
            prints_ReceiptManager.mPrint_Receipt_Detail.Restore();

            // PRINTS_PR_KEY links the new receipt back to this header; GetCorrespondingTransaction
            // searches on this link.
            prints_ReceiptManager.mPrint_Receipt.SetValue("VAT_PR_DETAIL_ID", mPrint_Reg.GetValue("PR_DETAIL_ID"));
            prints_ReceiptManager.mPrint_Receipt.SetValue("PRINTS_PR_KEY", mPrint_Reg.GetValue("PR_KEY"));
            foreach (DataRow dataRow in mPrint_Reg_Detail.DataTable.Rows)
            {
                DataRow dataRowDetail = prints_ReceiptManager.AddNewDetail(1);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "PRINTS_ID", dataRow["PRINTS_ID"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "PRINTS_NAME", dataRow["PRINTS_NAME"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "PRINTS_SERIE", dataRow["PRINTS_SERIE"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "UNIT_ID", dataRow["UNIT_ID"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "QUANTITY", dataRow["QUANTITY"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "SERI_QUANTITY", dataRow["SERI_QUANTITY"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "SERI_START", dataRow["SERI_START"]);
                prints_ReceiptManager.mPrint_Receipt_Detail.SetValue(dataRowDetail, "SERI_END", dataRow["SERI_END"]);
            }
        }

		#endregion
    }
}
