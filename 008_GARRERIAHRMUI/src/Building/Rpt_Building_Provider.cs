using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using System.ComponentModel;

namespace GARRERIA.HRMUI.Building
{
	/// <summary>
	/// Summary description for Rpt_Building_Provider.
	/// </summary>
	public class Rpt_Building_Provider : GARRERIA.Base.Forms.TransactionOutput
	{
		#region Fields
		private object pr_key;
		private DataSet dtsdata;
		private DataTable tblbuilding_provider;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor

		public Rpt_Building_Provider()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Khoi dong báo cáo Rpt_Building_Provider
		/// </summary>
		/// <param name="garreriaMain"></param>
		/// <param name="tablename">Tên bảng liên quan tới báo cáo</param>
		/// <param name="filename">Tên file báo cáo</param>
		/// <param name="numberblank">Số dòng trắng được in sẽ ít hỏn mốt</param>
		/// <param name="tblbuilding_provider"></param>
		public Rpt_Building_Provider(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tblbuilding_provider):
			base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			dtsdata = new DataSet();
			this.tblbuilding_provider = tblbuilding_provider;
			InitializeComponent();
			// Data must be loaded and related before SetDataSource binds the report to it, and
			// parameters are set last.
			GetDataSource(this.tblbuilding_provider);
			SetDataSource();
			SetParameter();
		}

		/// <summary>
		/// Hàm khởi tạo
		/// </summary>
		/// <param name="garreriaMain"></param>
		/// <param name="tablename"></param> Tên bảng được phép sửa, thêm trong báo cáo này
		/// <param name="filename"></param> Tên báo cáo lưu trên đĩa
		/// <param name="numberblank">Khởi đầu khi in</param>
		/// <param name="pr_key"></param>
		public Rpt_Building_Provider(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key):
			base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			this.pr_key = pr_key;
			dtsdata = new DataSet(); 
			InitializeComponent();
			GetDataSource(null);
			SetDataSource();
			SetParameter();	
		}

		private void GetDataSource(DataTable tblhr_building_provider)
		{
			string sql = string.Empty; 
			System.Data.Common.DbCommand cmdselect = null;
			
			// A supplied table is copied in under TBL_BUILDING_PROVIDER and its provider tables are
			// loaded unfiltered; a null pr_key with no table skips every query.
			if (tblhr_building_provider != null)
			{
				DataTable tblcopy = tblhr_building_provider.Copy();
				tblcopy.TableName = Tables.TBL_BUILDING_PROVIDER;
				dtsdata.Tables.Add(tblcopy);

				sql = "SELECT a.*, b.Building_Id FROM " + Tables.TBL_PROVIDER + " a INNER JOIN " + Tables.TBL_BUILDING_PROVIDERSTRUCTURE + " b ON a.Provider_Code = b.Provider_Code";
				cmdselect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				GARRERIAMain.DbMain.LoadDataSet(cmdselect, dtsdata, Tables.TBL_PROVIDER);

				sql = "SELECT * FROM " + Tables.TBL_BUILDING_PROVIDERSTRUCTURE;
				cmdselect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
				GARRERIAMain.DbMain.LoadDataSet(cmdselect, dtsdata, Tables.TBL_BUILDING_PROVIDERSTRUCTURE);
			}
			if (tblhr_building_provider == null) 
				if (pr_key !=null)
				{
					// Building_Id is always passed as a bound Int32 parameter, so pr_key must
					// convert to an int.
					sql = "SELECT * FROM " + Tables.TBL_BUILDING_PROVIDER + " WHERE Building_Id = " + GARRERIAMain.BuildParameterName("Building_Id");
					cmdselect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(cmdselect, "Building_Id", DbType.Int32, pr_key);
					GARRERIAMain.DbMain.LoadDataSet(cmdselect, dtsdata, Tables.TBL_BUILDING_PROVIDER);				

					// The provider rows get Building_Id from the join so they can be child rows of
					// the building in the BuildingVsProviderDetail relation; a provider linked
					// twice to the same building appears twice.
					sql = "SELECT a.*, b.Building_Id FROM " + Tables.TBL_PROVIDER + " a INNER JOIN " + Tables.TBL_BUILDING_PROVIDERSTRUCTURE + " b ON a.Provider_Code = b.Provider_Code WHERE b.Building_Id = " + GARRERIAMain.BuildParameterName("Building_Id");
					cmdselect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(cmdselect, "Building_Id", DbType.Int32, pr_key);
					GARRERIAMain.DbMain.LoadDataSet(cmdselect, dtsdata, Tables.TBL_PROVIDER);				
			
					sql = "SELECT * FROM " + Tables.TBL_BUILDING_PROVIDERSTRUCTURE + " WHERE Building_Id = " + GARRERIAMain.BuildParameterName("Building_Id");
					cmdselect = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
					GARRERIAMain.DbMain.AddInParameter(cmdselect, "Building_Id", DbType.Int32, pr_key);
					GARRERIAMain.DbMain.LoadDataSet(cmdselect, dtsdata, Tables.TBL_BUILDING_PROVIDERSTRUCTURE);				
				}
	
			// The master column is looked up by the base-class table name while the data is loaded
			// under TBL_BUILDING_PROVIDER and bound through DataMember; both relations need that
			// name to match a table holding Building_Id, or the lookup returns null and the
			// relation constructor throws. No constraints are added, so provider rows of buildings
			// missing from a supplied table are simply not shown.
			DataRelation dt = new DataRelation("BuildingVsProviderDetail", dtsdata.Tables[tablename].Columns["Building_Id"], dtsdata.Tables[Tables.TBL_PROVIDER].Columns["Building_Id"], false);
			dtsdata.Relations.Add(dt);
			dt = new DataRelation("BuildingVsProvider", dtsdata.Tables[tablename].Columns["Building_Id"], dtsdata.Tables[Tables.TBL_BUILDING_PROVIDERSTRUCTURE].Columns["Building_Id"], false);
			dtsdata.Relations.Add(dt);


		}
		#endregion

		#region Ply methods

		/// <summary>
		/// Set DataSource for report
		/// </summary>
		public override void  SetDataSource()
		{
			DataSource = dtsdata;
			DataMember = Tables.TBL_BUILDING_PROVIDER;
		}

		/// <summary>
		/// Return the parameter when client ask many parameter
		/// name in string
		/// </summary>
		/// <param name="paraname">Parameter need asking</param>
		/// <returns>Parameter string</returns>
		protected override string GetParameter(string paraname)
		{
			if (paraname != null)
				switch (paraname)
				{
					// Each branch reads a SystemVars entry and calls ToString, so a missing entry
					// ends in an exception rather than an empty string.
					case Building_Provider_Report.P_Coptyright:
						return GARRERIAMain.SystemVars["Coptyright"].ToString().Trim();

					case Building_Provider_Report.P_ProgramVersion:
                        return GARRERIAMain.SystemVars["Version"].ToString().Trim();

					case Building_Provider_Report.P_CompanyNameNVN:
						return GARRERIAMain.SystemVars["CompanyNameNVN-voucherall-a4"].ToString().Trim();

					case Building_Provider_Report.P_Employee_Name:
						 // The user name and current position are looked up from the SystemVars
						 // "User" entry; the position is taken as of today.
						 return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["User"].ToString().Trim());

					case Building_Provider_Report.P_Employee_Position:
						return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["User"].ToString().Trim(), DateTime.Today);

					case Building_Provider_Report.P_Address:
						return GARRERIAMain.SystemVars["Address-a4"].ToString().Trim();

					case Building_Provider_Report.P_Telephone:
						return GARRERIAMain.SystemVars["Telephone"].ToString().Trim();

					case Building_Provider_Report.P_Facsimile:
						return GARRERIAMain.SystemVars["Facsimile"].ToString().Trim();

					// Builds text such as "<HCMC> 05 <MONTH> 03 <YEAR> 2024", day and month padded
					// to two digits and the year to four. Only the first eleven slots are filled;
					// Concat treats the remaining null slots as empty.
					case Building_Provider_Report.I_SaveDate:
						string[] sresult = new string[19];
						sresult[0] = GARRERIAMain.MsgManager.Localize(SharedTexts.HCMC);
						sresult[1] = SEPARATE_TEXT;
						sresult[2] = (DateTime.Today.Day).ToString("00");
						sresult[3] = SEPARATE_TEXT;
						sresult[4] = GARRERIAMain.MsgManager.Localize(SharedTexts.MONTH);
						sresult[5] = SEPARATE_TEXT;
						sresult[6] = DateTime.Today.Month.ToString("00");
						sresult[7] = SEPARATE_TEXT;
						sresult[8] = GARRERIAMain.MsgManager.Localize(SharedTexts.YEAR);
						sresult[9] = SEPARATE_TEXT;
						sresult[10] = DateTime.Today.Year.ToString("0000");

						return string.Concat(sresult);
					case Building_Provider_Report.P_Building_Id:
						return GARRERIAMain.SystemVars["Building_Id"].ToString().Trim();
				}
			// Names not handled above, and a null name, give an empty string.
			return "";
		}

		/// <summary>
		/// Return the parameter list perform to client
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList ar = new ArrayList();
			int p0 = ar.Add(Building_Provider_Report.P_Coptyright);
			int p1 = ar.Add(Building_Provider_Report.P_ProgramVersion);
			int p2 = ar.Add(Building_Provider_Report.P_Telephone);
			int p3 = ar.Add(Building_Provider_Report.P_Facsimile);
			int p4 = ar.Add(Building_Provider_Report.P_CompanyNameNVN);
			int p5 = ar.Add(Building_Provider_Report.P_Address);
			// P_CompanyName and P_TaxCode are offered here but have no case in GetParameter, so
			// they print as empty.
			int p6 = ar.Add(Building_Provider_Report.P_Building_Id);
			int p7 = ar.Add(Building_Provider_Report.P_CompanyName);
			int p8 = ar.Add(Building_Provider_Report.I_SaveDate);
			int p9 = ar.Add(Building_Provider_Report.P_TaxCode);
			int p10 = ar.Add(Building_Provider_Report.P_Employee_Name);
			int p11 = ar.Add(Building_Provider_Report.P_Employee_Position);

			return ar;
		}

		#endregion

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Creates only the component container; Dispose frees it when disposing is true.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
