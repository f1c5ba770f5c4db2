namespace GARRERIA.HRMUI.Systems
{
	/// <summary>
	/// Tóm tắt cho Rpt_Template_Info_LoginKey.
	/// </summary>
	public class Rpt_Template_Info_LoginKey : GARRERIA.Base.Forms.TransactionOutput
	{
		private string keyDevice;
		private string userId;
		private System.Data.DataSet dataSet;
		private bool distinct;

		public Rpt_Template_Info_LoginKey()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Khởi tạo
		/// </summary>
		/// <param name="garreriaMain">GARRERIA.Systems.GARRERIAMain</param>
		/// <param name="tablename">Tên bảng cần truy vấn</param>
		/// <param name="filename">Tên file</param>
		/// <param name="numberblank">Số số 0 trước mã sinh viên</param>
		/// <param name="keydevice">Loại thiết bị</param>		
		/// <param name="userid">userid</param>		
		public Rpt_Template_Info_LoginKey(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename,
			string filename, int numberblank, string keydevice, string userid)
			:
			base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			this.keyDevice = keydevice;
			this.userId = userid;
			dataSet = new System.Data.DataSet();
			InitializeComponent();
			// LoadData must run before SetDataSource and SetParameter, because the report binds to
			// the table that LoadData fills.
			LoadData();
			SetDataSource();
			SetParameter();
		}

		public Rpt_Template_Info_LoginKey(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename,
			string filename, int numberblank, bool distinct)
			:
			base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			this.distinct = distinct;
			dataSet = new System.Data.DataSet();
			InitializeComponent();
			LoadData();
			SetDataSource();
			SetParameter();
		}

		public override void SetDataSource()
		{
			this.DataSource = dataSet;
			this.DataMember = this.tablename;
		}

		/// <summary>
		/// Hàm tra ve du lieu cau truy van
		/// </summary>
		/// <param name="paraname">Tham số truy vấn</param>
		/// <returns>Kieu string</returns>
		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{
				case "EMPID":
					return (this.GARRERIAMain.SystemVars["EMPID"]).ToString().Trim();
				case "ORDERNO":
					return (this.GARRERIAMain.SystemVars["ORDERNO"]).ToString().Trim();
				case "REPORTDATE":
					// The date is built as label, day, month label, month, year label, year, each
					// separated by a space; for example on 5 March 2024 the day part is "5", the
					// month "3" and the year "2024", with no zero padding.
					string[] a = new string[6];
					a[0] = this.GARRERIAMain.MsgManager.Localize("Ngày");
					a[1] = " ";
					a[2] = System.DateTime.Today.Day.ToString();
					a[3] = " ";
					a[4] = this.GARRERIAMain.MsgManager.Localize("Tháng");
					a[5] = " ";
					string[] b = new string[6];
					b[0] = string.Concat(a);
					b[1] = System.DateTime.Today.Month.ToString();
					b[2] = " ";
					b[3] = this.GARRERIAMain.MsgManager.Localize("Năm");
					b[4] = " ";
					b[5] = System.DateTime.Today.Year.ToString();
					return string.Concat(b);
				case "USERFULLNAME":
					// The name and the position are both looked up by ORDERNO, not EMPID; the
					// position is the one held as of today.
					return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, (this.GARRERIAMain.SystemVars["ORDERNO"]).ToString().Trim());
				case "JOBTITLE":
					return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, (this.GARRERIAMain.SystemVars["ORDERNO"]).ToString().Trim(), System.DateTime.Today);
				default:
					break;
			}
			// Any name listed in GetPrarameterList but not handled above, such as DEPTCODE or
			// EMPCODE, returns an empty string.
			return "";
		}
		public override System.Collections.ArrayList GetPrarameterList()
		{
			System.Collections.ArrayList parameterlist = new System.Collections.ArrayList();
			int i = parameterlist.Add("EMPID");
			int i_ORDERNO = parameterlist.Add("ORDERNO");
			int i_REPORTDATE = parameterlist.Add("REPORTDATE");
			int i_USERFULLNAME = parameterlist.Add("USERFULLNAME");
			int i_DEPT_CODE = parameterlist.Add("DEPTCODE");
			int i_DEPT_NAME = parameterlist.Add("DEPTNAME");
			int i_BAGROUP_NAME = parameterlist.Add("BAGROUPNAME");
			int i_BRAND_NAME = parameterlist.Add("BRANDNAME");
			int i_BAGROUP_CODE = parameterlist.Add("BAGROUPCODE");
			int i_BRAND_CODE = parameterlist.Add("BRANDCODE");
			int i_REPORTDATENCC = parameterlist.Add("REPORTDATENCC");
			int i_JOBTITLE = parameterlist.Add("JOBTITLE");
			int i_EMPCODE = parameterlist.Add("EMPCODE");

			return parameterlist;
		}
		/// <summary>
		/// Hàm truy vấn dữ liệu báo cáo từ cơ sở dữ liệu
		/// </summary>
		public void LoadData()
		{
			string strsql = string.Empty;
			System.Data.Common.DbCommand iDbCommand = null;
			// The stored-procedure path runs only when both device and user are set, so it takes
			// priority over the distinct flag; if neither branch applies the data set stays empty
			// and the report binds to no table.
			if (keyDevice != null && userId != null)
			{
				strsql =
				"sp_Get_REPORT_TRANS_TIMEKEEPING";
				// The procedure name is sent through GetStoredProcCommand, so it runs with the
				// stored procedure command type and its parameters are bound to it.
				iDbCommand = this.GARRERIAMain.DbMain.GetStoredProcCommand(strsql);
				this.GARRERIAMain.DbMain.AddInParameter(iDbCommand,
				"USERID", System.Data.DbType.String, userId);
				this.GARRERIAMain.DbMain.AddInParameter(iDbCommand,
				"KEYDEVICE", System.Data.DbType.String, keyDevice);
				// The rows are loaded into a table named after tablename, which SetDataSource then
				// uses as DataMember, so both must use the same name.
				this.GARRERIAMain.DbMain.LoadDataSet(iDbCommand, dataSet, tablename);
			}
			else if (distinct)
			{
				// One row per distinct UserID from log rows with OK=1; the weekday columns start
				// at 0 and the three text columns start as empty strings, so the report layout
				// finds every column even without per-day data.
				strsql = "select DISTINCT  UserID, 0 as Sunday ,0 as Monday ,0 as Tuesday ,0 as Wednesday ," +
					"0 as Thursday ,0 as Friday ,0 as Saturday, '' as strErrors, '' as HaveBalance, '' as HaveAllBalance " +
					 "from[dbo].[Tmp_Attendance_Log]  where OK=1";
				iDbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
				this.GARRERIAMain.DbMain.LoadDataSet(iDbCommand, dataSet, tablename);
			}
		}
		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Dọn dẹp các tài nguyên đang được sử dụng.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Phương thức hỗ trợ cho Designer - không được điều chỉnh
		/// nội dung của phương thức này bằng trình soạn thảo mã.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
