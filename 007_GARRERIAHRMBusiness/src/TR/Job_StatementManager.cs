/*
 * Holds one job statement, a header row plus its detail lines, in a shared DataSet, along with the
 * contract, client, VAT and company lookup tables the form reads. The constructor creates the
 * header and detail objects over that DataSet and registers them in ObjectList, header first.
 * AddNewData clears both objects and starts a single header row. UpdateData validates and then
 * writes each object in list order inside one database transaction. The computed amount properties
 * sum the non-deleted detail TOTAL values, split by the IS_DISCOUNT flag or scaled by the header's
 * exchange and tax rates, and CheckBusinessRules rejects back-dated headers.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness;

namespace GARRERIA.HRMBusiness.TR
{
	/// <summary>
	/// Both data objects and every lookup table live in the base class DataSet, so all the helpers
	/// below read and write the same in-memory tables.
	/// </summary>
	public class Job_StatementManager : ManagerBase
	{
		#region Private Member
        /// <summary>
        /// Header data object, also exposed through the Job_Statement property; its first row
        /// supplies CLIENT_ID, EXCHANGE_RATE, TAX_RATE and TRAN_DATE to the methods below.
        /// </summary>
        public Job_Statement mJob_Statement = null;
        /// <summary>
        /// Detail lines; every amount property iterates this object's DataTable rows.
        /// </summary>
        public Job_Statement_Detail mJob_Statement_Detail = null;
		/// <summary>
		/// Type string received by the constructor and passed on to the header object.
		/// </summary>
		private string mType = "";
		#endregion

		public Job_StatementManager(GARRERIAMain ftsmain, string tranid, string type) : base(ftsmain, tranid)
		{
			//DO_NOT_LOCALIZE_BEGIN
			mType = type;
			//DO_NOT_LOCALIZE_END
			IsOrganizationFilter = GARRERIA.Base.Utilities.Functions.ConvertToInt(GARRERIAMain.SystemVars["GARRERIA_ORG_FILTER"]) > 0;

			// The header is created and given its default values before the detail, both bound to
			// named tables in the same DataSet.
			mJob_Statement = new Job_Statement(this.GARRERIAMain, this.DataSet, tranid, mType, "Job_Statement");
			mJob_Statement.LoadDefaultValue(this.TranId);
            
			mJob_Statement_Detail = new Job_Statement_Detail(this.GARRERIAMain, this.DataSet, "Job_Statement_Detail");
			mJob_Statement_Detail.LoadDefaultValue(this.TranId);
            
            // Order matters: AddNewData adds its row to ObjectList[0], which is the header, and
            // UpdateData saves the objects in this order, header before detail.
            ObjectList.Add(mJob_Statement);
			ObjectList.Add(mJob_Statement_Detail);

            // Lookup tables are loaded after the data objects exist; LoadDm skips any table
            // already present in the DataSet.
            LoadDm();

            // Header column names for the transaction id, number and date; CheckBusinessRules
            // reads the same TRAN_DATE column directly.
            TranIdField = "TRAN_ID";
            TranNoField = "TRAN_NO";
            TranDateField = "TRAN_DATE";

            RegisterDefaultValues();
		}
        #region Business Functions
        protected override void InsertDefaultConfigs()
        {
            // Registers two TR configuration flags, both with the value true.
            InsertConfigValue("TR", "InitedJob_Statement", true);
            InsertConfigValue("TR", "LoadedJob_Statement", true);
        }

        /// <summary>
        /// Each lookup is loaded only when the DataSet has no table of that name yet, so repeated
        /// calls do not reload; RefreshDm is the unconditional reload.
        /// </summary>
        public override void LoadDm()
        {
            string wclause = Functions.MakeSqlSelect("SYSTEM_ID", GARRERIAMain.UserInfo.OrganizationID, "ORGANIZATION_ID");
            // IndexOf returns -1 when the table is absent, which triggers the load.
            if (DataSet.Tables.IndexOf("CM_JOB_CONTRACT") < 0)
            {
                DataTable dtCM_JOB_CONTRACT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_JOB_CONTRACT", "CM_JOB_CONTRACT", "JOB_CONTRACT_ID");
            }

            if (DataSet.Tables.IndexOf("CM_DAY_MONTH") < 0)
            {
                DataTable dtCM_DAY_MONTH = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_DAY_MONTH", "CM_CLIENT", "CLIENT_ID");
            }

            if (DataSet.Tables.IndexOf("CM_CLIENT") < 0)
            {
                // Client
                DataTable dtClient = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_CLIENT", "CM_CLIENT", "CLIENT_ID");
            }

            if (DataSet.Tables.IndexOf("HM_VAT_MASTER") < 0)
            {
                // VAT master keyed by ID; TAX_RATE on the header is applied to amounts below.
                DataTable dtVat = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HM_VAT_MASTER", "HM_VAT_MASTER", "ID");
            }
            if (DataSet.Tables.IndexOf("HM_CO_INFO") < 0)
            {
                // Company information table, loaded once like the others.
                DataTable dtHM_CO_INFO = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HM_CO_INFO", "HM_CO_INFO", "ID");
            }

        }
        // refresh lại dữ liệu Môi trường làm việc
        public override void RefreshDm()
        {
            // Hợp đồng
            DataTable dtCM_JOB_CONTRACT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_JOB_CONTRACT", "CM_JOB_CONTRACT", "JOB_CONTRACT_ID");

            // Khách hàng
            DataTable dtCM_CLIENT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_CLIENT", "CM_CLIENT", Functions.MakeSqlSelect("SYSTEM_ID", GARRERIAMain.UserInfo.OrganizationID, "ORGANIZATION_ID"));

            // thuế VAT
            DataTable dtVat = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HM_VAT_MASTER", "HM_VAT_MASTER", "ID");
            // thông tin công ty

            DataTable dtHM_CO_INFO = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HM_CO_INFO", "HM_CO_INFO", Functions.MakeSqlSelect("SYSTEM_ID", GARRERIAMain.UserInfo.OrganizationID, "ORGANIZATION_ID"));
        }
        /// <summary>
        /// Runs the full RefreshDm reload and then, only when a header row exists, loads the
        /// contract table again, narrowed by the header's client.
        /// </summary>
        public void RefreshDataDm()
        {
            string wclause = Functions.MakeSqlSelect("SYSTEM_ID", GARRERIAMain.UserInfo.OrganizationID, "ORGANIZATION_ID");
            RefreshDm();
            //Project
            if (this.Job_Statement.DataTable.Rows.Count > 0)
            {
                string[] arrSearch = new string[5];
                // Search array of SYSTEM_ID, the user's organization, STATUS, the header's
                // CLIENT_ID and "1", in the same layout that RefressDm_project uses.
                arrSearch[0] = "SYSTEM_ID"; arrSearch[1] = GARRERIAMain.UserInfo.OrganizationID; arrSearch[2]= "STATUS"; arrSearch[3] = Job_Statement.CLIENT_ID; arrSearch[4] = "1";
                wclause = Functions.MakeWhereClause(arrSearch);
                // Loaded under the same CM_JOB_CONTRACT name that RefreshDm just used, after that
                // reload.
                DataTable dtCM_JOB_CONTACT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "CM_JOB_CONTRACT", "CM_JOB_CONTRACT", wclause);
            }
            
        }
        /// <summary>
        /// Same contract reload as RefreshDataDm, but takes the client id as an argument, so it
        /// works without a header row.
        /// </summary>
        public void RefressDm_project(string client_id)
        {
            string[] arrSearch = new string[5];
            arrSearch[0] = "SYSTEM_ID"; arrSearch[1] = GARRERIAMain.UserInfo.OrganizationID; arrSearch[2] = "STATUS"; arrSearch[3] = client_id; arrSearch[4] = "1";
            string wclause = Functions.MakeWhereClause(arrSearch);
            DataTable dtCM_JOB_CONTRACT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet,"CM_JOB_CONTRACT","CM_JOB_CONTRACT",wclause);
        }
		// bổ sung dòng mới
		public override void AddNewData()
		{
			// Xóa dữ liệu
			try
			{
				// Every registered object is cleared first, so no detail lines from the previous
				// statement survive into the new one.
				foreach (ObjectBase objectBase in ObjectList)
					objectBase.Clear();

				DataRow row = null;
				// Only the header gets a new row; the detail table stays empty until lines are
				// added.
				row = ObjectList[0].AddNew();
				// Commits pending edits so the new row is in place before the caller reads it.
				EndEdit();

			}
			catch(GARRERIAException)
			{
				// Rethrows unchanged; other exception types are not caught here either and
				// propagate as they are.
				throw;
			}
		}

		// cập nhật dữ liệu
		public override void UpdateData()
		{
            // Declared outside the try so both catch blocks can reach it for rollback.
            DbTransaction tran = null;
            try
            {
                // Nếu mã chi tiết rỗng thì xóa luôn mã chính
                if (mJob_Statement_Detail.GetActiveRow() == 0)
                {
                    // When the detail reports zero active rows, every header row is deleted, so
                    // the save that follows removes the whole statement.
                    mJob_Statement.DeleteAll();
                }


                // Kiểm tra logic xử lý dữ liệu
                EndEdit();
                
                // Validation runs before any connection is opened, so a rule failure throws before
                // anything is written.
                CheckBusinessRules();

                // Cập nhật lại dữ liệu
                if (DataSet != null)
                {
                    // Header and detail share one connection and one transaction, so they are
                    // committed together or not at all.
                    using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                    {
                        conn.Open();
                        tran = conn.BeginTransaction();
                        // Each object writes its changes in ObjectList order, header first.
                        foreach (ObjectBase objectBase in ObjectList)
                            objectBase.UpdateData(DataSet, tran);

                        // Commit happens only after every object has written successfully.
                        tran.Commit();
                    }
                }

            }
            catch (GARRERIAException)
            {
                // The rollback attempt is wrapped so that its own failure is swallowed and the
                // original exception is the one rethrown.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                // Rethrows while keeping the original GARRERIAException and its stack trace.
                throw;
            }
            catch (Exception ex)
            {
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                // Non-application exceptions are wrapped so callers only need to catch
                // GARRERIAException.
                throw new GARRERIAException(ex);
            }
		}
        #endregion
        #region Interface functions
        /// <summary>
        /// Read-only access to the same header object held in mJob_Statement.
        /// </summary>
        public Job_Statement Job_Statement { get { return mJob_Statement; } }

        /// <summary>
        /// Read-only access to the detail object.
        /// </summary>
        public Job_Statement_Detail Job_Statement_Detail { get { return mJob_Statement_Detail; } }
        // hàm bổ sung thông tin cho khách hàng
        public void SetClientInfo(string client_id)
        {
            // Only the first header row is updated; nothing happens when there is no header row.
            if (this.Job_Statement.DataTable.Rows.Count > 0)
            {
                // Gets an empty string when the client is not found in CM_CLIENT.
                this.Job_Statement.DataTable.Rows[0]["TO_ADDRESS"] = GetClientAddress(client_id);
                this.Job_Statement.DataTable.Rows[0]["TAX_CODE"] = GetClientTaxCode(client_id);
            }
        }
        //  Lấy thông tin cho khách hàng
        public string GetClientAddress(string client_id)
        {
            string add = string.Empty;
            // Rows.Find searches by the table's primary key and throws when none is set; a null
            // result leaves the empty default.
            DataRow Client_Row = this.DataSet.Tables["CM_CLIENT"].Rows.Find(client_id);
            if (Client_Row != null)
            {
                add = Client_Row["ADDRESS"].ToString();
            }
            return add;
        }
        public string GetClientTaxCode(string client_id)
        {
            string taxcode = string.Empty;
            // Same lookup as GetClientAddress, but returns the TAX_CODE column.
            DataRow Client_Row = this.DataSet.Tables["CM_CLIENT"].Rows.Find(client_id);
            if (Client_Row != null)
            {
                taxcode = Client_Row["TAX_CODE"].ToString();
            }
            return taxcode;
        }
        /// <summary>
        /// Sum of TOTAL over non-deleted detail rows whose IS_DISCOUNT is 0. Example: rows with
        /// TOTAL 100 and flag 0, TOTAL 40 and flag 1, and a null TOTAL give FEE 100, OPE 40 and
        /// AMOUNT_USD 140.
        /// </summary>
        public decimal FEE
        {
            get
            {
                decimal dbWorkHours = Convert.ToDecimal(Decimal.Zero);
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                {       
                    foreach (DataRow row in mJob_Statement_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            // Rows with a null TOTAL are skipped; deleted rows are filtered first
                            // because reading their current values throws
                            // DeletedRowInaccessibleException.
                            if (row["TOTAL"] != DBNull.Value)
                            {
                                // IS_DISCOUNT is read only when TOTAL is set; Convert.ToInt16
                                // throws InvalidCastException if the flag is null.
                                if (Convert.ToInt16(row["IS_DISCOUNT"]) == 0)
                                {
                                    dbWorkHours += Convert.ToDecimal(row["TOTAL"]);
                                }
                            }
                        }
                    }

                    return dbWorkHours;
                }
                else
                    return decimal.Zero;
            }
            // The setter writes only the first detail row's TOTAL and does nothing when there are
            // no detail rows.
            set
            {
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                    mJob_Statement_Detail.DataTable.Rows[0]["TOTAL"] = value;
            }
        }
        /// <summary>
        /// Sum of TOTAL across all non-deleted rows, regardless of IS_DISCOUNT; when the flags are
        /// only 0 or 1 it equals FEE plus OPE.
        /// </summary>
        public decimal AMOUNT_USD
        {
            get
            {
                decimal dbWorkHours = Convert.ToDecimal(Decimal.Zero);
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in mJob_Statement_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row["TOTAL"] != DBNull.Value)
                            {
                                dbWorkHours += Convert.ToDecimal(row["TOTAL"]);
                            }
                        }
                    }

                    return dbWorkHours;
                }
                else
                    return decimal.Zero;
            }
            set
            {
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                    mJob_Statement_Detail.DataTable.Rows[0]["TOTAL"] = value;
            }
        }
        /// <summary>
        /// Each TOTAL is multiplied by the header EXCHANGE_RATE before summing. Example: TOTALs of
        /// 100 and 40 with a rate of 25,000 give 3,500,000.
        /// </summary>
        public decimal AMOUNT_VND
        {
            get
            {
                decimal dbWorkHours = Convert.ToDecimal(Decimal.Zero);
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in mJob_Statement_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row["TOTAL"] != DBNull.Value)
                            {
                                dbWorkHours += Convert.ToDecimal(row["TOTAL"]) * Convert.ToDecimal(this.mJob_Statement.EXCHANGE_RATE);
                            }
                        }
                    }

                    return dbWorkHours;
                }
                else
                    return decimal.Zero;
            }
            // Unlike the other setters, this one writes the AMOUNT column of the first detail row.
            set
            {
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                    mJob_Statement_Detail.DataTable.Rows[0]["AMOUNT"] = value;
            }
        }
        /// <summary>
        /// Counterpart of FEE: sums TOTAL only for rows whose IS_DISCOUNT is 1.
        /// </summary>
        public decimal OPE
        {
            get
            {
                decimal dbWorkHours = Convert.ToDecimal(Decimal.Zero);
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                {
                    
                    foreach (DataRow row in mJob_Statement_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row["TOTAL"] != DBNull.Value)
                            {                               
                                if (Convert.ToInt16(row["IS_DISCOUNT"]) == 1)
                                {
                                    dbWorkHours += Convert.ToDecimal(row["TOTAL"]);
                                }
                            }
                        }
                    }

                    return dbWorkHours;
                }
                else
                    return decimal.Zero;
            }
            set
            {
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                    mJob_Statement_Detail.DataTable.Rows[0]["TOTAL"] = value;
            }
        }
        /// <summary>
        /// Per row, TOTAL times EXCHANGE_RATE, divided by 100, times the header TAX_RATE. Example:
        /// TOTAL 100, rate 25,000 and TAX_RATE 10 give 2,500,000 / 100 × 10 = 250,000. Decimal
        /// arithmetic, no rounding.
        /// </summary>
        public decimal TAX_AMOUNT
        {
            get
            {
                decimal dbWorkHours = Convert.ToDecimal(Decimal.Zero);
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                {                    
                    foreach (DataRow row in mJob_Statement_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row["TOTAL"] != DBNull.Value)
                            {
                                dbWorkHours += Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(row["TOTAL"]) * Convert.ToDecimal(this.mJob_Statement.EXCHANGE_RATE)) / 100 * this.Job_Statement.TAX_RATE);
                            }
                        }
                    }

                    return dbWorkHours;
                }
                else
                    return decimal.Zero;
            }
            // The setter writes the first detail row's TAX_AMOUNT column.
            set
            {
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                    mJob_Statement_Detail.DataTable.Rows[0]["TAX_AMOUNT"] = value;
            }
        }
        /// <summary>
        /// Per row, the converted amount plus its tax, summed: with the TAX_AMOUNT example,
        /// 2,500,000 + 250,000 = 2,750,000. Read-only, with no setter.
        /// </summary>
        public decimal TOTAL_AMOUNT
        {
            get
            {
                decimal dbWorkHours = Convert.ToDecimal(Decimal.Zero);
                if (mJob_Statement_Detail.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in mJob_Statement_Detail.DataTable.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row["TOTAL"] != DBNull.Value)
                            {
                                dbWorkHours = Convert.ToDecimal(dbWorkHours + Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(row["TOTAL"]) * Convert.ToDecimal(this.mJob_Statement.EXCHANGE_RATE)) / 100 * this.Job_Statement.TAX_RATE) + Convert.ToDecimal(Convert.ToDecimal(row["TOTAL"]) * this.Job_Statement.EXCHANGE_RATE));
                            }
                        }
                    }

                    return dbWorkHours;
                }
                else
                    return decimal.Zero;
            }
        }
		#endregion
        #region Check Data 
        /// <summary>
        /// Base rules run first, then the back-dating check on each header row.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();


            // Only header rows are checked, not detail lines.
            foreach (DataRow row in this.mJob_Statement.DataTable.Rows)
            {
                switch (row.RowState)
                {

                    // Deleted rows are skipped; reading their TRAN_DATE would throw.
                    case DataRowState.Deleted:
                        break;

                    default:
                        {
                            // The back-dating check runs for every user type except SYSADM, which
                            // skips it entirely.
                            if (!this.GARRERIAMain.UserType.In(UserType.SYSADM))
                            {
                                // Kiểm tra quá hạn
                                DateTime DueDate = DateTime.Parse(row["TRAN_DATE"].ToString());

                                //ngày quy định trong tháng bàn giao
                                DateTime dateAlow = new DateTime(DateTime.Today.Year, DateTime.Today.Month, int.Parse(this.GARRERIAMain.SystemVars["Job_Statement_Limit_Day"].ToString()));

                                // Ngày hiện tại
                                DateTime thisDay = DateTime.Today;

                                // Ngày đầu tháng
                                DateTime First_Day_Now_Month = Functions.DayStartOfMonth(thisDay.Month, thisDay.Year);

                                // Ngày cuối tháng.
                                DateTime Last_Day_Now_Month = Functions.DayEndOfMonth(thisDay.Month, thisDay.Year);


                                // The cutoff is the Job_Statement_Limit_Day of the current month
                                // at midnight; a value that is not an integer, or is past the
                                // month's last day, throws. With limit day 10: on 15 March only
                                // TRAN_DATE from 1 March on is allowed. On 10 March or earlier,
                                // February dates are still allowed, because equality does not
                                // count as past the cutoff.
                                if (thisDay.CompareTo(dateAlow) > 0)
                                {
                                    if (First_Day_Now_Month.CompareTo(DueDate) > 0)
                                    {
                                        // Message key for a transaction date before the current
                                        // month once the cutoff day has passed.
                                        throw new GARRERIAException("TR_MSG_DATE_20");
                                    }
                                }
                                else
                                {
                                    // Before or on the cutoff day, the earliest allowed date moves
                                    // back to the first day of the previous month.
                                    if (First_Day_Now_Month.AddMonths(-1).CompareTo(DueDate) > 0)
                                    {
                                        throw new GARRERIAException("TR_MSG_DATE_20");
                                    }
                                }
                            }

                        }
                        break;
                }
            }
        }
        #endregion
    }
}
