/*
 * Builds a DevExpress report on the TransactionOutput base that loads maintenance ticket rows into
 * a DataSet, labels each row by its Sta_Af_Ser code and binds the DataSet to the report. Each data
 * constructor stores its inputs, creates the DataSet, then calls LoadData, SetDataSource and
 * SetParameter in that order, so binding happens only after every table is filled. LoadData also
 * adds the TableTitle and TablePO_Main tables, both filtered by the Theme_Name value read from
 * SysLanguageReports. GetPrarameterList names the header keys, and GetParameter maps each key to a
 * GARRERIAMain.SystemVars entry.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting.Preview;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
	public class Rpt_Asm_Mt_Maintenance_Ticket : TransactionOutput
	{
        /// <summary>
        /// Chooses the LoadData branch. Only the four-argument constructor sets it; the list
        /// constructor leaves it false, which runs the branch that binds List_Pr_Key, Start and
        /// End.
        /// </summary>
        private bool distinct = false;
        public DateTime Start;
        public DateTime End;
        private string List_Pr_Key = string.Empty;
        private string Theme_Name = string.Empty;
        /// <summary>
        /// When non-empty, adds the Sta_Rc&lt;&gt;'D' condition to the TablePO_Main query.
        /// </summary>
        private string CSS_Name = string.Empty;
        private DataSet dstReport;
		private System.ComponentModel.IContainer components;

		public Rpt_Asm_Mt_Maintenance_Ticket()
		{
		    // Builds only the designer container; dstReport stays null and no data is loaded.
		    InitializeComponent();
		}

        /// <summary>
        /// Khởi tạo báo cáo.
        /// </summary>
        /// <param name="garreriaMain">Đối tượng tham gia kết nối dữ liệu.</param>
        /// <param name="filename">Tên form báo cáo.</param>
        /// <param name="numberblank">Cấu hình có canh lề list view hay không.</param>
        /// <param name="List_Pr_Key">Danh sách khóa chính. </param>
        public Rpt_Asm_Mt_Maintenance_Ticket(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, string List_Pr_Key, DateTime Start, DateTime End)
            : base(garreriaMain, null, null, "SysLanguageReports", filename, numberblank)
		{
            this.List_Pr_Key = List_Pr_Key;
            this.Start = Start;
            this.End = End;
		    dstReport = new DataSet();
		    InitializeComponent();

			// LoadData must run first, because SetDataSource binds the DataSet as it stands.
			LoadData();
			SetDataSource();
			SetParameter();
		}

        public Rpt_Asm_Mt_Maintenance_Ticket(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "SysLanguageReports", filename, numberblank)
		{
		    dstReport = new DataSet();
            this.distinct = distinct;
		    InitializeComponent();

			LoadData();
			SetDataSource();
			SetParameter();
		}


        /// <summary>
        /// Nạp dữ liệu vào Table.
        /// </summary>
		public void LoadData()
        {
            string sql = string.Empty;
            string tbname = "TableRpt";
            DbCommand sel;
            if (distinct)
            {
                // This branch adds no parameters, so Start, End and List_Pr_Key are not sent.
                sql = Formular.GetSqlCommand("M0001Rpt_Asm_Maintenance_Ticket_By_List_Pr_Key", tbname, ";SELECT * FROM BM010 WHERE Sta_Rc<>'D' AND PO_Key<>'' AND PO_Key<>'None'");
                sel = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(sel, dstReport, tablename);
            }
            else
            {
                sql = Formular.GetSqlCommand("M0001Rpt_Asm_Maintenance_Ticket_Distinct",tbname, ";SELECT * FROM BM010 WHERE Sta_Rc<>'D' AND PO_Key<>'' AND PO_Key<>'None'");

                // With List_Pr_Key "A", both PR_KEY and PO_KEY must appear in the list. With an
                // empty key, only the PO_KEY condition remains.
                if (!string.IsNullOrEmpty(List_Pr_Key))
                    sql = Invariants.Concatenate(sql, " AND PR_KEY in(SELECT DISTINCT Sl From @ListSParameter(@List_Pr_Key))");

                sql = Invariants.Concatenate(sql, " AND PO_KEY in(SELECT DISTINCT Sl From @ListSParameter(@List_Pr_Key))");

                sel = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(sel, "@Start", DbType.DateTime, Start);
                GARRERIAMain.DbMain.AddInParameter(sel, "@End", DbType.DateTime, End);
                GARRERIAMain.DbMain.AddInParameter(sel, "@List_Pr_Key", DbType.String, List_Pr_Key);
                GARRERIAMain.DbMain.LoadDataSet(sel, dstReport, tablename);
            }

            // Overwrites Staff with a label: DN gives the warranty slip text, DG the maintenance
            // slip text and NT the repair slip text. Any other code, including empty, writes an
            // empty string.
            foreach (DataRow drv in dstReport.Tables[tablename].Rows)
            {
                string sta = string.Empty;
                var staAfter = drv["Sta_Af_Ser"].ToString();
                if (staAfter == "DN") sta = "Phiếu bảo hành."; 
                else if(staAfter == "DG") sta = "Phiếu bảo trì.";
                else if(staAfter == "NT") sta = "Phiếu sửa chữa.";

                drv["Staff"] = sta;
            }

            // Needs a SysLanguageReports table with at least one row; otherwise Rows[0] throws.
            Theme_Name = dstReport.Tables["SysLanguageReports"].Rows[0]["Theme_Name"].ToString();
            CSS_Name = dstReport.Tables["SysLanguageReports"].Rows[0]["CSS_Name"].ToString();

            #region Load Title
            // Produces blank Sta_Report and Title columns, one row per BM010 row whose PO_KEY is
            // in the list, loaded into TableTitle.
            sql = "Select '' Sta_Report, '' Title";
            if (!string.IsNullOrEmpty(Theme_Name.ToString())) sql = Invariants.Concatenate(sql, ", 'WinXP' Theme");

            sql = Invariants.Concatenate(sql, " from BM010 WHERE PO_KEY IN (SELECT DISTINCT Sl from @ListSParameter(@PO_Key))");

            DbCommand sel2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(sel2, "@PO_Key", DbType.String, Theme_Name.ToString());
            GARRERIAMain.DbMain.LoadDataSet(sel2, dstReport, "TableTitle");
            #endregion

            #region Load PO_Main.IndexKey
            // Loads each matching PO_Key, renamed to Pr_Key, into TablePO_Main.
            sql = "Select BM010.PO_Key Pr_Key from BM010 WHERE PO_KEY IN (SELECT DISTINCT Sl from @ListSParameter(@PO_Key))";
            if (!string.IsNullOrEmpty(CSS_Name.ToString())) sql = Invariants.Concatenate(sql, " AND Sta_Rc<>'D'");

            sel2 = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(sel2, "@PO_Key", DbType.String, Theme_Name.ToString());
            GARRERIAMain.DbMain.LoadDataSet(sel2, dstReport, "TablePO_Main");
            #endregion
        }
        /// <summary>
		/// Gán Source.
		/// </summary>
		public override void SetDataSource()
        {
            // Binds the whole DataSet; DataMember makes tablename the table the report's detail
            // rows read.
            DataSource = dstReport;
            DataMember = tablename;
        }
        /// <summary>
        /// Hàm khai báo thông số cho form báo cáo.
        /// </summary>
        /// <param name="paraname">Tên thông số.</param>
        protected override string GetParameter(string paraname)
        {
            // title, logo, sign and footer read SystemVars keys with different names; filename,
            // subtitle and subtitle1 use their own names. Any other name returns an empty string.
            switch (paraname)
            {
                case "filename": return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "title": return GARRERIAMain.SystemVars["report_title"].ToString().Trim();
                case "subtitle": return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "subtitle1": return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "logo": return GARRERIAMain.SystemVars["logo_path"].ToString().Trim();
                case "sign": return GARRERIAMain.SystemVars["sign_name"].ToString().Trim();
                case "footer": return GARRERIAMain.SystemVars["report_footer"].ToString().Trim();
            }
            return "";            
        }
        /// <summary>
        /// Hàm lấy danh sách thông số.
        /// </summary>
        /// <returns>Trả về kết quả.</returns>
        public override ArrayList GetPrarameterList()
        {
            // Keys are returned in the order they are added here.
            ArrayList header = new ArrayList();
            int ifilename = header.Add("filename");
            int ititle = header.Add("title");
            int isubtitle = header.Add("subtitle");
            int isubtitle1 = header.Add("subtitle1");
            int ilogo = header.Add("logo");
            int isign = header.Add("sign");
            int ifooter = header.Add("footer");
            return header;
        }

        /// <summary>
        /// Giải phóng tài nguyên cho đối tượng.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the designer container; finalizer calls go
			// straight to the base.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code Designer
		/// <summary>
		/// Creates an empty container that Dispose later releases.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
