/*
 * Keeps the HisTransaction table of billed hospital services in a shared DataSet and works out the
 * commission each doctor or partner earns on those services. GetData_HisTransaction is the main
 * path. It pulls one day's source rows through stored procedures and adds any missing partners,
 * doctors, services and service groups to their catalogs. It then inserts or updates transactions
 * keyed by invoice, service and transaction id, saves them, and calls CalculationSalaryDoctor.
 * That method loads rate, price, referrer and partner tables for Date_End into named tables of the
 * same DataSet, picks assign, done, referral and fee rates for every transaction row, writes the
 * amounts back, saves, and hands the period to His_Partner_Commission. The lookup helpers read
 * those named tables, so the loaders and the Date_Start and Date_End properties must be set before
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HIS
{
	/// <summary>
	/// Transaction rows live in DataTable, keyed by Invoice_No, Service_Id and Transaction_Id once
	/// LoadData or LoadEmptyData has run. Every helper result is a separately named table in the
	/// same DataSet. Each load clears that table and refills it, so a later load replaces what an
	/// earlier one left there.
	/// </summary>
	public class His_Transaction : ObjectBase
	{
		/// <summary>
		/// Partner commission object created at the end of CalculationSalaryDoctor. It is set to
		/// null when a calculation starts, so it stays null if that run fails before reaching the
		/// partner step.
		/// </summary>
		private His_Partner_Commission pHis_Partner_Commission;

		#region Prperties
		/// <summary>
		/// Backing field for Date_Start, today by default. GetData_HisTransaction passes it to
		/// CalculationSalaryDoctor as the start of the commission period.
		/// </summary>
		private DateTime pDateGetData = DateTime.Today;
		/// <summary>
		/// Backing field for Date_End, today by default. Every rate, price and partner load uses it
		/// as the effective date. LoadDatabyExamination and LoadTransactionByDay reduce it to that
		/// single calendar day.
		/// </summary>
		private DateTime pDateChangeEnd = DateTime.Today;
		/// <summary>
		/// Limits LoadData to one employee when Type_Data is the monthly-total constant. An empty
		/// string adds no condition.
		/// </summary>
		public string Employee_Id = string.Empty;
		/// <summary>
		/// Bound as a parameter in LoadData but not placed in its WHERE text.
		/// </summary>
		public string Service_Id = string.Empty;
		/// <summary>
		/// Limits LoadData to one invoice when Type_Data is the invoice constant. An empty string
		/// adds no condition.
		/// </summary>
		public string Invoice_No = string.Empty;
		/// <summary>
		/// Overwritten by LoadDatabyExamination from a localized setting whose default is "01".
		/// CalculationSalaryDoctor compares each row's ServiceGroup_Exam_Id with it to choose the
		/// examination branch.
		/// </summary>
		public string ServiceGroup_Exam_Id = string.Empty;

		/// <summary>
		/// Filled from a localized setting at the end of LoadData.
		/// </summary>
		public string ListLevel_PartTime = string.Empty;
        /// <summary>
        /// Name of the DmPartner column that CalculationSalaryDoctor converts to a short and reads
        /// as an eligibility flag. It is filled from a localized setting, default "IsService", at
        /// the end of LoadData. LoadData therefore has to run before a calculation that finds
        /// partner rows.
        /// </summary>
        public string ColumCheckIsService = string.Empty;
		/// <summary>
		/// Chooses LoadData's filter set: the TOTAL_MONTH or INVOICE constant of PartnerTranType.
		/// Any other value, including empty, makes LoadData return the schema with no rows.
		/// </summary>
		public string Type_Data = string.Empty;

        /// <summary>
        /// Limits LoadData to one partner under either Type_Data mode. An empty string adds no
        /// condition.
        /// </summary>
        public string Partner_Id = string.Empty;
        #endregion
		#region Constructors

		/// <summary>
		/// With isempty false, LoadData runs first, filling the transaction table, the doctor rate
		/// and price lookups and DmEmployee; then LoadFields builds the field list. With isempty
		/// true only the field list is built, so a caller must run LoadData or LoadEmptyData before
		/// touching DataTable.
		/// </summary>
		public His_Transaction(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HisTransaction")
		{
			if (!isempty)
			{
				LoadData();
			}
			LoadFields();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Start of the period handed to the partner commission step.
		/// </summary>
		public DateTime Date_Start
		{
			get
			{
				return pDateGetData;
			}
			set
			{
				pDateGetData = value;
			}
		}
		/// <summary>
		/// Effective date for every rate, price, partner and examination load in this class.
		/// </summary>
		public DateTime Date_End
		{
			get
			{
				return pDateChangeEnd;
			}
			set
			{
				pDateChangeEnd = value;
			}
		}
		
		#endregion

		#region Abstract Class Memeber Implement

		/// <summary>
		/// Describes every HisTransaction column with its DbType through the field manager. Only
		/// Organization_Id passes false as the last argument; all other columns pass true. The list
		/// is rebuilt from scratch on each call.
		/// </summary>
		public override void LoadFields()
		{
			FieldCollection = new List<FieldInfo>();
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Organization_Id", DbType.String, false));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transaction_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Invoice_Date", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Entered", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Invoice_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocumentRef_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DocumentRef_Date", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Serial_No", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Quantity", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_Price", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Service_Rate", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Unit_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Patient_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Patient_Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Ref_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Assign_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Assign_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Donepart", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Done_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Done_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Partner_Ref_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Partner_Ref_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Partner_Employee_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HIS_Serv_Segment_Name", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commission_Assign_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commission_Done_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commission_Refer_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commission_Fee_Sevice_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commission_Doctor_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Commission_Nurse_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Fee_Service_Rate", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Assign_Doctor_Rate", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Done_Doctor_Rate", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Ref_Doctor_Rate", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ServiceComCategory_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ServiceComCategory_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Partner_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Partner_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Vat_Rate", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Vat_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Total_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Date_Modified", DbType.Date, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ServiceGroup_Exam_Id", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ServiceGroup_Exam_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingDay_Delay", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WorkingDay_Late", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PartnerBalance_Amount", DbType.Decimal, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Department_Name_Etn", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Employee_Ref_Name_Vns", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Transaction_Type", DbType.String, true));
			FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Source_Id", DbType.String, true));
            // Marks the descriptive name columns, plus HIS_Serv_Segment_Name, as excluded. The
            // names form one comma-separated string with no spaces.
            ExcludedFieldList = "Service_Name_Vns,Employee_Name_Vns,Department_Name_Vns,Department_Name_Etn,Employee_Assign_Name_Vns,Employee_Done_Name_Vns,Partner_Ref_Name_Vns,Partner_Name_Vns,ServiceGroup_Exam_Name_Vns,HIS_Serv_Segment_Name";
		}

		public override void CheckBusinessRules()
		{
			base.CheckBusinessRules();
		}

		public override void SetRole()
		{
            // Ties this object to the HIS transaction CRUD function for permission checks.
            this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HIS_TRANSACTION;
		}

		/// <summary>
		/// Each lookup table is loaded only when the DataSet does not already hold a table of that
		/// name. Repeated calls therefore keep whatever was loaded earlier instead of reloading it.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf("DmEmployee") < 0)
			{
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmEmployee", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee,GARRERIA.HRMBusiness", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee");
			}
			if (DataSet.Tables.IndexOf("DmCommissionKind") < 0)
			{
				DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmCommissionKind", "GARRERIA.HRMBusiness.HIS.DmCommission.DataCommissionKind", "GARRERIA.HRMBusiness.HIS.DmCommission.DataCommissionKind");
			}
			if (DataSet.Tables.IndexOf("DmDoctor") < 0)
			{
				DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmDoctor", "GARRERIA.HRMBusiness.HR.HRDmEmployee.DmEmployee.DataEmployee", "GARRERIA.HRMBusiness.HR.HRDmEmployee.DmEmployee.DataEmployee");
			}
			if (DataSet.Tables.IndexOf("DmHisPartner") < 0)
			{
				DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmHisPartner", "GARRERIA.HRMBusiness.HIS.HisDmPartner.DmPartner.DataPartner", "GARRERIA.HRMBusiness.HIS.HisDmPartner.DmPartner.DataPartner");
			}

			if (DataSet.Tables.IndexOf("DmDepartment") < 0)
			{
				DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmDepartment", "GARRERIA.HRMBusiness.HR.HRDmEmployee.DmDepartment.DataDepartment", "GARRERIA.HRMBusiness.HR.HRDmEmployee.DmDepartment.DataDepartment");
			}
			if (DataSet.Tables.IndexOf("DmServiceGroup") < 0)
			{
				// Service groups are limited to the organization filter and to groups marked
				// IsBelongToComputation = 1. The extra condition is appended with AND, so
				// GetOrganizationFilter has to return a complete condition for the filter to
				// parse.
				string filter = string.Empty;
				filter = GetOrganizationFilter();
                DataTable tbl2 = GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DmServiceGroup", filter + " AND IsBelongToComputation = 1");
			}
			if (DataSet.Tables.IndexOf("DmCommissionType") < 0)
			{
				// Commission types are built by CommissionType.DataCommissionType and added to the
				// DataSet directly, not through the table manager.
				DataSet.Tables.Add(CommissionType.DataCommissionType(GARRERIAMain));
			}
		}

		/// <summary>
		/// Reloads the DmEmployee lookup even when it is already present, unlike LoadOtherDm, which
		/// skips tables that exist.
		/// </summary>
		public override void RefreshDm()
		{			
			DataTable tbl2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmEmployee", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee,GARRERIA.HRMBusiness", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee");
		}

		/// <summary>
		/// Builds the HisTransaction query from Type_Data and the filter fields. The query is
		/// always limited to IsService = 1 and ordered by invoice, then service.
		/// </summary>
		public override void LoadData()
		{
			string sql = string.Empty;
			DbCommand cmd = null;

			sql = "SELECT * FROM [HisTransaction] where IsService = 1 ";
			// Example: Type_Data equal to TOTAL_MONTH, Employee_Id "E1" and an empty Partner_Id
			// add only the Employee_Id condition, so all of E1's service rows load.
			if(PartnerTranType.TOTAL_MONTH == Type_Data)
			{
				if(string.Empty != Employee_Id)
				{
					sql = sql + " AND Employee_Id = @Employee_Id ";
				}
				if(string.Empty != Partner_Id)
				{
					sql = sql + " AND Partner_Id = @Partner_Id ";
				}
			}
			else if(PartnerTranType.INVOICE == Type_Data)
			{
				if(string.Empty != Invoice_No)
				{
					sql = sql + " AND Invoice_No = @Invoice_No ";
				}
				if(string.Empty != Partner_Id)
				{
					sql = sql + " AND Partner_Id = @Partner_Id ";
				}
			}
			else
			{
				// An unrecognised Type_Data keeps the table's schema but loads no rows.
				sql = sql + " AND 0 = 1 ";
			}
			sql = sql + " ORDER BY Invoice_No, Service_Id ";
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			// Parameters are bound from the current field values whatever branch was taken.
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_Start",DbType.Date,pDateGetData) ;
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_End",DbType.Date,pDateChangeEnd) ;
			GARRERIAMain.DbMain.AddInParameter(cmd, "Service_Id",DbType.String,Service_Id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Invoice_No",DbType.String,Invoice_No);           
			GARRERIAMain.DbMain.AddInParameter(cmd, "Partner_Id",DbType.String,Partner_Id);
			GARRERIAMain.DbMain.AddInParameter(cmd, "Employee_Id",DbType.String,Employee_Id);

			// Existing rows are cleared so the load replaces the table's contents rather than
			// adding to them.
			if (this.DataTable != null)
			{
				this.DataTable.Clear();
			}
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			this.DataTable = DataSet.Tables[TableName];
            // The three-column key lets GetData_HisTransaction call Rows.Find on an invoice,
            // service and transaction id before deciding whether to insert a row.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["Invoice_No"], this.DataTable.Columns["Service_Id"], this.DataTable.Columns["Transaction_Id"] };
            // Doctor rate and tiered price tables are refreshed for Date_End here. GetRateDoctor
            // and GetUnitPriceDoctor then see the rates in effect on that day.
            GetDoctorRate(this.pDateChangeEnd);
			GetDoctorUnitPrice(this.pDateChangeEnd);

			if(DataSet.Tables.IndexOf("DmEmployee") < 0)
			{
                DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmEmployee", "GARRERIA.HRMBusiness.HR.HRDmEmployee.DmEmployee.DataEmployee,GARRERIA.HRMBusiness", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee");
			}

			//ListLevel_PartTime
			ListLevel_PartTime = GARRERIAMain.ResourceManager.GetLocalizedText("His_ListLevel_PartTime", "1").ToString();
			// CalculationSalaryDoctor indexes partner rows with this column name.
			ColumCheckIsService = GARRERIAMain.ResourceManager.GetLocalizedText("His_ColumCheckIsService", "IsService").ToString();
		}

		/// <summary>
		/// Loads the HisTransaction schema with no rows (WHERE 1 = 0) and gives it the same
		/// three-column key as LoadData. It then loads the lookup tables, leaving the object ready
		/// for new rows.
		/// </summary>
		public override void LoadEmptyData()
		{
			string sql = string.Empty;
			sql = "SELECT * FROM [HisTransaction] WHERE 1 = 0 ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

			if (this.DataTable != null)
				this.DataTable.Clear();

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
			
			this.DataTable = DataSet.Tables[TableName];
            this.DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["Invoice_No"], DataTable.Columns["Service_Id"], DataTable.Columns["Transaction_Id"] };
			
			LoadOtherDm();
		}

		#endregion

		/// <summary>
		/// Loads the configured base service group's transactions invoiced on the Date_End day into
		/// HisTransactionExam. GetReferrerByInvoice searches this table for an invoice's referrer.
		/// </summary>
		public void LoadDatabyExamination()
		{
            // The time of day is dropped and both BETWEEN bounds take the same date, so only rows
            // dated exactly that day match. Rows written by GetData_HisTransaction store
            // Invoice_Date without a time part, so they fall inside.
            DateTime dateGetData = new DateTime(pDateChangeEnd.Year, pDateChangeEnd.Month, pDateChangeEnd.Day);
            string sql = string.Empty;
            // Sets the public ServiceGroup_Exam_Id as a side effect. CalculationSalaryDoctor
            // depends on this call to know which rows are examinations.
            ServiceGroup_Exam_Id = GARRERIAMain.ResourceManager.GetLocalizedText("His_BaseCommision_ServiceGroup", "01");

            string[] parameter = new string[6];
            parameter[0] = @"SELECT Invoice_No, Employee_Ref_Id, Service_Id, Service_Rate 
                            FROM HisTransaction 
                            WHERE IsService = 1 AND ServiceGroup_Exam_Id = ";
            // Each parameter name goes through BuildParameterName so the SQL text uses the same
            // names later given to AddInParameter.
            parameter[1] = GARRERIAMain.BuildParameterName("ServiceGroup_Exam_Id");
            parameter[2] = " AND Invoice_Date BETWEEN ";
            parameter[3] = GARRERIAMain.BuildParameterName("Date_Start");
            parameter[4] = " AND ";
            parameter[5] = GARRERIAMain.BuildParameterName("Date_End");
            sql = string.Concat(parameter);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_Start",DbType.Date,dateGetData) ;
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_End",DbType.Date,dateGetData) ;
			GARRERIAMain.DbMain.AddInParameter(cmd,"ServiceGroup_Exam_Id",DbType.String,ServiceGroup_Exam_Id);

			if (DataSet.Tables["HisTransactionExam"]!= null)
            {
                DataSet.Tables["HisTransactionExam"].Clear();
            }
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HisTransactionExam");
		}

		/// <summary>
		/// Loads base commission rates effective on or before Date_End into
		/// HisPartnerCommissionRate. The query has no ORDER BY, and CalculationSalaryDoctor takes
		/// its base rates from the last row returned.
		/// </summary>
		public void LoadDataRatebyDoctor()
		{
            string sql = string.Empty;
            sql = "SELECT * FROM His_Partner_Commission_Service_Price WHERE Effected_Date <= " + GARRERIAMain.BuildParameterName("Date_From");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Date_From", DbType.Date, pDateChangeEnd);
			
			if (DataSet.Tables["HisPartnerCommissionRate"]!= null)
            {
                DataSet.Tables["HisPartnerCommissionRate"].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HisPartnerCommissionRate");
		}

		/// <summary>
		/// Returns one rate column from HisPartnerCommissionInService for a doctor and a service.
		/// typeRate picks the column among the ASSIGN, DONE, REFE and FEE_SER constants; any other
		/// value returns 0.
		/// </summary>
		public decimal GetRateDoctor(string typeRate,string employee_id,string service_id)
		{
			decimal returnValue = 0;
			
			// GetDoctorRate fills this table ordered by Effected_Date. When several dated rows
			// match, the loop ends on the latest one effective up to the load date, and that row's
			// rate wins.
			DataView RateDoctor = new DataView(this.DataSet.Tables["HisPartnerCommissionInService"]);
			RateDoctor.RowFilter = "Employee_Id = '"+ employee_id +"' AND Service_Id = '"+ service_id +"'";

			foreach (DataRowView row in RateDoctor)
			{
				// A null rate cell makes Convert.ToDecimal throw. The row is then skipped, leaving
				// the value from an earlier matching row, or 0.
				try
				{
					if(CommissionType.ASSIGN == typeRate)
					{
						returnValue = Convert.ToDecimal(row["Assign_Doctor_Rate"]);
					}
					if(CommissionType.DONE == typeRate)
					{
						returnValue = Convert.ToDecimal(row["Done_Doctor_Rate"]);
					}
					if(CommissionType.REFE == typeRate)
					{
						returnValue = Convert.ToDecimal(row["Ref_Doctor_Rate"]);
					}
					if(CommissionType.FEE_SER == typeRate)
					{
						returnValue = Convert.ToDecimal(row["Fee_Service_Rate"]);
					}
				}
				catch
				{
				}
			}
			// 0 means no doctor-specific rate, and CalculationSalaryDoctor then keeps its general
			// rate.
			return returnValue;
		}

		/// <summary>
		/// Returns the last matching HisPartnerCommissionInService row for the doctor and service,
		/// which is the latest effective one, or null when none matches.
		/// </summary>
		public DataRowView GetRowRateDoctor(string employee_id,string service_id)
		{
			DataRowView returnValue = null;
			
			DataView RateDoctor = new DataView(this.DataSet.Tables["HisPartnerCommissionInService"]);
			RateDoctor.RowFilter = "Employee_Id = '"+ employee_id +"' AND Service_Id = '"+ service_id +"'";

			foreach (DataRowView row in RateDoctor)
			{
				returnValue = row;
			}
			return returnValue;
		}

		/// <summary>
		/// Finds a doctor's flat or tiered price for a service in HisPartnerCommissionServicePrice.
		/// GetDoctorUnitPrice fills that table ordered by Effected_Date, so a later matching row
		/// overrides an earlier one.
		/// </summary>
		public decimal GetUnitPriceDoctor(string typeRate,string employee_id,string service_id, decimal numservice_byday = 0)
		{
			decimal returnValue = 0, num_From = 0, num_To = 0;
			
			DataView RateDoctor = new DataView(this.DataSet.Tables["HisPartnerCommissionServicePrice"]);
			RateDoctor.RowFilter = "Employee_Id = '"+ employee_id +"' AND Service_Id = '"+ service_id +"'";

			foreach (DataRowView row in RateDoctor)
			{
				try
				{
					num_From = Convert.ToDecimal(row["Quantity_From"]);
					num_To = Convert.ToDecimal(row["Quantity_To"]);

					// A row with both Quantity_From and Quantity_To at 0 is a flat price that
					// applies at any count.
					if(0 == num_From && 0 == num_To)
					{
						returnValue = Convert.ToDecimal(row["Unit_Price"]);
					}
					else
					{
						// Otherwise the count must lie in the inclusive range. With rows 1–10 and
						// 11–20, a count of 10 matches the first and 11 the second. A count of 0
						// matches only ranges that start at 0.
						if(num_From <= numservice_byday)
						{
							if(numservice_byday <= num_To)
							{
								returnValue = Convert.ToDecimal(row["Unit_Price"]);
							}
						}
					}
				}
				catch
				{
				}
			}
			// Returns 0 when nothing matches, and the caller treats 0 as no fixed price.
			return returnValue;
		}

		/// <summary>
		/// Loads every transaction invoiced on the given calendar day into HisTransactionByDay,
		/// ordered by Invoice_Date.
		/// </summary>
		private void LoadTransactionByDay(DateTime effectiveDate)
		{
			DateTime dateGetData = new DateTime(effectiveDate.Year, effectiveDate.Month, effectiveDate.Day);
			string sql = string.Empty;
			DbCommand cmd = null;

			string[] parameter = new string[5];
			parameter[0] = "SELECT * FROM HisTransaction WHERE Invoice_Date BETWEEN ";
			parameter[1] = GARRERIAMain.BuildParameterName("Date_From");
			parameter[2] = " AND ";
			parameter[3] = GARRERIAMain.BuildParameterName("Date_To");
			parameter[4] = " ORDER BY Invoice_Date";
			sql = string.Concat(parameter);
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_From",DbType.Date,dateGetData) ;
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_To",DbType.Date,dateGetData) ;

			if (DataSet.Tables["HisTransactionByDay"]!= null)
			{
                DataSet.Tables["HisTransactionByDay"].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HisTransactionByDay");
		}

		/// <summary>
		/// Loads the His_Partner rows in effect on the given day into DmPartner. ISNULL substitutes
		/// the day itself for a missing Effected_Date, so partners without a date are always
		/// included.
		/// </summary>
		private void LoadPartnerByDate(DateTime effectiveDate)
		{
			DateTime dateGetData = new DateTime(effectiveDate.Year, effectiveDate.Month, effectiveDate.Day);
			string sql = string.Empty;
			DbCommand cmd = null;

			string[] parameter = new string[5];
			parameter[0] = "SELECT * FROM His_Partner WHERE ISNULL(Effected_Date, ";
			parameter[1] = GARRERIAMain.BuildParameterName("Date_From");
			parameter[2] = ") <= ";
			parameter[3] = GARRERIAMain.BuildParameterName("Date_To");
			parameter[4] = " ";
			sql = string.Concat(parameter);
			cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_From",DbType.Date,dateGetData) ;
			GARRERIAMain.DbMain.AddInParameter(cmd,"Date_To",DbType.Date,dateGetData) ;

			if (DataSet.Tables["DmPartner"]!= null)
			{
                DataSet.Tables["DmPartner"].Clear();
			}
			GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "DmPartner");
			DataTable tblPartner = DataSet.Tables["DmPartner"];
			// DmPartner is keyed by Employee_Code, so CalculationSalaryDoctor can Find a partner
			// by the codes GetEmployeeMapping returns.
			tblPartner.PrimaryKey = new DataColumn[] { DataSet.Tables["DmPartner"].Columns["Employee_Code"] };
		}

		/// <summary>
		/// Maps an HIS doctor id to its Employee_Code in DmEmployee. Returns an empty string when
		/// nothing matches, and the last match when several rows match.
		/// </summary>
		public string GetEmployeeMapping(string doctor_id)
		{
			string returnValue = string.Empty;

			// DmEmployee has to be in the DataSet already; LoadOtherDm, LoadData and
			// GetData_HisTransaction each load it when it is absent.
			DataView dv = new DataView(this.DataSet.Tables["DmEmployee"]);
			dv.RowFilter = "Employee_Id = '" + doctor_id + "'";

			foreach (DataRowView row in dv)
			{
				try
				{
					returnValue = row["Employee_Code"].ToString();
				}
				catch
				{
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Loads doctor-specific rates effective on or before the given date into
		/// HisPartnerCommissionInService. Partner_Id is aliased as Employee_Id, so the Employee_Id
		/// filter in GetRateDoctor and GetRowRateDoctor selects by partner.
		/// </summary>
		public void GetDoctorRate(DateTime effectiveDate)
		{
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;

				// The inner join drops services whose CommisionGroup_Id is '00000', so those
				// services never receive a doctor-specific rate. Rows come ordered by
				// Effected_Date, which makes the last match the latest one.
				sql = @"SELECT a.Partner_Id as Employee_Id,
							a.Service_Id as Service_Id,
							a.Unit_Price as Unit_Price,
							a.Ref_Doctor_Rate,
							a.Assign_Doctor_Rate,
							a.Done_Doctor_Rate,
							a.Fee_Service_Rate,
							a.Effected_Date
						FROM His_Partner_Commission_Service_Price a
						INNER JOIN (SELECT * FROM His_Service WHERE CommisionGroup_Id <> '00000') c ON c.Service_Id = a.Service_Id
						WHERE a.Effected_Date <= " + GARRERIAMain.BuildParameterName("Effected_Date") + " ORDER BY a.Effected_Date";
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				this.GARRERIAMain.DbMain.AddInParameter(cmd,"Effected_Date",DbType.Date,effectiveDate) ;

				// The table is cleared before the reload. If the query then fails, the catch
				// leaves it empty, and every GetRateDoctor call returns 0.
				if (DataSet.Tables["HisPartnerCommissionInService"]!= null)
				{
                    DataSet.Tables["HisPartnerCommissionInService"].Clear();
				}
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HisPartnerCommissionInService");

			}
			catch
			{
			}
		}

		/// <summary>
		/// Loads per-service rates from His_Service into a DataSet table of the same name, ordered
		/// by Effected_Date. CalculationSalaryDoctor reads these rates through GetRowRateByService
		/// but does not call this loader, so it must run first for per-service rates to apply.
		/// </summary>
		public void GetServiceRate(DateTime effectiveDate)
		{
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;

				sql = @"SELECT Service_Id, Service_Code, Service_Rate,
							Assign_Doctor_Rate, Assign_Same_Rate,
							Done_Doctor_Rate, Done_Same_Rate
						FROM His_Service
						WHERE Effected_Date <= " + GARRERIAMain.BuildParameterName("Effected_Date") + " ORDER BY Effected_Date";

				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				this.GARRERIAMain.DbMain.AddInParameter(cmd,"Effected_Date",DbType.Date,effectiveDate) ;
				
				if (DataSet.Tables["His_Service"]!= null)
				{
                    DataSet.Tables["His_Service"].Clear();
				}
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "His_Service");
				
			}
			catch
			{
			}
		}

		/// <summary>
		/// Matches on Service_Code. GetData_HisTransaction copies the source Service_Code into a
		/// transaction's Service_Id, and CalculationSalaryDoctor passes that value here. Returns
		/// the last match, which is the latest effective row, or null.
		/// </summary>
		public DataRowView GetRowRateByService(string service_id)
		{
			DataRowView returnValue = null;
			
			DataView RateDoctor = new DataView(this.DataSet.Tables["His_Service"]);
			RateDoctor.RowFilter = "Service_Code = '"+ service_id +"'" ;

			foreach (DataRowView row in RateDoctor)
			{
				returnValue = row;
			}
			return returnValue;
		}

		/// <summary>
		/// Loads the tiered price rows effective on or before the given date into
		/// HisPartnerCommissionServicePrice, where GetUnitPriceDoctor reads them.
		/// </summary>
		public void GetDoctorUnitPrice(DateTime effectiveDate)
		{
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;

				sql = @"SELECT *
                        FROM His_Partner_Commission_Service_Price_Detail
                        WHERE Effected_Date <= " + GARRERIAMain.BuildParameterName("Effected_Date") + " ORDER BY Effected_Date";
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				this.GARRERIAMain.DbMain.AddInParameter(cmd,"Effected_Date",DbType.Date,effectiveDate) ;

				if (DataSet.Tables["HisPartnerCommissionServicePrice"]!= null)
				{
                    DataSet.Tables["HisPartnerCommissionServicePrice"].Clear();
				}
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HisPartnerCommissionServicePrice");

			}
			catch
			{
			}
		}

		/// <summary>
		/// Imports one working day of transactions and recalculates commissions. Four catalog syncs
		/// run first, each in its own try, so a failure is reported and the next sync still runs.
		/// The transaction upsert, save and commission calculation follow; a failure there goes to
		/// BackgroundProcessException.
		/// </summary>
		public void GetData_HisTransaction(DateTime dateGetData)
		{
			try
			{
				string sql = string.Empty;
				DbCommand cmd = null;
				DataRow newRowHis = null;
				DataRow row = null;
				string invoice_no = string.Empty;
				string serv_id = string.Empty;
				string transaction_id = string.Empty;
				decimal amount = 0;
				decimal serviceRate = 0;

				// GetEmployeeMapping, used throughout the upsert below, reads DmEmployee.
				if(DataSet.Tables.IndexOf("DmEmployee") < 0)
				{
                    DataTable tbl = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DmEmployee", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee,GARRERIA.HRMBusiness", "GARRERIA.HRMBusiness.HR.Employee.DataEmployee");
				}

				#region Dm_His_Partner
				try
				{
					Dm_His_Partner pHis_Partner = new Dm_His_Partner(GARRERIAMain);
					
					// The base commission procedure returns partners. Any partner whose Partner_Id
					// is not yet in the partner catalog is added with its name, and the catalog is
					// then saved.
					sql = "EXEC HIS_FillBaseCommission @TYPE=1";
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					if(DataSet.Tables["HIS_VTYT_TRan_LOG"]!= null)
						DataSet.Tables["HIS_VTYT_TRan_LOG"].Clear();
					GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HIS_VTYT_TRan_LOG");

					foreach(DataRow rowSup in DataSet.Tables["HIS_VTYT_TRan_LOG"].Rows)
					{
						if(rowSup.RowState != DataRowState.Deleted )
						{
							if(pHis_Partner.DataTable.Rows.Find(rowSup["Partner_Id"]) == null)
							{
								//Add Supplier
								DataRow rowHis = pHis_Partner.AddNew();
								rowHis["Partner_Id"] = rowSup["Partner_Id"].ToString();
								rowHis["Partner_Name_Vns"] = rowSup["Partner_Name_Vns"].ToString();
								rowHis.EndEdit();
							}
						}
					}
					pHis_Partner.UpdateData();
				}
				catch (Exception ex)
				{
					this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				}
				#endregion

				#region Dm_His_Partner: Doctor(Employee_Code)
				// Doctors returned by the computation procedure are added to the doctor catalog,
				// keyed by Employee_Code, and to the partner catalog, keyed by Partner_Id. The
				// same HIS id is used as the key in both.
				try
				{
					His_Doctor pHis_Doctor = new His_Doctor(GARRERIAMain);
					Dm_His_Partner pHis_Partner = new Dm_His_Partner(GARRERIAMain);

					sql = "EXEC dbo.HIS_FillComputationerCommission_new";
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					if(DataSet.Tables["HIS_TRAN_COMMISION"]!= null)
					{
                        DataSet.Tables["HIS_TRAN_COMMISION"].Clear();
					}
					GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HIS_TRAN_COMMISION");

					foreach(DataRow rowDoctor in DataSet.Tables["HIS_TRAN_COMMISION"].Rows)
					{
						if(rowDoctor.RowState != DataRowState.Deleted )
						{
							if(pHis_Doctor.DataTable.Rows.Find(rowDoctor["Employee_Id"]) == null)
							{
								//Add Doctor
								DataRow rowHis = pHis_Doctor.AddNew();
								rowHis["Employee_Code"] = rowDoctor["Employee_Id"].ToString();
								rowHis["Employee_Name_Vns"] = rowDoctor["Employee_Name_Vns"].ToString();
								rowHis.EndEdit();
							}
							if(pHis_Partner.DataTable.Rows.Find(rowDoctor["Employee_Id"]) == null)
							{
								//Add PartnerHIS
								DataRow rowHis = pHis_Partner.AddNew();
								rowHis["Partner_Id"] = rowDoctor["Employee_Id"].ToString();
								rowHis["Partner_Name_Vns"] = rowDoctor["Employee_Name_Vns"].ToString();
								rowHis.EndEdit();						
							}
						}
					}
					// Each save has its own empty catch, so a failed doctor save does not prevent
					// the partner save.
					try
					{
						pHis_Doctor.UpdateData();
					}
					catch
					{
					}
					try
					{
						pHis_Partner.UpdateData();
					}
					catch
					{
					}
				}
				catch (Exception ex)
				{
					this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				}
				#endregion

				#region Dm_His_Service
				try
				{
					Dm_His_Service pHis_Service = new Dm_His_Service(GARRERIAMain);
					// Distinct services and their groups come from the HisTransaction rows with
					// IsService = 1. A new service gets its group id as both ServiceGroup_Id and
					// ServiceGroup_Exam_Id.
					sql = @"SELECT Service_Code, Service_Name, Service_Group
							FROM HisTransaction 
							WHERE IsService = 1
							GROUP BY Service_Code, Service_Name, Service_Group
							";
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					if(DataSet.Tables["Dm_HIS_Service"]!= null)
					{
                        DataSet.Tables["Dm_HIS_Service"].Clear();
					}
					GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Dm_HIS_Service");
					
					foreach(DataRow rowService in DataSet.Tables["Dm_HIS_Service"].Rows)
					{
						if(rowService.RowState != DataRowState.Deleted )
						{
							if(pHis_Service.DataTable.Rows.Find(rowService["Service_Code"]) == null)
							{
								//Add Service
								DataRow rowHis = pHis_Service.AddNew();
                                rowHis["Service_Id"] = rowService["Service_Code"].ToString();
								rowHis["Service_Name_Vns"] = rowService["Service_Name"].ToString();
								rowHis["ServiceGroup_Id"] = rowService["Service_Group"].ToString();
								rowHis["ServiceGroup_Exam_Id"] = rowService["Service_Group"].ToString();
								rowHis.EndEdit();
							}
						}
					}
					
					pHis_Service.UpdateData();
				}
				catch (Exception ex)
				{
					this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				}
				#endregion

				#region Dm_His_Service_Group
				try
				{
					Dm_His_Service_Group pHis_Service_Group= new Dm_His_Service_Group(GARRERIAMain);
					// Distinct service groups from the same rows are added to the group catalog
					// under ServiceGroup_Exam_Id, with their names.
					sql = @"SELECT Service_Group, Service_Group_Name 
							FROM HisTransaction 
							WHERE IsService = 1
							GROUP BY Service_Group, Service_Group_Name
							";
					cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					if(DataSet.Tables["Dm_HIS_Service_Group"]!= null)
					{
                        DataSet.Tables["Dm_HIS_Service_Group"].Clear();
					}
					GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "Dm_HIS_Service_Group");
					
					foreach(DataRow rowServGroup in DataSet.Tables["Dm_HIS_Service_Group"].Rows)
					{
						if (rowServGroup.RowState != DataRowState.Deleted)
						{
							if (pHis_Service_Group.DataTable.Rows.Find(rowServGroup["Service_Group"]) == null)
							{
								//Add ServiceGroup
								DataRow rowHis = pHis_Service_Group.AddNew();
								rowHis["ServiceGroup_Exam_Id"] = rowServGroup["Service_Group"].ToString();
								rowHis["ServiceGroup_Name_Vns"] = rowServGroup["Service_Group_Name"].ToString();
								rowHis.EndEdit();
							}
						}
					}
					
					pHis_Service_Group.UpdateData();
				}
				catch (Exception ex)
				{
					this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
				}
				#endregion

				// The supplies procedure is called with the import day as both its working day and
				// its update day. Its result rows land in HisTransactionLIS.
				sql = "HIS_FillSuppliesCommission";
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				cmd.CommandType = CommandType.StoredProcedure;
				this.GARRERIAMain.DbMain.AddInParameter(cmd,"P_WorkingDay",DbType.Date,dateGetData) ;
				this.GARRERIAMain.DbMain.AddInParameter(cmd,"P_UpdateDay",DbType.Date,dateGetData) ;

				if(DataSet.Tables["HisTransactionLIS"]!= null)
				{
                    DataSet.Tables["HisTransactionLIS"].Clear();
				}
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "HisTransactionLIS");

				DataTable tblLIS = this.DataSet.Tables["HisTransactionLIS"];
				newRowHis = null;
				row = null;
				invoice_no = string.Empty;
				serv_id = string.Empty;
				transaction_id = string.Empty;
				amount = 0;
				serviceRate = 0;
				// Each source row is inserted into DataTable or updated there, keyed by invoice
				// number, service code and transaction id. Rows with an empty invoice number or
				// service code are passed over.
				foreach (DataRow dtRow in tblLIS.Rows)
				{
					invoice_no = string.Empty;
					serv_id = string.Empty;
					amount = 0;
					serviceRate = 0;
					if (dtRow.RowState != DataRowState.Deleted)
					{
						try
						{
							invoice_no = dtRow["Invoice_No"].ToString();
						}
						catch
						{
						}
                        try
                        {
                            serv_id = dtRow["Service_Code"].ToString();
                        }
                        catch
                        {
                        }
                        try
                        {
                            transaction_id = dtRow["Transaction_Id"].ToString();
                        }
                        catch
                        {
                        }
					 	if(invoice_no.Length > 0)
					 	{
							if(serv_id.Length > 0)
							{
								// Find needs the three-column key set by LoadData or
								// LoadEmptyData, with values in key order: Invoice_No, Service_Id,
								// Transaction_Id.
								row = this.DataTable.Rows.Find(new object[] { invoice_no, serv_id, transaction_id });
								if (row == null)
								{
									// A new row gets every field. Each field is first set to a
									// blank or zero default, so a column the procedure does not
									// return leaves that default instead of stopping the import.
									newRowHis = AddNew();
									newRowHis["Employee_Name_Vns"] = string.Empty;
									try
									{
										newRowHis["Employee_Name_Vns"] = dtRow["Employee_Name"].ToString();
									}
									catch
									{
									}
									newRowHis["Transaction_Id"] = string.Empty;
									try
									{
										newRowHis["Transaction_Id"] = transaction_id;
									}
									catch
									{
									}
									// Invoice_Date keeps only the date of WorkingDay, which lets
									// the single-day BETWEEN queries match it. Date_Entered below
									// keeps the full value, including the time.
									newRowHis["Invoice_Date"] = DateTime.Today;
									try
									{
										DateTime workingDay = Convert.ToDateTime(dtRow["WorkingDay"]);
										newRowHis["Invoice_Date"] = new DateTime(workingDay.Year, workingDay.Month, workingDay.Day);
									}
									catch
									{
									}
									newRowHis["Date_Entered"] = DateTime.Today;
									try
									{
										newRowHis["Date_Entered"] = Convert.ToDateTime(dtRow["WorkingDay"]);
									}
									catch
									{
									}
									try
									{
										newRowHis["Invoice_No"] = invoice_no;
									}
									catch
									{
									}
									newRowHis["DocumentRef_No"] = string.Empty;
									try
									{
										newRowHis["DocumentRef_No"] = dtRow["Receipt_No"].ToString();
									}
									catch
									{
									}
									newRowHis["DocumentRef_Date"] = string.Empty;
									try
									{
										newRowHis["DocumentRef_Date"] = dtRow["Receipt_Date"].ToString();
									}
									catch
									{
									}
									newRowHis["Serial_No"] = string.Empty;
									try
									{
										newRowHis["Serial_No"] = dtRow["Serial_No"].ToString();
									}
									catch
									{
									}
									newRowHis["Department_Id"] = string.Empty;
									try
									{
										newRowHis["Department_Id"] = dtRow["Department_Code"].ToString();
									}
									catch
									{
									}
									newRowHis["Department_Name_Vns"] = string.Empty;
									try
									{
										newRowHis["Department_Name_Vns"] = dtRow["Department_Name"].ToString();
									}
									catch
									{
									}
									try
									{
										newRowHis["Service_Id"] = serv_id;
									}
									catch
									{
									}
									newRowHis["Service_Name_Vns"] = string.Empty;
									try
									{
										newRowHis["Service_Name_Vns"] = dtRow["Service_Name"].ToString();
									}
									catch
									{
									}
									newRowHis["Quantity"] = 0;
									try
									{
										newRowHis["Quantity"] = Convert.ToDecimal(dtRow["Quantity"]);
									}
									catch
									{
									}
									newRowHis["Unit_Price"] = 0;
									try
									{
										newRowHis["Unit_Price"] = Convert.ToDecimal(dtRow["Unit_Price"]);
									}
									catch
									{
									}
									newRowHis["Amount"] = 0;
									try
									{
										// Amount is rounded to whole units and Service_Rate to two
										// decimals; for example 150000.6 becomes 150001 and 12.346
										// becomes 12.35.
										amount = Functions.Round(Convert.ToDecimal(dtRow["Amount"]), 0);
										newRowHis["Amount"] = amount;
									}
									catch
									{
									}
									newRowHis["Service_Rate"] = 0;
									try
									{
										serviceRate = Functions.Round(Convert.ToDecimal(dtRow["Service_Rate"]), 2);
										newRowHis["Service_Rate"] = serviceRate;
									}
									catch
									{
									}
									newRowHis["Unit_Id"] = string.Empty;
									try
									{
										newRowHis["Unit_Id"] = dtRow["Unit_Code"].ToString();
									}
									catch
									{
									}
									newRowHis["Patient_Name"] = string.Empty;
									try
									{
										newRowHis["Patient_Name"] = dtRow["Patient_FullName"].ToString();
									}
									catch
									{
									}
									newRowHis["Note"] = string.Empty;
									try
									{
										newRowHis["Note"] = dtRow["Note"].ToString();
									}
									catch
									{
									}
									newRowHis["Patient_Id"] = string.Empty;
									try
									{
										newRowHis["Patient_Id"] = dtRow["Patient_Code"].ToString();
									}
									catch
									{
									}
									newRowHis["ServiceComCategory_Id"] = string.Empty;
									try
									{
										newRowHis["ServiceComCategory_Id"] = dtRow["ServiceComCategory_Code"].ToString();
									}
									catch
									{
									}
									newRowHis["ServiceComCategory_Name_Vns"] = string.Empty;
									try
									{
										newRowHis["ServiceComCategory_Name_Vns"] = dtRow["ServiceComCategory_Name"].ToString();
									}
									catch
									{
									}
									// Each HIS code is stored as it is and also mapped to an
									// Employee_Code through DmEmployee: Object_Code to
									// Partner_Employee_Id, Employee_Code to Employee_Assign_Id,
									// Partner_Ref_Code to Partner_Ref_Id, and Employee_Assign_Id
									// to both Donepart and Employee_Done_Id.
									newRowHis["Partner_Id"] = string.Empty;
									try
									{
										newRowHis["Partner_Id"] = dtRow["Object_Code"].ToString();
										newRowHis["Partner_Employee_Id"] = this.GetEmployeeMapping(dtRow["Object_Code"].ToString());
									}
									catch
									{
									}
									newRowHis["HIS_Serv_Segment_Name"] = string.Empty;
									try
									{
										newRowHis["HIS_Serv_Segment_Name"] = dtRow["Serv_Segment_Name"].ToString();
									}
									catch
									{
									}
									newRowHis["Partner_Name_Vns"] = string.Empty;
									try
									{
										newRowHis["Partner_Name_Vns"] = dtRow["Object_Name"].ToString();
									}
									catch
									{
									}
									newRowHis["Employee_Id"] = string.Empty;
									try
									{
										newRowHis["Employee_Id"] = dtRow["Employee_Code"].ToString();
										newRowHis["Employee_Assign_Id"] = this.GetEmployeeMapping(dtRow["Employee_Code"].ToString());
									}
									catch
									{
									}
									newRowHis["Employee_Ref_Id"] = string.Empty;
									try
									{
										newRowHis["Employee_Ref_Id"] = dtRow["Partner_Ref_Code"].ToString();
										newRowHis["Partner_Ref_Id"] = this.GetEmployeeMapping(dtRow["Partner_Ref_Code"].ToString());
									}
									catch
									{
									}
									newRowHis["Employee_Assign_Name_Vns"] = string.Empty;
									newRowHis["Donepart"] = string.Empty;
									try
									{
										newRowHis["Donepart"] = dtRow["Employee_Assign_Id"].ToString();
										newRowHis["Employee_Done_Id"] = this.GetEmployeeMapping(dtRow["Employee_Assign_Id"].ToString());
									}
									catch
									{
									}
									newRowHis["Employee_Done_Name_Vns"] = string.Empty;
									try
									{
										newRowHis["Employee_Done_Name_Vns"] = dtRow["Employee_Done_Name"].ToString();
									}
									catch
									{
									}
									newRowHis["Description"] = string.Empty;
									try
									{
										newRowHis["Description"] = dtRow["Description"].ToString();
									}
									catch
									{
									}
									newRowHis.EndEdit();
								}
								else
								{
									// An existing row keeps its dates, document references,
									// department, service name and category id. Its quantities,
									// prices, patient, partner and employee fields are refreshed
									// from the source row.
									row["Quantity"] = 0;
									try
									{
										row["Quantity"] = Convert.ToDecimal(dtRow["Quantity"]);
									}
									catch
									{
									}
									row["Unit_Price"] = 0;
									try
									{
										row["Unit_Price"] = Convert.ToDecimal(dtRow["Unit_Price"]);
									}
									catch
									{
									}
									row["Amount"] = 0;
									try
									{
										amount = Functions.Round(Convert.ToDecimal(dtRow["Amount"]), 0);
										row["Amount"] = amount;
									}
									catch
									{
									}
									row["Service_Rate"] = 0;
									try
									{
										serviceRate = Functions.Round(Convert.ToDecimal(dtRow["Service_Rate"]), 2);
										row["Service_Rate"] = serviceRate;
									}
									catch
									{
									}
									row["Unit_Id"] = string.Empty;
									try
									{
										row["Unit_Id"] = dtRow["Unit_Code"].ToString();
									}
									catch
									{
									}
									row["Patient_Name"] = string.Empty;
									try
									{
										row["Patient_Name"] = dtRow["Patient_FullName"].ToString();
									}
									catch
									{
									}
									row["Note"] = string.Empty;
									try
									{
										row["Note"] = dtRow["Note"].ToString();
									}
									catch
									{
									}
									row["Patient_Id"] = string.Empty;
									try
									{
										row["Patient_Id"] = dtRow["Patient_Code"].ToString();
									}
									catch
									{
									}
									row["ServiceComCategory_Name_Vns"] = string.Empty;
									try
									{
										row["ServiceComCategory_Name_Vns"] = dtRow["ServiceComCategory_Name"].ToString();
									}
									catch
									{
									}
									row["Partner_Id"] = string.Empty;
									try
									{
										row["Partner_Id"] = dtRow["Object_Code"].ToString();
										row["Partner_Employee_Id"] = this.GetEmployeeMapping(dtRow["Object_Code"].ToString());
									}
									catch
									{
									}
									row["HIS_Serv_Segment_Name"] = string.Empty;
									try
									{
										row["HIS_Serv_Segment_Name"] = dtRow["Serv_Segment_Name"].ToString();
									}
									catch
									{
									}
									row["Partner_Name_Vns"] = string.Empty;
									try
									{
										row["Partner_Name_Vns"] = dtRow["Object_Name"].ToString();
									}
									catch
									{
									}
									row["Employee_Ref_Id"] = string.Empty;
									try
									{
										row["Employee_Ref_Id"] = dtRow["Partner_Ref_Code"].ToString();
										row["Partner_Ref_Id"] = this.GetEmployeeMapping(dtRow["Partner_Ref_Code"].ToString());
									}
									catch
									{
									}
									row["Employee_Id"] = string.Empty;
									try
									{
										row["Employee_Id"] = dtRow["Employee_Code"].ToString();
										row["Employee_Assign_Id"] = this.GetEmployeeMapping(dtRow["Employee_Code"].ToString());
									}
									catch
									{
									}
									row["Employee_Assign_Name_Vns"] = string.Empty;
									row["Donepart"] = string.Empty;
									try
									{
										row["Donepart"] = dtRow["Employee_Assign_Id"].ToString();
										row["Employee_Done_Id"] = this.GetEmployeeMapping(dtRow["Employee_Assign_Id"].ToString());
									}
									catch
									{
									}
									row["Employee_Done_Name_Vns"] = string.Empty;
									try
									{
										row["Employee_Done_Name_Vns"] = dtRow["Employee_Done_Name"].ToString();
									}
									catch
									{
									}
								}
							}
					 	}
					}
				}
				// Saves the upserted rows before the calculation reloads the rate tables and
				// rewrites the same rows.
				UpdateData();
				// The commission period comes from the stored Date_Start and Date_End, not from
				// dateGetData.
				this.CalculationSalaryDoctor(string.Empty, "HIS_VTYTKhoa", this.pDateGetData, this.pDateChangeEnd);
			}
			catch(Exception ex)
			{
				this.GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
		
		/// <summary>
		/// Returns the Employee_Ref_Id of the last HisTransactionExam row for the invoice, or an
		/// empty string. That table holds only base-group transactions of the Date_End day, so an
		/// invoice from another day yields no referrer.
		/// </summary>
		private string GetReferrerByInvoice(string invoice_no)
		{
			string returnValue = string.Empty;

			DataView view = new DataView(DataSet.Tables["HisTransactionExam"])
			{
				RowFilter = "Invoice_No = '" + invoice_no + "'"
			};
			
			foreach (DataRowView row in view)
			{
				try
				{
					returnValue = row["Employee_Ref_Id"].ToString();
				}
                catch
                {
                }
			}

			return returnValue;
		}

		/// <summary>
		/// Computes assign, done, referral and fee commissions for every row in DataTable, saves
		/// them, and then runs the partner commission step for dayStart to dayEnd.
		/// </summary>
		public void CalculationSalaryDoctor(string employee_id, string typeCommission, DateTime dayStart, DateTime dayEnd)
		{
			decimal assignRate = 0, doneRate = 0, referRate = 0, amount = 0, feeRate = 0, doneUnitPrice = 0, serviceCount = 0;
			decimal feeRateSame = 0, feeRateOther = 0, assignRateSame = 0, assignRateOther = 0, doneRateSame = 0, doneRateOther = 0;
			decimal doctorAssignRate = 0, doctorDoneRate = 0, doctorFeeRate = 0, doctorReferRate = 0;
			this.pHis_Partner_Commission = null;

			string invoiceNo = string.Empty;
			string serviceId = string.Empty;
			string partnerId = string.Empty;
			string employeeId = string.Empty;
			string donePart = string.Empty;
			string serviceGroupId = string.Empty;
			string referrerId = string.Empty;

			// Load order matters. LoadDatabyExamination sets ServiceGroup_Exam_Id and fills the
			// referrer table, and the rate, price, day and partner tables that follow are all
			// loaded for Date_End.
			LoadDatabyExamination();
			LoadDataRatebyDoctor();

			DataTable tblDmHisPartnerRate = this.DataSet.Tables["HisPartnerCommissionRate"];
			GetDoctorRate(this.pDateChangeEnd);
			GetDoctorUnitPrice(this.pDateChangeEnd);
			LoadTransactionByDay(this.pDateChangeEnd);
			LoadPartnerByDate(this.pDateChangeEnd);

			DataRow rowAssignPartner = null;
			DataRow rowDonePartner = null;
			DataRow rowReferPartner = null;
			DataRow rowPartner = null;
			DataRowView rowRate = null;
			short assignType = 0;
			short doneType = 0;
			short referType = 0;

			// Base same and other rates come from the last non-deleted rate row. With no rows, all
			// six stay at 0.
			foreach (DataRow dtbanRow in tblDmHisPartnerRate.Rows)
			{
				if (dtbanRow.RowState != DataRowState.Deleted)
				{
					feeRateSame = Convert.ToDecimal(dtbanRow["Ref_Same_Rate"]);
					feeRateOther = Convert.ToDecimal(dtbanRow["Ref_Other_Rate"]);
					doneRateSame = Convert.ToDecimal(dtbanRow["Done_Same_Rate"]);
					doneRateOther = Convert.ToDecimal(dtbanRow["Done_Other_Rate"]);
					assignRateOther = Convert.ToDecimal(dtbanRow["Assign_Other_Rate"]);
					assignRateSame = Convert.ToDecimal(dtbanRow["Assign_Same_Rate"]);
				}
			}

			// Any exception inside the loop skips the save and the partner step, and is passed to
			// BackgroundProcessException.
			try
			{
				foreach (DataRow dtRow in DataTable.Rows)
				{
					// Per-row ids, rates, amounts, partner rows and role types are reset here.
					invoiceNo = string.Empty;
					serviceId = string.Empty;
					doctorAssignRate = 0;
					doctorDoneRate = 0;
					doctorFeeRate = 0;
					doctorReferRate = 0;
					doneUnitPrice = 0;
					assignRate = 0;
					doneRate = 0;
					referRate = 0;
					feeRate = 0;
					amount = 0;
					serviceCount = 0;
					partnerId = string.Empty;
					serviceGroupId = string.Empty;
					employeeId = string.Empty;
					donePart = string.Empty;
					rowDonePartner = null;
					rowAssignPartner = null;
					rowPartner = null;
					rowReferPartner = null;
					assignType = 0;
					doneType = 0;
					referType = 0;

					if (dtRow.RowState != DataRowState.Deleted)
					{
						invoiceNo = dtRow["Invoice_No"].ToString();
						serviceId = dtRow["Service_Id"].ToString();
						serviceGroupId = dtRow["ServiceGroup_Exam_Id"].ToString();
						// Per-service rates for this row; null when GetServiceRate has not loaded
						// this service.
						rowRate = GetRowRateByService(serviceId);
						if (invoiceNo.Length > 0)
						{
							if (serviceId.Length > 0)
							{
								referrerId = GetReferrerByInvoice(invoiceNo);
								partnerId = dtRow["Partner_Id"].ToString();
								employeeId = dtRow["Employee_Id"].ToString();
								donePart = dtRow["Donepart"].ToString();
								// The employee mappings are recomputed from the current
								// DmEmployee. Partner_Ref_Id now comes from the invoice's
								// examination referrer rather than from the imported referral
								// code.
								dtRow["Employee_Done_Id"] = GetEmployeeMapping(dtRow["Donepart"].ToString());
								dtRow["Employee_Assign_Id"] = GetEmployeeMapping(dtRow["Employee_Id"].ToString());
								dtRow["Partner_Ref_Id"] = GetEmployeeMapping(referrerId);
								try
								{
									// Each Find is wrapped separately. A failure leaves that
									// partner row null, so the role's type stays 0 and its base
									// rate is not chosen.
									rowDonePartner = this.DataSet.Tables["DmPartner"].Rows.Find(dtRow["Employee_Done_Id"]);
								}
								catch
								{
								}
								try
								{
									rowPartner = this.DataSet.Tables["DmPartner"].Rows.Find(GetEmployeeMapping(dtRow["Partner_Id"].ToString()));
								}
								catch
								{
								}
								try
								{
									rowReferPartner = this.DataSet.Tables["DmPartner"].Rows.Find(dtRow["Partner_Ref_Id"]);
								}
								catch
								{
								}
								try
								{
									rowAssignPartner = this.DataSet.Tables["DmPartner"].Rows.Find(dtRow["Employee_Assign_Id"]);
								}
								catch
								{
								}
								if (rowAssignPartner != null)
								{
									string assignPartnerId = rowAssignPartner["Partner_Id"].ToString();
									// The partner's flag column decides eligibility: only a value
									// of 1 lets a role receive its base rate.
									assignType = Convert.ToInt16(rowAssignPartner[this.ColumCheckIsService]);
								}
								if (rowDonePartner != null)
								{
									string donePartnerId = rowDonePartner["Partner_Id"].ToString();
									doneType = Convert.ToInt16(rowDonePartner[this.ColumCheckIsService]);
								}
								if (rowPartner != null)
								{
									string partnerCode = rowPartner["Partner_Id"].ToString();
									short partnerType = Convert.ToInt16(rowPartner[this.ColumCheckIsService]);
								}
								if (rowReferPartner != null)
								{
									string referPartnerId = rowReferPartner["Partner_Id"].ToString();
									referType = Convert.ToInt16(rowReferPartner[this.ColumCheckIsService]);
								}
								// Examination-group rows earn only the fee commission, and only
								// when the referrer's flag is 1. The same rate applies when the
								// referrer is also the row's partner; otherwise the other rate
								// applies. A nonzero doctor-specific fee rate replaces both.
								if (ServiceGroup_Exam_Id == serviceGroupId)
								{
									if (referType == 1)
									{
										if (referrerId == partnerId)
										{
											feeRate = feeRateSame;
										}
										else
										{
											feeRate = feeRateOther;
										}
										doctorFeeRate = GetRateDoctor(CommissionType.FEE_SER, dtRow["Partner_Ref_Id"].ToString(), serviceId);
										if (decimal.Zero != doctorFeeRate)
										{
											feeRate = doctorFeeRate;
										}
										dtRow["Commission_Fee_Sevice_Amount"] = Functions.Round(amount * feeRate / new decimal(100), 0);
										dtRow["Fee_Service_Rate"] = feeRate;
									}
								}
								else
								{
									// Other rows: the assign rate uses the same rate only when
									// referrer, partner and ordering employee are one person. For
									// example, referrer D1 with Partner_Id D1 and Employee_Id D1
									// gives assignRateSame, and any difference gives
									// assignRateOther.
									if (assignType == 1)
									{
										if (referrerId == partnerId && referrerId == employeeId)
										{
											assignRate = assignRateSame;
										}
										else
										{
											assignRate = assignRateOther;
										}
									}
									// The done rate uses the same rate only when referrer,
									// ordering employee and Donepart all match.
									if (doneType == 1)
									{
										if (referrerId == employeeId && employeeId == donePart)
										{
											doneRate = doneRateSame;
										}
										else
										{
											doneRate = doneRateOther;
										}
									}
									// When His_Service has a row for the service, its own same and
									// doctor rates replace the base ones, and the assign and done
									// choices are redone with them.
									if (rowRate != null)
									{
										doneRateSame = Convert.ToDecimal(rowRate["Done_Same_Rate"]);
										doneRateOther = Convert.ToDecimal(rowRate["Done_Doctor_Rate"]);
										assignRateSame = Convert.ToDecimal(rowRate["Assign_Same_Rate"]);
										assignRateOther = Convert.ToDecimal(rowRate["Assign_Doctor_Rate"]);
										if (doneType == 1)
										{
											if (referrerId == employeeId && employeeId == donePart)
											{
												doneRate = doneRateSame;
											}
											else
											{
												doneRate = doneRateOther;
											}
										}
										if (assignType == 1)
										{
											if (referrerId == partnerId && referrerId == employeeId)
											{
												assignRate = assignRateSame;
											}
											else
											{
												assignRate = assignRateOther;
											}
										}
									}
									// Doctor-specific rates from GetRateDoctor win whenever they
									// are nonzero. The referral rate comes only from this lookup.
									doctorAssignRate = GetRateDoctor(CommissionType.ASSIGN, dtRow["Employee_Assign_Id"].ToString(), serviceId);
									if (decimal.Zero != doctorAssignRate)
									{
										assignRate = doctorAssignRate;
									}
									doctorDoneRate = GetRateDoctor(CommissionType.DONE, dtRow["Employee_Done_Id"].ToString(), serviceId);
									if (decimal.Zero != doctorDoneRate)
									{
										doneRate = doctorDoneRate;
									}
									doctorReferRate = GetRateDoctor(CommissionType.REFE, dtRow["Partner_Ref_Id"].ToString(), serviceId);
									if (decimal.Zero != doctorReferRate)
									{
										referRate = doctorReferRate;
									}
									doneUnitPrice = GetUnitPriceDoctor(string.Empty, dtRow["Employee_Done_Id"].ToString(), serviceId, serviceCount);
									decimal serviceRate = Convert.ToDecimal(dtRow["Service_Rate"]);
									amount = Convert.ToDecimal(dtRow["Amount"]);
									// Commissions are percentages of Amount rounded to whole
									// units. For example, Amount 200000 with an assignRate of 10
									// gives 200000 × 10 / 100 = 20000.
									dtRow["Commission_Assign_Amount"] = Functions.Round(amount * assignRate / new decimal(100), 0);
									dtRow["Commission_Done_Amount"] = Functions.Round(amount * doneRate / new decimal(100), 0);
									dtRow["Commission_Refer_Amount"] = Functions.Round(amount * referRate / new decimal(100), 0);
									// A nonzero fixed price for the performing doctor replaces the
									// percentage-based done commission.
									if (decimal.Zero != doneUnitPrice)
									{
										dtRow["Commission_Done_Amount"] = doneUnitPrice;
									}
									dtRow["Fee_Service_Rate"] = feeRate;
									dtRow["Assign_Doctor_Rate"] = assignRate;
									dtRow["Done_Doctor_Rate"] = doneRate;
								}
							}
						}
						// EndEdit runs for every non-deleted row, whether or not it was changed.
						dtRow.EndEdit();
					}
				}
				UpdateData();
				// The dates are set before LoadData so the partner commission object loads this
				// period. The end date loses its time of day, while dayStart is passed unchanged.
				this.pHis_Partner_Commission = new His_Partner_Commission(this.GARRERIAMain, true);
				DateTime dateEnd = new DateTime(dayEnd.Year, dayEnd.Month, dayEnd.Day);
				this.pHis_Partner_Commission.Date_Start = dayStart;
				this.pHis_Partner_Commission.Date_End = dateEnd;
				this.pHis_Partner_Commission.LoadData();
				this.pHis_Partner_Commission.CalculationCommissionPartner(string.Empty, dayStart, dateEnd);
			}
			catch(Exception ex)
			{
				GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
			}
		}
	}
}
