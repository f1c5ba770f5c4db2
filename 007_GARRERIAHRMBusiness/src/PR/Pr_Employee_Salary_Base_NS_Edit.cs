/*
 * Holds and edits a grid of employee salary rows kept in DataSet under TableName. The constructor
 * reads a system variable, runs LoadData unless isempty is true, then LoadFields; LoadEmptyData
 * instead builds an empty table with 34 added columns and a three-column key. The data_types
 * table, keyed by Column_Name, links the rest: Check_Change compares each listed column with its
 * ProjectConstant.STRING_NAME twin to set the select flag, and InsertUpdateData copies those twins
 * from selected rows into a Pr_Employee_Salary_Base_NS object before calling its UpdateData.
 * ImportData merges spreadsheet rows and deletes those it applied. TypeData must be set before
 * data_types or pr_table_detail is loaded and before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Derives from ObjectBase and overrides its load, field, import and save hooks; TableName,
    /// DataSet, DataTable, Condittion and IdField used throughout are inherited, not declared here.
    /// </summary>
    public class Pr_Employee_Salary_Base_NS_Edit : ObjectBase
    {
        private DateTime _date_exp = DateTime.Now ;
		private string _hr_criteria_status = string.Empty;
		/// <summary>
		/// Backing value for the Date_exp property; starts as DateTime.Today, the current date with
		/// its time at midnight.
		/// </summary>
		private DateTime _date_effective = DateTime.Today;
		/// <summary>
		/// Rebuilt by LoadEmptyData as one fragment per pr_table_detail column: a dot, the name, "
		/// = ", the name and a comma. Columns SAL_A and SAL_B give ".SAL_A = SAL_A,.SAL_B =
		/// SAL_B,". Callers may also overwrite it through Column_Salary_Id.
		/// </summary>
		private string _column_salary_id = string.Empty ;

		/// <summary>
		/// Column_Name list joined through Globals.Implode with a comma in LoadEmptyData; LoadData
		/// places it, with no separator, directly after the leading "1&lt;&gt;1" of its command
		/// text.
		/// </summary>
		private string _list_salary_ids = string.Empty;
		/// <summary>
		/// Holds an N'name' entry for each SAL_PC column of pr_table_detail, each followed by " ,
		/// "; LoadData places it right after _list_salary_ids in its command text.
		/// </summary>
		private string _list_salary_names = string.Empty;
		/// <summary>
		/// One " name name," fragment per pr_table_detail column, filled by LoadEmptyData; columns
		/// SAL_A and SAL_B give " SAL_A SAL_A, SAL_B SAL_B,".
		/// </summary>
		private string _str_select_amount_loop = string.Empty;
		/// <summary>
		/// One "SUM(name) as name," fragment per column whose name starts with SAL_PC, filled by
		/// LoadEmptyData; other columns are left out of it.
		/// </summary>
		private string _str_sum_amount_by_level = string.Empty ;
        /// <summary>
        /// Backs TypeData: it is quoted into the pr_table_detail and data_types load conditions,
        /// written to PR_TYPE_DATA on new saved rows and used as the last key value of the lookup
        /// in InsertUpdateData.
        /// </summary>
        private string _type_data = string.Empty;
        private string _str_dk_language = string.Empty;
		
        /// <summary>
        /// Nothing in this constructor sets TypeData, so when the LoadData call below finds
        /// data_types missing, the condition it builds quotes an empty TypeData; assign TypeData
        /// and load again to get rows for a specific type.
        /// </summary>
        public Pr_Employee_Salary_Base_NS_Edit(GARRERIAMain garreriaMain, bool isempty) : base(garreriaMain, "Pr_Employee_Salary_Base_NS_Edit")
		{
            // Throws if the GARRERIA_LANGUAGE_DK system variable is missing, because ToString is
            // called on the lookup result.
            _str_dk_language = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).SystemVars["GARRERIA_LANGUAGE_DK"].ToString();
            // With isempty false the rows are loaded here, before LoadFields; with isempty true no
            // data is read and the object can be filled later, for example through LoadEmptyData.
            if (isempty == false)
			    LoadData();
            // Runs in both cases, so FieldCollection is built even for an object created empty.
            LoadFields();
		}

		#region public properties

		/// <summary>
		/// Exposes _column_salary_id directly; the next LoadEmptyData call overwrites whatever
		/// value was set here.
		/// </summary>
		public string Column_Salary_Id
		{
			get { return _column_salary_id; }
			set { _column_salary_id = value; }
		}

		public DateTime Date_exp
		{
			get { return _date_effective ; }
			set { _date_effective = value ; }
		}

		public string Hr_Criteria_Status
		{
			get { return _hr_criteria_status ; }
			set { _hr_criteria_status = value ; }
		}
        /// <summary>
        /// Assign before LoadOtherDm("pr_table_detail"), LoadOtherDm("data_types") or the first
        /// data_types load inside LoadData, because each quotes the value current at that moment;
        /// changing it later reloads nothing by itself.
        /// </summary>
        public string TypeData
        {
            get { return _type_data; }
            set { _type_data = value; }
        }
		
		#endregion
		
		#region implement interface
		
		/// <summary>
		/// Describes the table's columns as 120 FieldInfo entries, each fetched from FieldManager
		/// for TableName and one column name, in a fixed order. The phuthu01 to phuthu20 and
		/// phanchu01 to phanchu08 entries use DbType.Decimal and all others DbType.String. The
		/// third argument is true only for ghichugiathang, tenphuthu01 to tenphuthu20 and the three
		/// ADDRESS columns; TenNoiLv, TenNoiSinh and temp_district through CompanyMail use the
		/// two-argument overload.
		/// </summary>
		public override void LoadFields()
		{
            // A new list replaces the old one, so calling LoadFields again does not add duplicate
            // entries.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tensp", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ngaypt", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ghichugiathang", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "soqd", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ngaynghi", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "so_cmt", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ngay_cap", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "luong_cb", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "xeploaitheokpi", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "loaitinhluong", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaCAPB", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaDoTuoiDoBH", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaGioiTinh", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaKPI", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaNganhNghe", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaNoiLv", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaNoiLv_Dangky", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaNoiSinh", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaQuanHe", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaQuocGiaCu", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaTinhTrangHonNhan", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaTrinhDoVanHoa", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaTrinhDoChuyenMon", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "MaVungKTV", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ngayvaolam", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ngaysinh", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "soconphuthuoc", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "congbhxh", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ngaycongbhxh", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "dkbhxhbb", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "dkbhytbb", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "dkbhtnld", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "sthe", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "INS_Status", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "INS_Hospital_Insurance_Code", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "INS_Begin_Date", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "INS_End_Date", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "BankAccountNumber", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "BankAccountHolder", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "BankPlace", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu01", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu02", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu03", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu04", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu05", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu06", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu07", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu08", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu09", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu10", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu11", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu12", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu13", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu14", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu15", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu16", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu17", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu18", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu19", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phuthu20", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu01", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu02", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu03", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu04", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu05", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu06", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu07", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "phanchu08", DbType.Decimal, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu01", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu02", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu03", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu04", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu05", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu06", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu07", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu08", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu09", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu10", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu11", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu12", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu13", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu14", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu15", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu16", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu17", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu18", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu19", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "tenphuthu20", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ADDRESS", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ADDRESS_TEMP", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "ADDRESS_HOUSEHOLD", DbType.String, true));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenNganHang", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenChiNhanhNggKTV", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenTinhKTV", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenNoiLv_dangky", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenTinhDangKyKCB", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenBenhVienDangKyKCB", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenCAPB", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenNganhNghe", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenNoiLv", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenNoiSinh", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenQuocGiaCu", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenVungKTV", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenHuyen", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenHuyen_TT", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenHuyen_HK", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenQuocTich", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenQuocTich_TT", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TenQuocTich_HK", DbType.String, false));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "temp_district", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "temp_country", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "BankId", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "KTV_NoiLamViec_Code", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "INS_Hospital_Insurance_Id", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "INS_Hospital_Insurance_Province_Code", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "Ethnicity_Id", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "Religion_Id", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "TaxCode", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "personalmail", DbType.String));
            FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).FieldManager.GetFieldInfo(TableName, "CompanyMail", DbType.String));

		}

		/// <summary>
		/// Fills TableName from a command text assembled from string pieces plus an organization
		/// filter, then makes sure data_types is present. Only GARRERIAException is caught: its
		/// message goes to ExceptionManager.ShowException, the returned text is discarded, and the
		/// caller sees no exception, with the table in whatever state the failing step left.
		/// Exceptions of any other type reach the caller.
		/// </summary>
		public override void LoadData()
		{
			try
            {
                string sqlCommand = string.Empty;
                // The first piece of the command text; the pieces below are joined to it without
                // any separator.
                sqlCommand = "1<>1";
                // Piece order: "1<>1", the salary column list, the N'...' list of SAL_PC names,
                // "PR_UI_Srh_List_Employee" and the rewritten Condittion. Both lists are written
                // only by LoadEmptyData, so they are empty until it runs. Replace order matters:
                // every COLUMN_EMPLOYEE_ID in Condittion first becomes "Column_Name", then each
                // "Column_Name_Type" becomes "Type", so the employee-id constant followed by
                // "_Type" ends up as plain "Type".
                string[] user_parameters = new string[]
                      { sqlCommand, _list_salary_ids
                     ,_list_salary_names
                     , "PR_UI_Srh_List_Employee"
                     , Condittion.Replace(ProjectConstant.COLUMN_EMPLOYEE_ID, "Column_Name").Replace("Column_Name_Type", "Type")
                      };
                // string.Concat adds no spaces or separators between the five pieces, so any
                // spacing the command needs has to be inside the pieces themselves.
                sqlCommand = string.Concat(user_parameters);
                // IsOrganizationFilter and GetOrganizationFilter are inherited; when the flag is
                // false the WHERE text comes from IdManager for TableNameOrig and the current
                // user's OrganizationID instead.
                if (IsOrganizationFilter)
                {
                    sqlCommand = sqlCommand + " WHERE " + GetOrganizationFilter();
                }
                else
                {
                    sqlCommand = sqlCommand + " WHERE " + ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).IdManager.GetStringValue(TableNameOrig, ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).UserInfo.OrganizationID);
                }
                DbCommand cmd = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.GetSqlStringCommand(sqlCommand);
                // DataTable.Clear removes the rows but keeps the columns and key, so the new load
                // goes into the existing schema; the null check covers an object whose DataTable
                // has not been assigned yet.
                if (DataTable != null)
                    DataTable.Clear();
                ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.LoadDataSet(cmd, DataSet, TableName);
                // data_types is loaded only by the first LoadData that finds it missing; later
                // calls keep its rows, and LoadOtherDm("data_types") is the path that reloads it
                // with the current TypeData.
                if (DataSet.Tables.IndexOf("data_types") == -1)
                {
                    LoadFieldDatatypeInSqlExpress();
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                string msg = GARRERIAMain.ExceptionManager.ShowException(ex);
            }
		}

        /// <summary>
        /// Prepares an empty editing table: loads lookup tables, rebuilds the salary column strings
        /// from pr_table_detail, loads TableName with a "1&lt;&gt;1" command, adds 34 fixed columns
        /// and sets a key. String columns get "" as default value so new rows start with empty
        /// text, while the Int32 columns have no default and start as DBNull. Columns.Add throws
        /// DuplicateNameException for a name already present, and DataTable.Clear keeps columns, so
        /// each added name must be absent from the loaded table.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Runs first so that pr_table_detail exists before the loop reads it; LoadOtherDm
            // loads only the lookup tables still missing from DataSet.
            LoadOtherDm();
            // Three of the strings are reset before rebuilding, because each loop pass appends to
            // them.
            _list_salary_ids = string.Empty;
            _column_salary_id = string.Empty;
            _str_sum_amount_by_level = string.Empty;
            _str_select_amount_loop = string.Empty;
            // Deleted rows are skipped because reading their fields throws
            // DeletedRowInaccessibleException. Example: rows SAL_A and SAL_PCX give
            // _column_salary_id ".SAL_A = SAL_A,.SAL_PCX = SAL_PCX,", both names in
            // _list_salary_ids and the select string, and only SAL_PCX in the SUM list and the
            // N'...' list.
            foreach (DataRow row in (DataSet.Tables["pr_table_detail"].Rows))
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    _list_salary_ids = Globals.Implode(_list_salary_ids, "," , row["Column_Name"].ToString());
                    _column_salary_id = _column_salary_id + '.' + row["Column_Name"].ToString() + " = " + row["Column_Name"].ToString() + ',';
                    _str_select_amount_loop = _str_select_amount_loop + " " + row["Column_Name"].ToString() + " " + row["Column_Name"].ToString() + ",";
                    // String.StartsWith here is case-sensitive and culture-sensitive, so only
                    // names beginning with upper-case "SAL_PC" go into the SUM and N'...' lists.
                    if (row["Column_Name"].ToString().StartsWith("SAL_PC"))
                    {
                        _str_sum_amount_by_level = _str_sum_amount_by_level + "SUM(" + row["Column_Name"].ToString() + ") as " + row["Column_Name"].ToString() + ",";
                        // Each entry is N'name' followed by " , ", so columns A and B give "N'A' ,
                        // N'B' , " before the trim below.
                        _list_salary_names = _list_salary_names + "N'" + row["Column_Name"].ToString() + "' , ";
                    }
                }
            }
            // Drops the last character of the accumulated name list. When no SAL_PC column exists
            // the list is empty and is left as it is.
            if (_list_salary_names.Length > 0)
                _list_salary_names = _list_salary_names.Substring(0, _list_salary_names.Length - 1);
            // The table is reloaded into the same DataSet and TableName with a "1<>1" command,
            // after its existing rows are cleared.
            string sql = "1<>1";
            DbCommand cmd = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.GetSqlStringCommand(sql);
            if (DataTable != null)
                DataTable.Clear();
            ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The first block adds 17 columns without KT in their names: 7 string columns with ""
            // defaults and 10 Int32 columns.
            DataColumn col = new DataColumn("SAL_PCDOCHAI", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCCHUYENCAN", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_DS", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_DA", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_GT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_TT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_ML", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_DE", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_KL", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PC_CHUYENCAN", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_DS_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_DA_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_GT_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_TT_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_ML_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACH_DE_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);

            // The second block adds 17 KT columns, again 7 strings with "" defaults and 10 Int32
            // columns.
            col = new DataColumn("SAL_PCDOCHAIKT", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCCHUYENCANKT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_DS", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_DA", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_GT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_TT", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_ML", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_DE", Type.GetType("System.String"));
            col.DefaultValue = "";
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_KL", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCCHUYENCANKT_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_DS_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_DA_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_GT_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_TT_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_ML_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);
            col = new DataColumn("SAL_PCTRACHKT_DE_DOC", Type.GetType("System.Int32"));
            DataSet.Tables[TableName].Columns.Add(col);

            // DataTable is pointed at the table just built, so the rest of this class works on it.
            // The key is Column_Salary_Id, Column_Name and Type in that order, so Rows.Find on
            // this table then takes three values in that order, and setting the key throws
            // ArgumentException if existing rows repeat a combination.
            DataTable = DataSet.Tables[TableName];
            DataTable.PrimaryKey = new DataColumn[3] { DataTable.Columns["Column_Salary_Id"], DataTable.Columns["Column_Name"], DataTable.Columns["Type"] };
        }

	    public override void SetRole()
        {
        }
		
		/// <summary>
		/// Loads each lookup table only when DataSet has no table of that name, so repeated calls
		/// leave tables already present untouched and never refresh them; RefreshDm reloads several
		/// of them without checking. pr_salary_table goes through LoadTableByCommand with a
		/// "1&lt;&gt;1" parameter and the rest through LoadLocalizedTable; the loaded tables are
		/// reached later by name through DataSet.
		/// </summary>
		public override void LoadOtherDm()
		{
			if (DataSet.Tables.IndexOf("pr_salary_table") == -1)
			{
				string param1 = "1<>1" ;
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadTableByCommand(DataSet, "pr_salary_table", "re_srh_common", "tblname", param1); 
			}
			
			// LoadEmptyData depends on this table, reading Column_Name from each of its rows.
			if (DataSet.Tables.IndexOf("pr_table_detail") == -1)
			{
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_table_detail", "re_srh_common", "tblname"); 
			}
			
			if (DataSet.Tables.IndexOf("hrm_insurrance_hospital") == -1)
			{
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "hrm_insurrance_hospital", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			}
			
			if (DataSet.Tables.IndexOf("pr_position_type") == -1)
			{
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_position_type", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			}
			
			if (DataSet.Tables.IndexOf("pr_salary_table_cc") == -1)
			{
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_salary_table_cc", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			}
			
			if (DataSet.Tables.IndexOf("pr_salary_table_lcb") == -1)
			{
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_salary_table_lcb", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			}
			if (DataSet.Tables.IndexOf("re_company") == -1)
			{
				// re_company and hr_getnewcode_KTV pass their own names as the second argument,
				// where the other lookups pass "re_srh_common".
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "re_company", "re_company", "tblname"); 
			}
			if (DataSet.Tables.IndexOf("hr_getnewcode_KTV") == -1)
			{
				DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "hr_getnewcode_KTV", "hr_getnewcode_KTV", "tblname = 'hrm_insurrance_hospital'"); 
			}
		}
		 
		/// <summary>
		/// Loads one named table on request. Names are matched exactly and case-sensitively, an
		/// unknown name does nothing, and unlike LoadOtherDm() every branch loads even when the
		/// table already exists.
		/// </summary>
		public override void LoadOtherDm(string tablename)
        {
            string condition = string.Empty;
            // The %0% marker stays as literal text inside the condition; English sessions switch
            // to the store_en_ variant.
            string str_fields_store = "(tblname = 'store_%0%')";
            if (((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).Language == GARRERIA.Base.Systems.Language.EN)
            {
                str_fields_store = "(tblname = 'store_en_%0%')";
            }

            // Returns right after delegating, because LoadFieldDatatypeInSqlExpress builds its own
            // condition, clears the old rows and sets the Column_Name key itself.
            if (tablename == "data_types")
            {
                LoadFieldDatatypeInSqlExpress();
                return;
            }

            if (tablename == "pr_table_detail")
            {
                // Example: TypeData "X" in a non-English session gives the condition
                // "('pr_table_detail', (tblname = 'store_%0%'), 'X')".
                condition = "('pr_table_detail', " + str_fields_store + ", '" + TypeData + "')";
                DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadTableByCommand(DataSet, "pr_table_detail", "re_srh_common", "tblname", condition);
                return;
            }

            if (tablename == "hr_getnewcode_Empcode")
            {
                condition = "1<>1";
                DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadTableByCommand(DataSet, "hr_getnewcode_Empcode", "re_srh_common", "tblname = 'hrm_insurrance_hospital'", condition);
                return;
            }

            if (tablename == "pr_employee_salary")
            {
                DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_employee_salary", "re_srh_common", "tblname = 'pr_employee_salary'");
                return;
            }

            if (tablename == "hr_getnewcode_KTV")
            {
                DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "hr_getnewcode_KTV", "hr_getnewcode_KTV", "tblname = 'hrm_insurrance_hospital'");
            }
        }
		 
		/// <summary>
		/// Reloads five lookup tables through LoadLocalizedTable without the existence checks of
		/// LoadOtherDm(). The local variable names do not match the tables loaded, so go by the
		/// second argument: pr_salary_table, hrm_insurrance_hospital, pr_position_type,
		/// pr_salary_table_cc and hr_getnewcode_KTV. pr_table_detail, pr_salary_table_lcb,
		/// re_company and data_types are left as they are.
		/// </summary>
		public override void RefreshDm()
        {
			DataTable tblsrh = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_salary_table", "re_srh_common", "tblname = 'data_types'"); 
			DataTable temple_country = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "hrm_insurrance_hospital", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			DataTable pr_position_type = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_position_type", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			DataTable hr_getnewcode_Empcode = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "pr_salary_table_cc", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
			DataTable hr_getnewcode_KTV = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadLocalizedTable(DataSet, "hr_getnewcode_KTV", "re_srh_common", "tblname = 'hrm_insurrance_hospital'"); 
		}
		#endregion

        /// <summary>
        /// Reloads data_types, the list of salary columns that Check_Change and InsertUpdateData
        /// walk, for the current language and TypeData. Existing rows are cleared first, then
        /// LoadTableByCommand fills the table from a condition that quotes TypeData three times.
        /// Example: TypeData "X" in a non-English session gives "('pr_employee_salary', (tblname =
        /// 'store_%0%'), 'hr_getnewcode_Empcode', 'X', 'X', 'X')".
        /// </summary>
        private void LoadFieldDatatypeInSqlExpress()
        {
            string str_fields_store = "(tblname = 'store_%0%')";
            if (((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).Language == GARRERIA.Base.Systems.Language.EN)
            {
                str_fields_store = "(tblname = 'store_en_%0%')";
            }

            // The DataTableCollection indexer returns null for a name not in the set, which is the
            // case on first use; Clear on an existing table keeps its columns and key.
            if (DataSet.Tables["data_types"] != null)
                DataSet.Tables["data_types"].Clear();
            string vars = "('pr_employee_salary', "
                      + str_fields_store
                      + ", 'hr_getnewcode_Empcode', '" + TypeData
                      + "', '" + TypeData
                      + "', '" + TypeData
                      + "')";
            DataTable _tbl_tmp = ((GARRERIA.Base.Systems.GARRERIAMainBase)GARRERIAMain).TableManager.LoadTableByCommand(DataSet, "data_types", "re_srh_common", "tblname", vars);
            DataTable _tab_temp1 = DataSet.Tables["data_types"];
            // Keying by Column_Name lets each salary column appear once; setting the key throws
            // ArgumentException if the loaded rows repeat a Column_Name, and Check_Change and
            // InsertUpdateData use each name as a column of the rows they touch.
            _tab_temp1.PrimaryKey = new DataColumn[1] { DataSet.Tables["data_types"].Columns["Column_Name"] };
        }

        public override DataRow AddNew()
        {
            return base.AddNew();
        }

        /// <summary>
        /// Creates a row through base.AddNew and copies six identity columns from the given row,
        /// then commits the edit. The source row must have all six columns, since the DataRow
        /// indexer throws ArgumentException for an unknown column name; no other column is copied.
        /// ImportData uses the parameterless overload, not this one.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow newRow = base.AddNew();
            newRow[ProjectConstant.COLUMN_EMPLOYEE_ID] = row[ProjectConstant.COLUMN_EMPLOYEE_ID];
            newRow["EmployeeCode"] = row["EmployeeCode"];
            newRow["EmployeeCodeSNV"] = row["EmployeeCodeSNV"];
            newRow["EmployeeName"] = row["EmployeeName"];
            newRow["Store_id"] = row["Store_id"];
            newRow["Hr_staff_id"] = row["Hr_staff_id"];
            newRow.EndEdit();

            return newRow;
        }

        /// <summary>
        /// Left empty in this class; InsertUpdateData calls UpdateData on its
        /// Pr_Employee_Salary_Base_NS object, not on this one.
        /// </summary>
        public override void UpdateData()
        {
        }

        /// <summary>
        /// Updates existing DataTable rows from spreadsheet rows matched by employee id; unmatched
        /// spreadsheet rows stay in excelData. A row is applied only when IsValidExcelData accepts
        /// it, and the matched row then gets every spreadsheet column that DataTable also has,
        /// except names InList finds in fieldExcept. Applied spreadsheet rows are deleted after the
        /// loop.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            DateTime update_date = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            List<DataRow> lstRow = new List<DataRow>();
            // The three constants are concatenated with no separator; InList decides how a column
            // name is matched against that string.
            string fieldExcept = ProjectConstant.COLUMN_SAL_ID_ID + ProjectConstant.COLUMN_SAL_ID_CODE + ProjectConstant.COLUMN_SAL_ID_NAME;
            foreach (DataRow r in excelData.Rows)
            {
                if (IsValidExcelData(r, dm_template_detail))
                {
                    // Find with a single value needs DataTable's current PrimaryKey to have
                    // exactly one column; DataRowCollection.Find throws when the number of values
                    // differs from the number of key columns.
                    DataRow rowParent = DataTable.Rows.Find(r[ProjectConstant.COLUMN_EMPLOYEE_ID]);
                    if (rowParent != null)
                    {
                        DataRow rowUpdate = DataTable.Rows.Find(new object[] { rowParent[ProjectConstant.COLUMN_EMPLOYEE_ID] });
                        if (rowUpdate != null)
                        {
                            foreach (DataColumn c in excelData.Columns)
                            {
                                if (DataTable.Columns.IndexOf(c.ColumnName) >= 0 && !Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(c.ColumnName, fieldExcept))
                                {
                                    rowUpdate[c.ColumnName] = r[c.ColumnName];
                                }
                            }
                            // Called for its effect: it sets COLUMN_SELECT on the row to true when
                            // any data_types column differs from its STRING_NAME twin and to false
                            // otherwise.
                            bool IsChange = Check_Change(rowUpdate);
                            rowUpdate.EndEdit();
                            // The spreadsheet row, not the DataTable row, is recorded so that it
                            // can be deleted below.
                            lstRow.Add(r);
                        }
                    }
                }
            }

            // Deleting after the loop keeps excelData.Rows unchanged while foreach walks it.
            // Delete removes a row in the Added state at once and only marks other rows Deleted;
            // this overload does not call AcceptChanges afterwards.
            foreach (DataRow r in lstRow)
            {
                r.Delete();
            }
        }

        /// <summary>
        /// With is_modify true, updates existing DataTable rows matched on a key built from the
        /// template's key columns; with it false, adds spreadsheet rows whose IdField value is not
        /// in DataTable yet. In both modes text columns get trimmed text, other columns go to their
        /// STRING_NAME twin when the table has one, and applied spreadsheet rows are deleted and
        /// committed, so excelData keeps only rows that were not applied.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            if (is_modify)
            {
                string fieldExcept = string.Empty;
                // num_key starts from ProjectConstant.NUM_KEY_COLUMN_SAL_ID, grows by one per key
                // column found and sizes both key arrays below.
                int num_key = ProjectConstant.NUM_KEY_COLUMN_SAL_ID;
                // Key columns are template rows whose IDARR flag is true and whose column name is
                // not empty, joined with GARRERIA_DS_SEPARATOR in template order. Example: flagged
                // names A and B give "A", the separator, "B" and add 2 to num_key.
                // Convert.ToBoolean throws InvalidCastException on a DBNull flag.
                foreach (DataRow r in dm_template_detail.Rows)
                {
                    if (Convert.ToBoolean(r[CommonConstant.COLUMN_TEMPLATE_DETAIL_IDARR]))
                    {
                        if (r[CommonConstant.COLUMN_NAME].ToString() != string.Empty)
                        {
                            num_key += 1;
                            if (fieldExcept == string.Empty)
                            {
                                fieldExcept = r[CommonConstant.COLUMN_NAME].ToString();
                            }
                            else
                            {
                                fieldExcept = fieldExcept + Globals.GARRERIA_DS_SEPARATOR + r[CommonConstant.COLUMN_NAME].ToString();
                            }

                        }
                    }
                }
                DataColumn[] _dcols = new DataColumn[num_key];
                object[] update_key = new object[num_key];

                // Splitting with Globals.Array_Global_Separators returns the key names only if
                // that array includes the separator used to join them; the loop fills the first
                // valdcol.Length slots of _dcols in template order.
                string[] valdcol = fieldExcept.Split(Globals.Array_Global_Separators);
                for (int i = CommonConstant.INT_ZER0; i < valdcol.Length; i++)
                {
                    _dcols[i] = DataTable.Columns[valdcol[i]];
                }
                // In this mode the key stays on DataTable after the method returns; setting it
                // throws ArgumentException if existing rows repeat a key combination.
                DataTable.PrimaryKey = _dcols;
                List<DataRow> lstRow = new List<DataRow>();
                foreach (DataRow r in excelData.Rows)
                {
                    if (IsValidExcelData(r, dm_template_detail))
                    {
                        // Key values are read from the spreadsheet row in the same order as the
                        // key columns, so Find can match them by position.
                        for (int i = CommonConstant.INT_ZER0; i < valdcol.Length; i++)
                        {
                            // If a key column is missing from the spreadsheet, the method returns
                            // at once. Rows updated so far stay updated, and no spreadsheet rows
                            // are deleted.
                            if (excelData.Columns.IndexOf(valdcol[i]) < 0)
                            {
                                return;
                            }
                            else
                            {
                                update_key[i] = r[valdcol[i]];
                            }
                        }
                        // A spreadsheet row with no matching DataTable row is skipped and stays in
                        // excelData.
                        DataRow rowUpdate = DataTable.Rows.Find(update_key);
                        if (rowUpdate != null)
                        {
                            foreach (DataColumn c in excelData.Columns)
                            {
                                // Key columns listed in fieldExcept are not copied, so the values
                                // used to find the row stay as they were.
                                if (DataTable.Columns.IndexOf(c.ColumnName) >= 0 && !Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(c.ColumnName, fieldExcept))
                                {
                                    // Text columns take trimmed text, and a DBNull cell becomes ""
                                    // because DBNull.ToString returns an empty string. Other
                                    // column types are not written directly: the value goes to the
                                    // column named with the STRING_NAME suffix when the table has
                                    // one and is dropped otherwise. Example: a decimal SAL_X with
                                    // a twin keeps its own value while the twin takes the imported
                                    // one, and Check_Change below compares the two.
                                    if (DataTable.Columns[c.ColumnName].DataType == Type.GetType("System.String"))
                                    {
                                        rowUpdate[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                    }
                                    else if (rowUpdate.Table.Columns.Contains(c.ColumnName + ProjectConstant.STRING_NAME))
                                    {
                                        rowUpdate[c.ColumnName + ProjectConstant.STRING_NAME] = r[c.ColumnName];
                                    }
                                }
                            }
                            bool IsChange = Check_Change(rowUpdate);
                            rowUpdate.EndEdit();
                            lstRow.Add(r);
                        }
                    }
                }
                foreach (DataRow r in lstRow)
                {
                    r.Delete();
                }
                // AcceptChanges commits the deletions, so deleted rows leave excelData and the
                // remaining rows are marked Unchanged.
                excelData.AcceptChanges();
            }
            else
            {
                // The current key is saved and replaced with a one-column key on base.IdField so
                // Find can test each spreadsheet id; it is put back at the end of this branch.
                DataColumn[] oldKey = DataTable.PrimaryKey;
                DataTable.PrimaryKey = new DataColumn[1] { DataTable.Columns[base.IdField] };
                List<DataRow> lstRow = new List<DataRow>();
                foreach (DataRow r in excelData.Rows)
                {
                    if (IsValidExcelData(r, dm_template_detail))
                    {
                        if (excelData.Columns.IndexOf(base.IdField) >= 0)
                        {
                            // When IdFieldType converts to INT_TWO the id is looked up as
                            // upper-cased, trimmed text, so " ab " is searched as "AB"; otherwise
                            // the cell value is used as it is. Only ids not found are added, so
                            // spreadsheet rows for existing ids are left in excelData.
                            if (DataTable.Rows.Find((int)base.IdFieldType == CommonConstant.INT_TWO ? (object)r[base.IdField].ToString().ToUpper().Trim() : r[base.IdField]) == null)
                            {
                                // The parameterless AddNew copies no identity columns from another
                                // row; values come only from spreadsheet columns that DataTable
                                // also has.
                                DataRow newRow = AddNew();
                                foreach (DataColumn c in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                                    {
                                        if (DataTable.Columns[c.ColumnName].DataType == Type.GetType("System.String"))
                                        {
                                            newRow[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                        }
                                        else if (newRow.Table.Columns.Contains(c.ColumnName + ProjectConstant.STRING_NAME))
                                        {
                                            newRow[c.ColumnName + ProjectConstant.STRING_NAME] = r[c.ColumnName];
                                        }
                                    }
                                }
                                // The stored id is normalized the same way as the lookup, so a
                                // later import of " ab " finds this row under "AB".
                                if ((int)base.IdFieldType == CommonConstant.INT_TWO)
                                {
                                    newRow[base.IdField] = newRow[base.IdField].ToString().ToUpper().Trim();
                                }
                                bool IsChange = Check_Change(newRow);
                                newRow.EndEdit();
                                lstRow.Add(r);
                            }
                        }
                        else
                        {
                            // Without an IdField column there is nothing to match on, so every
                            // valid spreadsheet row is added with no duplicate check.
                            DataRow newRow = AddNew();
                            foreach (DataColumn c in excelData.Columns)
                            {
                                if (DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                                {
                                    if (DataTable.Columns[c.ColumnName].DataType == Type.GetType("System.String"))
                                    {
                                        newRow[c.ColumnName] = r[c.ColumnName].ToString().Trim();
                                    }
                                    else if (newRow.Table.Columns.Contains(c.ColumnName + ProjectConstant.STRING_NAME))
                                    {
                                        newRow[c.ColumnName + ProjectConstant.STRING_NAME] = r[c.ColumnName];
                                    }
                                }
                            }
                            bool IsChange = Check_Change(newRow);
                            newRow.EndEdit();
                            lstRow.Add(r);
                        }
                    }
                }

                foreach (DataRow r in lstRow)
                {
                    r.Delete();
                }
                excelData.AcceptChanges();
                DataTable.PrimaryKey = oldKey;
            }
        }

        /// <summary>
        /// Copies selected rows with a non-empty employee code into the save object, inserting or
        /// updating by key, then saves. GARRERIAException is routed to the exception manager.
        /// </summary>
        public void InsertUpdateData()
        {
            try
            {
                // An empty grid creates no save object and saves nothing.
                if (DataTable.Rows.Count > CommonConstant.INT_ZER0)
                {
                    // The second constructor argument compares INT_ONE_POS with itself and is
                    // therefore false; TypeData is assigned before psn.LoadData is called.
                    Pr_Employee_Salary_Base_NS psn = new Pr_Employee_Salary_Base_NS(GARRERIAMain, CommonConstant.INT_ONE_POS != CommonConstant.INT_ONE_POS);
                    psn.TypeData = TypeData;
                    psn.LoadData();
                    DataRow rowFind = null;
                    int _index = CommonConstant.INT_ZER0;
                    // Only rows that are not Deleted, have COLUMN_SELECT true and a non-empty
                    // employee code are copied; a DBNull code gives "" through ToString and is
                    // skipped. The select cell must convert to bool, because Convert.ToBoolean
                    // throws InvalidCastException on DBNull and that exception is not one the
                    // catch below handles.
                    foreach (DataRow r in DataTable.Rows)
                    {
                        if (r.RowState != DataRowState.Deleted)
                        {
                            if (r[CommonConstant.COLUMN_SELECT] != null)
                            {
                                if (Convert.ToBoolean(r[CommonConstant.COLUMN_SELECT]))
                                {
                                    if (r[ProjectConstant.COLUMN_EMPLOYEE_CODE] != null)
                                    {
                                        if (r[ProjectConstant.COLUMN_EMPLOYEE_CODE].ToString().Length > CommonConstant.INT_ZER0)
                                        {
                                            // psn.DataTable's PrimaryKey must have five columns in
                                            // this order, employee id, employee code, SNV code,
                                            // store id and type, because Find matches values to
                                            // key columns by position.
                                            rowFind = psn.DataTable.Rows.Find(new object[] {r[ProjectConstant.COLUMN_EMPLOYEE_ID]
                                                                                           , r[ProjectConstant.COLUMN_EMPLOYEE_CODE]
                                                                                           , r[ProjectConstant.COLUMN_EMPLOYEE_CODE_SNV]
                                                                                           , r[CommonConstant.COLUMN_STORE_ID]
                                                                                           , TypeData
                                                                                           }
                                                                 );
                                            // Counts every copied row, new or found; UpdateData
                                            // runs only when at least one row was copied.
                                            _index += CommonConstant.INT_ONE_POS;
                                            if (rowFind == null)
                                            {
                                                // New rows also get the key values, which found rows
                                                // already hold, so the else branch writes only the
                                                // data columns; keep the two lists of assignments in
                                                // step.
                                                DataRow newRow = psn.AddNew();
                                                newRow[ProjectConstant.COLUMN_EMPLOYEE_CODE] = r[ProjectConstant.COLUMN_EMPLOYEE_CODE];
                                                newRow[ProjectConstant.PR_TYPE_DATA] = TypeData;
                                                newRow[ProjectConstant.COLUMN_EMPLOYEE_ID] = r[ProjectConstant.COLUMN_EMPLOYEE_ID];
                                                newRow[ProjectConstant.COLUMN_EMPLOYEE_CODE_SNV] = r[ProjectConstant.COLUMN_EMPLOYEE_CODE_SNV];
                                                // For each salary column listed in data_types the
                                                // saved value is the edited twin from the grid: a
                                                // data_types row SAL_X sets newRow["SAL_X"] from
                                                // r["SAL_X" + STRING_NAME]. Both names must exist in
                                                // their tables, or the DataRow indexer throws
                                                // ArgumentException.
                                                foreach (DataRow r1 in DataSet.Tables["data_types"].Rows)
                                                {
                                                    newRow[r1[CommonConstant.COLUMN_NAME].ToString()] = r[r1[CommonConstant.COLUMN_NAME].ToString() + ProjectConstant.STRING_NAME];
                                                }
                                                // The grid's NgayPhatThuong column feeds the save
                                                // object's ngaypt column; the column names differ
                                                // between the two tables.
                                                newRow["ngaypt"] = r["NgayPhatThuong"];
                                                newRow["SAL_ID"] = r["SAL_ID"];
                                                newRow["SAL_CODE"] = r["SAL_CODE"];
                                                newRow["SAL_NAME"] = r["SAL_NAME"];
                                                newRow["HR_STAFF_ID"] = r["HR_STAFF_ID"];
                                                newRow["STORE_ID"] = r["STORE_ID"];
                                                newRow[ProjectConstant.COLUMN_BANK_ACCOUNT_NUMBER] = r[ProjectConstant.COLUMN_BANK_ACCOUNT_NUMBER];
                                                newRow[ProjectConstant.COLUMN_BANK_ACCOUNT_HOLDER] = r[ProjectConstant.COLUMN_BANK_ACCOUNT_HOLDER];
                                                newRow[ProjectConstant.COLUMN_BANK_PLACE] = r[ProjectConstant.COLUMN_BANK_PLACE];                                                
                                                newRow.EndEdit();
                                            }
                                            else
                                            {
                                                // Same copy as for new rows, written onto the row
                                                // found by key.
                                                foreach (DataRow r1 in DataSet.Tables["data_types"].Rows)
                                                {
                                                    rowFind[r1[CommonConstant.COLUMN_NAME].ToString()] = r[r1[CommonConstant.COLUMN_NAME].ToString() + ProjectConstant.STRING_NAME];
                                                }
                                                rowFind["ngaypt"] = r["NgayPhatThuong"];
                                                rowFind["SAL_ID"] = r["SAL_ID"];
                                                rowFind["SAL_CODE"] = r["SAL_CODE"];
                                                rowFind["SAL_NAME"] = r["SAL_NAME"];
                                                rowFind["HR_STAFF_ID"] = r["HR_STAFF_ID"];
                                                rowFind["STORE_ID"] = r["STORE_ID"];
                                                rowFind[ProjectConstant.COLUMN_BANK_ACCOUNT_NUMBER] = r[ProjectConstant.COLUMN_BANK_ACCOUNT_NUMBER];
                                                rowFind[ProjectConstant.COLUMN_BANK_ACCOUNT_HOLDER] = r[ProjectConstant.COLUMN_BANK_ACCOUNT_HOLDER];
                                                rowFind[ProjectConstant.COLUMN_BANK_PLACE] = r[ProjectConstant.COLUMN_BANK_PLACE];
                                                rowFind.EndEdit();
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (_index > CommonConstant.INT_ZER0)
                    {
                        psn.UpdateData();
                    }
                }
            }
            catch (GARRERIA.Base.Systems.GARRERIAException ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Sets the same effective date on every non-Deleted row and derives each expiration as
        /// that date plus the row's COLUMN_MONTHS_ADD months. DateTime.AddMonths keeps the day
        /// unless the target month is shorter, then uses its last day, so the 31st plus one month
        /// lands on the last day of a 30-day month. Zero months gives an expiration equal to the
        /// effective date, and a DBNull month count makes Convert.ToInt32 throw
        /// InvalidCastException.
        /// </summary>
        public void UpdateDate_Effective( DateTime effective_date)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[ProjectConstant.COLUMN_EFFECTIVE_DAY] = effective_date;

                    int months_add = Convert.ToInt32(row[ProjectConstant.COLUMN_MONTHS_ADD]);

                    row[ProjectConstant.COLUMN_EXPIRATION_DAY] = effective_date.AddMonths(months_add);

                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Recomputes one row's expiration from its own effective date; a month count of zero or
        /// less leaves the expiration as it was and skips EndEdit, and a Deleted row is ignored.
        /// Convert.ToDateTime throws InvalidCastException on a DBNull effective date.
        /// </summary>
        public void UpdateDate_Expiration(DataRow row)
        {
            if (row.RowState != DataRowState.Deleted)
            {
                int months_add = Convert.ToInt32(row[ProjectConstant.COLUMN_MONTHS_ADD]);
                if (months_add > CommonConstant.INT_ZER0)
                {
                    row[ProjectConstant.COLUMN_EXPIRATION_DAY] = Convert.ToDateTime(row[ProjectConstant.COLUMN_EFFECTIVE_DAY]).AddMonths(months_add);
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Sets COLUMN_SELECT to whether any data_types column differs from its STRING_NAME twin on
        /// this row and returns the same flag. With no data_types rows, or none reporting a change,
        /// the flag is set to false. Both cells go through Convert.ToDecimal, which throws
        /// InvalidCastException on DBNull, so each listed column and its twin need values.
        /// </summary>
        public bool Check_Change(DataRow row)
        {
            foreach (DataRow rowsalary in (DataSet.Tables["data_types"].Rows))
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (rowsalary.RowState != DataRowState.Deleted)
                    {
                        // Example: a data_types row SAL_X compares row["SAL_X"] with row["SAL_X" +
                        // STRING_NAME] as decimals; the first pair Functions.HasChanges reports as
                        // changed ends the loop.
                        if (GARRERIA.Base.Utilities.Functions.HasChanges( Convert.ToDecimal(row[rowsalary["Column_Name"].ToString()]) , Convert.ToDecimal(row[rowsalary["Column_Name"].ToString() + ProjectConstant.STRING_NAME])))
                        {
                            row[CommonConstant.COLUMN_SELECT] = true;
                            row.EndEdit();
                            return true;
                        }
                    }
                }
            }
            row[CommonConstant.COLUMN_SELECT] = false;
            row.EndEdit();
            return false;

        }

        /// <summary>
        /// Counts the selected, non-Deleted rows that have an effective date and returns their ids
        /// and names as quoted, comma-terminated lists through the ref parameters, which are
        /// emptied first. Example: two such rows with ids 5 and 7 and names A and B give
        /// "'5','7',", "'A','B'," and a return of 2.
        /// </summary>
        public int Count_Selects( ref string list_employee_id, ref string list_employee_name)
        {
            list_employee_id = string.Empty;
            list_employee_name = string.Empty;
            int count = CommonConstant.INT_ZER0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToBoolean(row[CommonConstant.COLUMN_SELECT]))
                    {
                        // A DBNull effective date gives "" through ToString and fails the length
                        // test, so such rows are neither listed nor counted; a DBNull select cell
                        // above makes Convert.ToBoolean throw InvalidCastException.
                        if (row[ProjectConstant.COLUMN_EFFECTIVE_DAY] != null)
                        {
                            if (row[ProjectConstant.COLUMN_EFFECTIVE_DAY].ToString().Length > CommonConstant.INT_ZER0)
                            {
                                list_employee_id = list_employee_id + "'" + row[ProjectConstant.COLUMN_EMPLOYEE_ID].ToString() + "',";
                                list_employee_name = list_employee_name + "'" + row[ProjectConstant.COLUMN_EMPLOYEE_NAME].ToString() + "',";
                                count += CommonConstant.INT_ONE_POS;
                            }
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Runs the base checks first, then throws a GARRERIAException for the first non-Deleted
        /// row with an empty employee id, effective date or salary level, tested in that order.
        /// Values are trimmed, so whitespace-only text counts as empty, and DBNull gives "" through
        /// ToString.
        /// </summary>
        public override void  CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int index = CommonConstant.INT_ZER0;

            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    if (row[ProjectConstant.COLUMN_EMPLOYEE_ID].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, ConstantClass.MSG_FIELD_ISEMPTY, TableName, ProjectConstant.COLUMN_EMPLOYEE_ID, index); 
                    }

                    if (row[ProjectConstant.COLUMN_EFFECTIVE_DAY].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, ConstantClass.MSG_FIELD_ISEMPTY, TableName, ProjectConstant.COLUMN_EFFECTIVE_DAY, index);
                    }

                    if (row[ProjectConstant.COLUMN_SALARY_LEVEL].ToString().Trim() == string.Empty)
                    {
                        throw new GARRERIAException(null, ConstantClass.MSG_FIELD_ISEMPTY, TableName, ProjectConstant.COLUMN_SALARY_LEVEL, index);
                    }
                }

                // Incremented outside the Deleted test, so index is the position in
                // DataTable.Rows: for rows valid, Deleted and missing salary level, the exception
                // reports index 2.
                index += CommonConstant.INT_ONE_POS;
            }
        }

    }
}
