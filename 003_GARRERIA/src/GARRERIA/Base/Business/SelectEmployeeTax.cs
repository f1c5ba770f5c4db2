/*
 * Loads an employee report (personal, organisation, bank, tax and salary columns) by calling the
 * stored procedure spPrRptSelectEmployeeTax, filtered by a date range, an optional contract type,
 * an optional position and an organisation filter built by the base class. The public filter
 * fields are read only when LoadData runs. The plain constructor therefore queries at once with
 * today's dates and no contract or position filter. To use other filters, build with isempty true,
 * set the fields, then call LoadData. LoadFields registers the expected result columns with the
 * field manager, and LoadOtherDm adds lookup tables to the same DataSet, skipping any table
 * already present. UpdateData does nothing, and SetRole assigns the no-permission function
 * constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Business
{
    /// <summary>
    /// Every constructor passes the table name "SalSelectEmployeeTax" to the base, and LoadFields
    /// uses it through this.TableName for each registered column.
    /// </summary>
    public sealed class SelectEmployeeTax : ObjectBase
    {
        /// <summary>
        /// DayStart and DayEnd both start at midnight of the day the object is created, so a report
        /// run without changing them covers that single date. Both are always sent as DateTime
        /// parameters, and nothing here checks that DayStart is not after DayEnd.
        /// </summary>
        public DateTime DayStart = DateTime.Today;
        public DateTime DayEnd = DateTime.Today;
        /// <summary>
        /// An empty ContractTypeID or PositionID removes that filter from the call. The test uses
        /// == string.Empty, so a null value does not count as empty: the placeholder stays in the
        /// call text and AddInParameter is called with null.
        /// </summary>
        public string ContractTypeID = string.Empty;
        public string PositionID = string.Empty;

		#region Construct
        /// <summary>
        /// Field initializers run before this body, so LoadData sees the defaults: today for both
        /// dates and empty contract and position IDs.
        /// </summary>
        public SelectEmployeeTax(GARRERIAMain ftsmain)
            : base(ftsmain, "SalSelectEmployeeTax")
        {
            // The report is queried before the field list is built, and the same order is kept in
            // the isempty overload.
            LoadData();
            LoadFields();
        }

		/// <summary>
		/// With isempty true no query runs and the DataSet has no report rows, while the field list
		/// is still built. LoadEmptyData is not called here.
		/// </summary>
		public SelectEmployeeTax(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "SalSelectEmployeeTax")
        {
            // Only the query is skipped. This lets a caller set DayStart, DayEnd, ContractTypeID
            // or PositionID first and then call LoadData itself.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet the caller already holds. The DataSet goes to the base constructor, no
        /// query runs, and the filter fields keep their defaults.
        /// </summary>
        public SelectEmployeeTax(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "SalSelectEmployeeTax")
        {
            LoadFields();
        }
        #endregion

        #region Override Method
        /// <summary>
        /// Each entry comes from the field manager and pairs this object's table name with a column
        /// name and a DbType. The list holds the entries in the order they are added here.
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces the old one, so calling LoadFields again rebuilds the collection
            // instead of appending to it.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FirstName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AdditionalName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LastName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmployeeCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CardNumber", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthDay", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DateHire", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlace", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHome", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrent", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Nationality", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Religion", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InfoArea", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Vehicle", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VehicleRegisterCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HeightM", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WeightKg", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TaxCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SubUnit", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MaritalStatus", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankAccountNumber", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankAccountNumber", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankBranch", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankAccountholderName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlaceProvinceID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlaceDistrictID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlaceWardID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHomeProvinceID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHomeDistrictID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHomeWardID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrentProvinceID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrentDistrictID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrentWardID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InfoAreaDistrictID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InfoAreaProvinceID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CardProvinceID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CardDateHire", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CardPlaceOfIssue", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "UnitID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExpensesTaxPresent", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PositionID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractTypeID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StatuTimekeeping", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkNormID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkDayId", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InsRegisterNo", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LocationID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TaxOfficeCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TaxOfficeName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TaxLocationCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TaxLocationName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Preterm", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EmailAddress", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DisabilityCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AvailabilityDate", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OtherIncome", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title01", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title02", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Area", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPdfTax", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsSendMail", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsPdfSalary", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CompanyID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OrganizationID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_HR_OrganizationID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_HR_Organization_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Position_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractType_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ContractTypeKind_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "StatuTimekeeping_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_HR_WorkNorm_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WorkDay_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Location_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlaceProvince_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlaceDistrict_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BirthPlaceWard_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHomeProvince_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHomeDistrict_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressHomeWard_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrentProvince_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrentDistrict_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AddressCurrentWard_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InfoAreaDistrict_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "InfoAreaProvince_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CardProvince_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title01Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Title02Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SubUnit_Name", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency10", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency12", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency15", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency20", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency25", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency30", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency32", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency35", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency40", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Competency45", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PersonalTaxCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RelativeTaxCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExaminationSubject", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExaminationContent", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExaminationAddress", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExaminationTime", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ExaminationStatus", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Email", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LocaleID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CalculateSalaryDeductionIrregularWork", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CalculateSalaryHolidayIrregularWork", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Language1", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Language2", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CalculateSalaryLeaveIrregularWork", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BankAtm", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Atm", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsLabourAgreement", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IsCalculationExpiry", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AdditionName", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Images", DbType.Binary, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SignatureImage", DbType.Binary, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QrCode", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SalSalaryCalculationCoefficientID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BasicSalary", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PosSalaryCoefficient", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CompSalaryCoefficient", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MinimumSalPer", DbType.Decimal, false));
        }

        /// <summary>
        /// hàm load các cột dữ liệu trong table của CSDL
        /// </summary>
        public override void LoadData()
        {
            // The call passes its arguments by position, not by name, so they must stay in the
            // procedure's declared order. Example: with ContractTypeID "HD01" and an empty
            // PositionID, the final text is "spPrRptSelectEmployeeTax @ContractTypeID, DEFAULT,
            // @DayStart, @DayEnd, <organisation filter>, @UserID".
            string query = "spPrRptSelectEmployeeTax "+
					"@ContractTypeID, @PositionID, @DayStart, @DayEnd, @PrOrganizationID, @UserID";

            // An empty ContractTypeID means no contract-type filter. The placeholder is replaced
            // by DEFAULT in the call text, so the remaining arguments keep their positions, and
            // the @ContractTypeID parameter is then never added.
            if (this.ContractTypeID == string.Empty)
            {
                // The search text includes the trailing comma and space. If the spacing of the
                // call text above is changed, this Replace finds nothing, the placeholder stays,
                // and the call then has a placeholder with no parameter added for it.
                query = query.Replace("@ContractTypeID, ", "DEFAULT, ");
            }

            // The same rule applies to PositionID. With both IDs empty, the call text becomes
            // "spPrRptSelectEmployeeTax DEFAULT, DEFAULT, @DayStart, @DayEnd, <organisation filter>, @UserID".
            if (this.PositionID == string.Empty)
            {
                query = query.Replace("@PositionID, ", "DEFAULT, ");
            }

            // @PrOrganizationID is not bound as a parameter. It is replaced in the text by the SQL
            // fragment from GetPrOrganizationFilter, so that fragment becomes part of the call. In
            // the fragment, "dm.PR_HR_OrganizationID," is inserted before each "ISNULL(". For
            // example, a fragment holding one "ISNULL(a,0)" becomes
            // "dm.PR_HR_OrganizationID,ISNULL(a,0)". This step runs after the DEFAULT
            // substitutions and does not touch them.
            query = query.Replace("@PrOrganizationID", this.GetPrOrganizationFilter().Replace(@"ISNULL(", @"dm.PR_HR_OrganizationID,ISNULL("));
            // The finished call text becomes a text command, and the parameters are attached to it
            // below.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            // These conditions must mirror the Replace conditions above. A parameter is added only
            // when its placeholder is still in the text, so changing one test without the other
            // leaves a placeholder unbound or adds a parameter that the text never uses.
            if (this.ContractTypeID != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@ContractTypeID", DbType.AnsiString, ContractTypeID);
            }

            if (this.PositionID != string.Empty)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "@PositionID", DbType.AnsiString, PositionID);
            }

            // The date parameters are added unconditionally, because their placeholders are never
            // replaced.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayStart", DbType.DateTime, DayStart);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DayEnd", DbType.DateTime, DayEnd);
            // The prepared command goes to the base-class loader, which fills this object's data
            // from it.
            LoadDataByCommand(cmd);
		}

        public override void LoadEmptyData()
        {
            string query = "spPrRptSelectEmployeeTax @UserID";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            LoadDataByCommand(cmd);
        }


		/// <summary>
		/// quyền hạn mặc định
		/// </summary>
		public override void SetRole()
		{
            // This is the default role: the object gets the no-permission function constant unless
            // something else changes mMIRORIAFunction later.
            mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
		}

		/// <summary>
		/// Hàm Update data
		/// </summary>
		public override void UpdateData()
		{
		}

		/// <summary>
		/// When NoDanhmuc is true, nothing is loaded. Otherwise each lookup table is added only if
		/// the DataSet has no table of that name yet, because IndexOf returns -1 for a missing
		/// name. Calling this again therefore neither duplicates nor reloads tables. Only the two
		/// organisation tables can come from cached copies on GARRERIAMain. All others are loaded
		/// through TableManager, either localized or by a command with an extra condition.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (!this.NoDanhmuc)
			{
				if (DataSet.Tables.IndexOf(TableName_Dic.DM_ORGANIZATION) < 0)
				{
					// The cached table is added as a Copy. A DataTable can belong to only one
					// DataSet, and adding the shared instance while it belongs to another DataSet
					// would throw, so each report gets its own copy of structure and data.
					if (GARRERIAMain.TableDm_Organization != null)
						this.DataSet.Tables.Add(GARRERIAMain.TableDm_Organization.Copy());
					else
						GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.DM_ORGANIZATION, "OrganizationID, OrganizationName", "LOGIC_DELETE = 0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_ORGANIZATION) < 0)
				{
					if (GARRERIAMain.TablePr_Hr_Organization != null)
						this.DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
					else
					{
						// The condition text is appended straight after "POS.", so the
						// organisation filter fragment must begin with a column name that can take
						// that prefix. The first branch keeps organisations selected by
						// GetOrganizationFilter.
						string query = "OrganizationID IN (SELECT POS.OrganizationID FROM PR_HR_Organization POS WHERE POS." + this.GetOrganizationFilter() + ")";
						// The second branch is ORed in. It keeps organisations reached through
						// PR_HR_Organization rows that match the PR organisation filter. The
						// parenthesis opened here is closed at the end of the next line.
						query += " OR OrganizationID IN (SELECT D.OrganizationID FROM PR_HR_Organization POS, DM_Organization D WHERE POS." + this.GetPrOrganizationFilter();
						// Both the PR_HR_Organization row and the joined DM_Organization row must
						// be undeleted, with NULL Logic_Delete counted as 0, for the second branch
						// to match.
						query += " AND ISNULL(POS.Logic_Delete,0)=0 AND POS.OrganizationID = D.OrganizationID AND ISNULL(D.Logic_Delete,0)=0)";

						// The call receives the column list, the undeleted-row condition and the
						// condition built above as separate arguments.
						GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName_Dic.PR_HR_ORGANIZATION, "OrganizationID, PR_HR_OrganizationName", "ISNULL(Logic_Delete,0)=0", query);
					}
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_POSITION) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_POSITION, "PositionID, PositionName, TitleID", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_CONTRACTTYPE) < 0)
				{
					// Contract types whose NotUse is 1 are excluded. A NULL NotUse counts as 0
					// through ISNULL, so those contract types stay in the list.
					string filter = "ContractTypeID NOT IN(SELECT ContractTypeID FROM PR_HR_ContractType WHERE ISNULL(NotUse,0)=1)";
					GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName_Dic.PR_HR_CONTRACTTYPE, "ContractTypeID,ContractTypeName, ContractTypeKindID", "ISNULL(Logic_Delete,0)=0", filter);
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_CONTRACTTYPEKIND) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_HR_CONTRACTTYPEKIND, "ContractTypeKindID,ContractTypeKindName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_STATUTIMEKEEPING) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_HR_STATUTIMEKEEPING, "StatuTimekeepingID,StatuTimekeepingName,StatuTimekeepingValue", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_WORKNORM) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_HR_WORKNORM, "WorkNormID,WorkNormName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_WORKDAY) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_HR_WORKDAY, "WorkDayId,WorkDayName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.DM_LOCATION) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.DM_LOCATION, "LocationID,LocationName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.DM_PROVINCE) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.DM_PROVINCE, "ProvinceID,ProvinceName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_REWARDDISCIPLINESYSTEM) < 0)
				{
					// Unlike most lookups here, this one is loaded by command so it can keep only
					// the systems whose RewardDisciplineSystemTypeCode equals the literal shown.
					GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, TableName_Dic.PR_REWARDDISCIPLINESYSTEM, "RewardDisciplineSystemID,RewardDisciplineSystemName", "ISNULL(Logic_Delete,0)=0", "RewardDisciplineSystemTypeCode='TD'");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_REWARDDISCIPLINELEVEL) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_REWARDDISCIPLINELEVEL, "RewardDisciplineLevelID,RewardDisciplineLevelName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_DISTRICT) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_DISTRICT, "DistrictID,DistrictName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_WARD) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_WARD, "WardID,WardName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_HR_TAXOFFICE) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_HR_TAXOFFICE, "TaxOfficeCode,TaxOfficeName", "ISNULL(Logic_Delete,0)=0");
				}
				if (DataSet.Tables.IndexOf(TableName_Dic.PR_TAXLOCATION) < 0)
				{
					GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, TableName_Dic.PR_TAXLOCATION, "TaxLocationCode,TaxLocationName", "ISNULL(Logic_Delete,0)=0");
				}
			}
		}

		#endregion
        /// <summary>
        /// This method is static and needs no report instance. It returns a new list on each call,
        /// with two items in fixed order: value "F" and then value "M". Each item's text comes from
        /// MsgManager.Localize using the message key given, so the text shown depends on the active
        /// localization.
        /// </summary>
        public static List<ItemCombobox> GetEmployeeSexList(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            list.Add(new ItemCombobox("F", ftsmain.MsgManager.Localize("strSelectNo")));
            list.Add(new ItemCombobox("M", ftsmain.MsgManager.Localize("strSelectYes")));
            return list;
        }
	}
}
