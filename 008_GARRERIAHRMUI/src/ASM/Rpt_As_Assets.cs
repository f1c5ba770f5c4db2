/*
 * Loads the data for a per-record report: a main table named by tablename, three detail tables
 * (v_xl2, v_xl3, v_xl6) and a generated table of QR-code images (v_xl1), all linked to the main
 * table by pr_key. The records come from a caller-supplied DataSet, a single key, a list of keys,
 * or with no filter when neither is given. Each data-loading constructor runs CreateDataSet, then
 * SetDataSource, then SetParameter, in that order. The fields key and list_key choose the filter,
 * and dataSet holds the result. GetParameter turns report parameter names into text from system
 * variables and lookups.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.IO;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Drawing.Imaging;
using System.Drawing;
using GARRERIA.HRMBusiness.HR;
using System.Collections.Generic;
namespace GARRERIA.HRMUI.ASM
{
	public class Rpt_As_Assets : TransactionOutput 

	{
		#region variables
		/// <summary>
		/// Key of a single record to print; when it is non-null it takes priority over list_key in
		/// every query of CreateDataSet.
		/// </summary>
		private string key = null;
		private DataSet dataSet;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Starts as an empty list, so the Count checks in CreateDataSet work for constructors that
		/// never assign it.
		/// </summary>
		List<string> list_key = new List<string>();
		#endregion
		#region "init"
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		public Rpt_As_Assets():base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Uses the caller's DataSet as it is: CreateDataSet returns early, so no detail tables, QR
		/// table or relations are added to it.
		/// </summary>
		public Rpt_As_Assets(GARRERIAMain garreriaMain,string tablename,string filename,int numberblank,DataSet dataset)
			: base (garreriaMain,null,null,tablename, filename,numberblank)
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
			
			// Create Query	and Execute	Query		
			CreateDataSet(dataset);
			
			// Xac dinh data source
			this.SetDataSource();
			// Gan gia tri truyen tu man hinh vao report
			this.SetParameter();
		}

        public Rpt_As_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Must be assigned before CreateDataSet runs, because that method reads key to pick
            // its queries and parameters.
            key = pr_key;
            dataSet = new DataSet();

            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();

            // Create Query	and Execute	Query		
            CreateDataSet(null);

            // Xac dinh data source
            this.SetDataSource();
            // Gan gia tri truyen tu man hinh vao report
            this.SetParameter();
        }

        public Rpt_As_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, List<string> list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Assigned before CreateDataSet so the key list is in place when the queries are
            // built.
            list_key = list_pr_key;
            dataSet = new DataSet();

            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();

            // Create Query	and Execute	Query		
            CreateDataSet(null);

            // Xac dinh data source
            this.SetDataSource();
            // Gan gia tri truyen tu man hinh vao report
            this.SetParameter();
        }

        /// <summary>
        /// With a DataSet given, only binds DataTable to it. Otherwise it fills a new DataSet with
        /// four query results, builds v_xl1 from the main rows, and relates every table to the main
        /// one by pr_key.
        /// </summary>
        private void CreateDataSet(DataSet dataset = null)
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            if (dataset != null)
            {
                this.dataSet = dataset;
                DataTable = this.dataSet.Tables[tablename];
                return;
            }
            dataSet = new DataSet();

            // A single key uses its own main query; otherwise the base query gets the list clause
            // appended only when list_key has items, so a null key with an empty list loads every
            // row.
            if (key != null)
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY;
            }
            else
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA;
                if (list_key.Count > 0)
                {
                    sql += HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
                }
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (key != null)
            {
                // The main single-key query binds one @pr_key value, while the detail queries
                // below bind the same key through the list parameter.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@pr_key", DbType.Int32, key);
            }
            else if (list_key.Count > 0)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, list_key, DbType.String);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, tablename);
            DataTable = this.dataSet.Tables[tablename];

            if (key != null)
            {
                // In single-key mode the detail queries reuse the list clause, and the key is
                // wrapped in a one-element list at the binding step.
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_XL_2 + HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
            }
            else
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_XL_2;
                if (list_key.Count > 0)
                {
                    sql += HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
                }
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (key != null)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, new List<string> { key }, DbType.String);
            }
            else if (list_key.Count > 0)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, list_key, DbType.String);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, "v_xl2");

            if (key != null)
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_XL_3 + HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
            }
            else
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_XL_3;
                if (list_key.Count > 0)
                {
                    sql += HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
                }
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (key != null)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, new List<string> { key }, DbType.String);
            }
            else if (list_key.Count > 0)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, list_key, DbType.String);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, "v_xl3");

            if (key != null)
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_XL_6 + HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
            }
            else
            {
                sql = HRM_Rpt_Payroll_Print.SELECT_DATA_XL_6;
                if (list_key.Count > 0)
                {
                    sql += HRM_Rpt_Payroll_Print.SELECT_DATA_PR_KEY_LIST;
                }
            }
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (key != null)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, new List<string> { key }, DbType.String);
            }
            else if (list_key.Count > 0)
            {
                dbCommand.AddArrayParameters<string>(HRM_Rpt_Payroll_Print.PARAM_LIST_ID, list_key, DbType.String);
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, dataSet, "v_xl6");
            // Holds one row per main-table row: its pr_key and a JPEG image of a QR code built
            // from that row.
            DataTable xlTable = new DataTable("v_xl1");
            DataColumn dc = new DataColumn("pr_key", typeof(System.Int32));
            xlTable.Columns.Add(dc);
            dc = new DataColumn("qrcode", typeof(System.Byte[]));
            xlTable.Columns.Add(dc);
            string formatQrCode = string.Empty;
            // Any exception while reading the SYSTEM_QR_CODE system variable falls back to a
            // template that encodes only the row's pr_key.
            try
            {
                formatQrCode = GARRERIAMain.SystemVars["SYSTEM_QR_CODE"].ToString();
            }
            catch (Exception)
            {
                formatQrCode = "${pr_key}";
            }
            foreach (DataRow item in DataTable.Rows)
            {
                DataRow nrow = xlTable.NewRow();
                nrow["pr_key"] = item["pr_key"];
                string requestStr = formatQrCode;
                // Each "${column}" in the template becomes that row's value; with the default
                // template and pr_key 15 the text is "15". Contains tests only the bare column
                // name, and Replace changes nothing unless the braced form is present.
                foreach (DataColumn col in DataTable.Columns)
                {
                    if (requestStr.Contains(col.ColumnName))
                    {
                        requestStr = requestStr.Replace("${" + col.ColumnName + "}", item[col.ColumnName].ToString());
                    }
                }
                // Text starting with "http" in any letter case is built as a link QR code; any
                // other text is built as a plain-string QR code.
                if (!requestStr.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    nrow["qrcode"] = BitmapToByteArray(QRCodeUtil.CreateFromString(requestStr));
                }
                else
                {
                    nrow["qrcode"] = BitmapToByteArray(QRCodeUtil.CreateFromLink(requestStr));
                }

                xlTable.Rows.Add(nrow);
            }
            // Marks the generated rows as unchanged so they look like loaded data, not pending
            // inserts.
            xlTable.AcceptChanges();
            dataSet.Tables.Add(xlTable);

            //  Tao moi quan he
            DataRelation dr1 = new DataRelation("rel_data_v_xl2",
                dataSet.Tables[tablename].Columns["pr_key"],
                dataSet.Tables["v_xl2"].Columns["pr_key"]);
            // Adding a relation also puts a unique constraint on the main table's pr_key and a
            // foreign key on the child. Add throws if the main table repeats a pr_key, if a child
            // pr_key has no parent row, or if the two column types differ; v_xl1 uses Int32.
            dataSet.Relations.Add(dr1);
            dr1 = new DataRelation("rel_data_v_xl3",
                dataSet.Tables[tablename].Columns["pr_key"],
                dataSet.Tables["v_xl3"].Columns["pr_key"]);
            dataSet.Relations.Add(dr1);

            dr1 = new DataRelation("rel_data_v_xl6",
                dataSet.Tables[tablename].Columns["pr_key"],
                dataSet.Tables["v_xl6"].Columns["pr_key"]);
            dataSet.Relations.Add(dr1);

            dr1 = new DataRelation("rel_data_v_xl1",
                dataSet.Tables[tablename].Columns["pr_key"],
                dataSet.Tables["v_xl1"].Columns["pr_key"]);
            dataSet.Relations.Add(dr1);
        }
        /// <summary>
        /// Encodes the bitmap as JPEG into memory and returns the bytes for the byte[] qrcode
        /// column.
        /// </summary>
        private byte[] BitmapToByteArray(Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
        #endregion
        #region "overide"
        /// <summary>
        /// Binds the report to the whole DataSet with the main table as its member, so the four
        /// relations stay reachable from it.
        /// </summary>
        public override void SetDataSource()
		{
			this.DataSource = dataSet;
			this.DataMember = tablename;
		}
		protected override string GetParameter(string paraname)
		{
            #region switch. Khong sua tay
            // Each case reads a system variable and trims it; a missing entry makes ToString
            // throw, and names with no case fall through to the empty string.
            switch (paraname)
			{
				case "REPORT_COMPANY_INFO":
					return GARRERIAMain.SystemVars["REPORT_COMPANY_INFO"].ToString().Trim();
                case "REPORT_COMPANY_INFO_EN":
                    return GARRERIAMain.SystemVars["REPORT_COMPANY_INFO_EN"].ToString().Trim();
                case "REPORT_COMPANY_BIRTHDAY":
                    return GARRERIAMain.SystemVars["REPORT_COMPANY_BIRTHDAY"].ToString().Trim();
                case "REPORT_COMPANY_CEO":
					return GARRERIAMain.SystemVars["REPORT_COMPANY_CEO"].ToString().Trim();
				case "REPORT_COMPANY_ADDRESS":
					return GARRERIAMain.SystemVars["REPORT_COMPANY_ADDRESS"].ToString().Trim();
                case "REPORT_COMPANY_ADDRESS_EN":
                    return GARRERIAMain.SystemVars["REPORT_COMPANY_ADDRESS_EN"].ToString().Trim();
                case "NGUOI_LAP":
                    return GARRERIAMain.SystemVars["NGUOI_LAP"].ToString().Trim();
                case "USERNAME":
                    // Builds a localized label, day, localized label, month, localized label and
                    // four-digit year, split by spaces; a day of 5 and month of 3 become "05" and
                    // "03". Element 0 is never set.
                    string[] p = new string[12];
                    p[1] = GARRERIAMain.MsgManager.Localize("Tháng");
                    p[2] = " ";
                    p[3] = DateTime.Today.Day.ToString("00");
                    p[4] = " ";
                    p[5] = GARRERIAMain.MsgManager.Localize("Thang");
                    p[6] = " ";
                    p[7] = DateTime.Today.Month.ToString("00");
                    p[8] = " ";
                    p[9] = GARRERIAMain.MsgManager.Localize("Năm");
                    p[10] = " ";
                    p[11] = DateTime.Today.Year.ToString("0000");
                    // String.Concat treats the unset null element as an empty string.
                    return String.Concat(p).ToString();
                case "REPORT_END_DATE":
					// Returns an employee name looked up from the REPORT_END_DATE system variable,
					// not a date.
					return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["REPORT_END_DATE"].ToString().Trim());
				case "REPORT_STRING_AT_DATE":
					// Looks up the current position for the same REPORT_END_DATE value as of
					// today.
					return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["REPORT_END_DATE"].ToString().Trim(), DateTime.Today);
			}
			#endregion
			// Every name without a case, including NGUOI_DUYET and REPORT_COMPANY_LOGO_FULLPATH
			// from the list below, yields an empty string.
			return "";
		}
		/// <summary>
		/// Names the twelve parameters the report asks for; the indexes that Add returns are
		/// ignored.
		/// </summary>
		public override System.Collections.ArrayList GetPrarameterList()
		{
			ArrayList prarameterList = new ArrayList();
            int ret;
            ret = prarameterList.Add("REPORT_COMPANY_INFO");
            ret = prarameterList.Add("REPORT_COMPANY_CEO");
            ret = prarameterList.Add("REPORT_COMPANY_BIRTHDAY");
            ret = prarameterList.Add("REPORT_COMPANY_ADDRESS");
            ret = prarameterList.Add("REPORT_COMPANY_INFO_EN");
            ret = prarameterList.Add("REPORT_COMPANY_ADDRESS_EN");
            ret = prarameterList.Add("NGUOI_LAP");
            ret = prarameterList.Add("NGUOI_DUYET");
            ret = prarameterList.Add("USERNAME");
            ret = prarameterList.Add("REPORT_COMPANY_LOGO_FULLPATH");
            ret = prarameterList.Add("REPORT_END_DATE");
            ret = prarameterList.Add("REPORT_STRING_AT_DATE");
            return prarameterList;
		}
		#endregion
		#region Dispose
		/// <summary>
		/// Disposes the designer container only on explicit disposal, then lets the base class
		/// release its own resources.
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
		#endregion
	}
}
