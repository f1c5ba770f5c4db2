/*
 * Builds the data for a submission report form. LoadData fills one DataSet with catalog rows, the
 * matching evaluation submissions and a graded status table, and SetDataSource binds that DataSet
 * to the report base class. Each data constructor creates the DataSet, then runs LoadData,
 * SetDataSource and SetParameter in that order, since binding needs the filled tables. The
 * isDistinct flag chooses between reading every catalog row and reading only the row keyed by
 * p_PrKey. The first catalog row then drives the resource, type and format filters of the later
 * queries, and report parameters come from system variables through GetParameter.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.EVALUATION;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMUI.EVALUATION
{
	public class Rpt_Dm_Submission : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// Holds the catalog table under tablename, the "SUBMISSION" table, the status table and
		/// the relation between the first two. It is null after the parameterless constructor.
		/// </summary>
		private DataSet dsData;
		/// <summary>
		/// When true, LoadData reads all catalog rows and keys the submission query by the first
		/// row's key instead of p_PrKey.
		/// </summary>
		private bool isDistinct = false;

		System.ComponentModel.IContainer components;
		/// <summary>
		/// Used as CATALOG_KEY and EVALUATION_KEY in the non-distinct branch. It is also the
		/// evaluation-key fallback for the status lookup when no catalog row was loaded.
		/// </summary>
		private string p_PrKey = String.Empty;
		
		/// <summary>
		/// Creates the designer container only; dsData stays null and no data is loaded.
		/// </summary>
		public Rpt_Dm_Submission()
		{
			InitializeComponent();
		}

		/// <summary>
		/// isDistinct stays false here, so pr_key filters both the catalog read and the submission
		/// read.
		/// </summary>
		public Rpt_Dm_Submission(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			InitializeComponent();
			dsData = new DataSet();
			p_PrKey = pr_key;

			// LoadData must run before SetDataSource, which binds whatever dsData holds at that
			// point.
			LoadData();
			SetDataSource();
			SetParameter();
		}

		/// <summary>
		/// This constructor leaves p_PrKey empty, so the evaluation-key queries in LoadData
		/// take the first catalog row's key instead.
		/// </summary>
		public Rpt_Dm_Submission(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			InitializeComponent();
			isDistinct = distinct;
			dsData = new DataSet();

			LoadData();
			SetDataSource();
			SetParameter();
		}

		/// <summary>
		/// Doubles every single quote so localized text can sit inside an N'...' literal. For
		/// example, Don't becomes Don''t, and null becomes an empty string.
		/// </summary>
		private static string QuoteSqlText(string text)
		{
			return text == null ? string.Empty : text.Replace("'", "''");
		}

		public void LoadData()
		{
			string strSql = string.Empty;
			DbCommand cmd = null;
			if (isDistinct)
			{
				// Reads every catalog row, deduplicated, with TEXT2 set to the localized name of
				// its evaluation type. A VALUE5 matching none of the three type ids gets a null
				// TEXT2. Rows are sorted by VALUE1, which is exposed as FORMAT_CODE.
				string[] param = new string[] {
					"WITH X AS (SELECT * FROM CATALOGDETAIL)\nSELECT DISTINCT X.CATALOG_KEY SUBMISSION_KEY, X.RESOURCE_KEY, X.VALUE5, X.TEXT1, X.VALUE1 FORMAT_CODE,\n\tCASE WHEN X.VALUE5 = '",
					Evaluation_Type_Id.RECURRENT,
					"' THEN N'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText($"Evaluation_Type_Id.{Evaluation_Type_Id.RECURRENT}", "Recurrent")),
					"'\n\t\t WHEN X.VALUE5 = '",
					Evaluation_Type_Id.TOPIC,
					"' THEN N'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText($"Evaluation_Type_Id.{Evaluation_Type_Id.TOPIC}", "Topic")),
					"'\n\t\t WHEN X.VALUE5 = '",
					Evaluation_Type_Id.SUDDEN,
					"' THEN N'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText($"Evaluation_Type_Id.{Evaluation_Type_Id.SUDDEN}", "Sudden")),
					"'\n\tEND TEXT2\nFROM X ORDER BY X.VALUE1" };
				strSql = String.Concat(param);
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dsData, tablename);

				// The four localized labels are constants repeated on every row as TEXT1 to TEXT4.
				// Rows join submissions to catalog rows by type id and drop transaction status
				// 'N'.
				string[] param1 = new string[] {
					"SELECT DISTINCT Y.OFFICE_CODE, Y.EVL_KEY EVALUATION_KEY, X.RESOURCE_KEY, X.VALUE5, X.VALUE1 FORMAT_CODE,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.Format", "Format")),
					"' TEXT1,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.hr_evaluation_type", "Evaluation type")),
					"' TEXT2,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.LastUpdateDate", "Last update date")),
					"' TEXT3,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.LastUpdateBy", "Last update by")),
					"' TEXT4\nFROM EVL_SUBMISSION Y, CATALOGDETAIL X  WHERE X.VALUE5 = Y.EVL_TYPE_ID AND SUBMISSION_TRAN_STATUS <> 'N' AND Y.EVL_KEY = :EVALUATION_KEY ORDER BY X.VALUE1" };
				strSql = String.Concat(param1);
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				// Keyed by the first catalog row's SUBMISSION_KEY, or by an empty string when no
				// catalog row was loaded.
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "EVALUATION_KEY", DbType.String,
					this.dsData.Tables[tablename].Rows.Count > 0 ? this.dsData.Tables[tablename].Rows[0]["SUBMISSION_KEY"] : (object)string.Empty);
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dsData, "SUBMISSION");
			}
			else
			{
				// Same catalog query as the distinct branch, restricted to CATALOG_KEY = p_PrKey
				// and without DISTINCT.
				string[] param = new string[] {
					"WITH X AS (SELECT * FROM CATALOGDETAIL WHERE CATALOG_KEY = :CATALOG_KEY)\nSELECT X.CATALOG_KEY SUBMISSION_KEY, X.RESOURCE_KEY, X.VALUE5, X.TEXT1, X.VALUE1 FORMAT_CODE,\n\tCASE WHEN X.VALUE5 = '",
					Evaluation_Type_Id.RECURRENT,
					"' THEN N'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText($"Evaluation_Type_Id.{Evaluation_Type_Id.RECURRENT}", "Recurrent")),
					"'\n\t\t WHEN X.VALUE5 = '",
					Evaluation_Type_Id.TOPIC,
					"' THEN N'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText($"Evaluation_Type_Id.{Evaluation_Type_Id.TOPIC}", "Topic")),
					"'\n\t\t WHEN X.VALUE5 = '",
					Evaluation_Type_Id.SUDDEN,
					"' THEN N'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText($"Evaluation_Type_Id.{Evaluation_Type_Id.SUDDEN}", "Sudden")),
					"'\n\tEND TEXT2\nFROM X ORDER BY X.VALUE1" };
				strSql = String.Concat(param);
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "CATALOG_KEY", DbType.String, this.p_PrKey);
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dsData, tablename);

				string[] param1 = new string[] {
					"SELECT DISTINCT Y.OFFICE_CODE, Y.EVL_KEY EVALUATION_KEY, X.RESOURCE_KEY, X.VALUE5, X.VALUE1 FORMAT_CODE,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.Format", "Format")),
					"' TEXT1,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.hr_evaluation_type", "Evaluation type")),
					"' TEXT2,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.LastUpdateDate", "Last update date")),
					"' TEXT3,\nN'",
					QuoteSqlText(this.GARRERIAMain.ResourceManager.GetLocalizedText("Label.LastUpdateBy", "Last update by")),
					"' TEXT4\nFROM EVL_SUBMISSION Y, CATALOGDETAIL X  WHERE X.VALUE5 = Y.EVL_TYPE_ID AND SUBMISSION_TRAN_STATUS <> 'N' AND Y.EVL_KEY = :EVALUATION_KEY ORDER BY X.VALUE1" };
				strSql = String.Concat(param1);
				cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
				this.GARRERIAMain.DbMain.AddInParameter(cmd, "EVALUATION_KEY", DbType.String, this.p_PrKey);
				this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dsData, "SUBMISSION");
			}

			// The first catalog row supplies the resource, type, format and key for the two status
			// queries below.
			DataRow firstRow = null;
			if (this.dsData.Tables[tablename].Rows.Count > 0)
			{
				firstRow = this.dsData.Tables[tablename].Rows[0];
			}
			// With no catalog row, an office-code filter is appended to both status queries. Their
			// parameters then fall back to empty strings, or to p_PrKey for the evaluation key.
			string condition = firstRow != null ? string.Empty : " AND Y.OFFICE_CODE = '-1'";

			// Selects submissions of the same resource, type and format, newest transaction status
			// and date first. BuildParameterName produces the provider's placeholders, and their
			// names must match the AddInParameter calls below.
			string[] param2 = new string[] {
				"SELECT Y.* FROM EVL_SUBMISSION Y WHERE Y.RESOURCE_KEY = ",
				this.GARRERIAMain.DbMain.BuildParameterName("RESOURCE_KEY"),
				" AND Y.EVL_TYPE_ID = ",
				this.GARRERIAMain.DbMain.BuildParameterName("VALUE5"),
				" AND Y.FORMAT_CODE = ",
				this.GARRERIAMain.DbMain.BuildParameterName("FORMAT_CODE"),
				" AND Y.SUBMISSION_TRAN_STATUS <> 'N'",
				condition,
				" ORDER BY Y.SUBMISSION_TRAN_STATUS desc, Y.SUBMISSION_DATE desc" };
			strSql = String.Concat(param2);
			cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "RESOURCE_KEY", DbType.String, firstRow != null ? firstRow["RESOURCE_KEY"].ToString() : string.Empty);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "VALUE5", DbType.String, firstRow != null ? firstRow["VALUE5"].ToString() : string.Empty);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "FORMAT_CODE", DbType.String, firstRow != null ? firstRow["FORMAT_CODE"].ToString() : string.Empty);
			DataTable tblSubmission = this.GARRERIAMain.DbMain.LoadDataTable(cmd, GARRERIA.Base.Common.SubmissionStatus.TABLE_NAME);

			// Lookup of submissions for this evaluation and resource, used to grade each row of
			// tblSubmission.
			strSql = String.Concat("SELECT Y.SUBMISSION_KEY, Y.SUBMISSION_TRAN_STATUS, Y.SUBMISSION_STATUS_KEY, Y.SUBMISSION_DATE FROM EVL_SUBMISSION Y WHERE Y.EVL_KEY = :EVL_SUBMISSION_KEY AND Y.RESOURCE_KEY = :RESOURCE_KEY", condition, " AND Y.SUBMISSION_TRAN_STATUS <> 'N'");
			cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "EVL_SUBMISSION_KEY", DbType.String, firstRow != null ? firstRow["SUBMISSION_KEY"].ToString() : this.p_PrKey);
			this.GARRERIAMain.DbMain.AddInParameter(cmd, "RESOURCE_KEY", DbType.String, firstRow != null ? firstRow["RESOURCE_KEY"].ToString() : string.Empty);
			DataTable aux = this.GARRERIAMain.DbMain.LoadDataTable(cmd, Evl_Submission.TABLE_NAME);

			// For each submission with a match in aux by SUBMISSION_KEY, the newest match decides
			// a grade written into the column named by Evl_Resource.RESOURCE_KEY. The grade is 2
			// when both rows are APPROVED, 1 when both are CHECKED and 0 otherwise, and the
			// match's SUBMISSION_STATUS_KEY is copied in all three cases. Example: row CHECKED
			// with match APPROVED gives 0. Rows without a match keep their values.
			foreach (DataRow tblEmp in tblSubmission.Rows)
			{
				// Quotes are doubled because the key sits inside a DataTable.Select string
				// literal.
				DataRow[] is_exist = aux.Select("SUBMISSION_KEY = '" + tblEmp[Evl_Submission.SUBMISSION_KEY].ToString().Replace("'", "''") + "'", "SUBMISSION_DATE desc");
				if (is_exist.Length != 0)
				{
					if (is_exist[0][Evl_Submission.SUBMISSION_TRAN_STATUS].ToString() == Job_Tran_Status.APPROVED
						&& tblEmp[Evl_Submission.SUBMISSION_TRAN_STATUS].ToString() == Job_Tran_Status.APPROVED)
					{
						tblEmp[Evl_Resource.RESOURCE_KEY] = 2;
						tblEmp[Evl_Submission.SUBMISSION_STATUS_KEY] = is_exist[0][Evl_Submission.SUBMISSION_STATUS_KEY];
						continue;
					}

					if (is_exist[0][Evl_Submission.SUBMISSION_TRAN_STATUS].ToString() == Job_Tran_Status.CHECKED
						&& tblEmp[Evl_Submission.SUBMISSION_TRAN_STATUS].ToString() == Job_Tran_Status.CHECKED)
					{
						tblEmp[Evl_Resource.RESOURCE_KEY] = 1;
						tblEmp[Evl_Submission.SUBMISSION_STATUS_KEY] = is_exist[0][Evl_Submission.SUBMISSION_STATUS_KEY];
						continue;
					}
					tblEmp[Evl_Resource.RESOURCE_KEY] = 0;
					tblEmp[Evl_Submission.SUBMISSION_STATUS_KEY] = is_exist[0][Evl_Submission.SUBMISSION_STATUS_KEY];
				}
			}

			// Table names must be unique within a DataSet, so the status table is added only when
			// that name is not yet taken.
			if (!this.dsData.Tables.Contains(GARRERIA.Base.Common.SubmissionStatus.TABLE_NAME))
				this.dsData.Tables.Add(tblSubmission);

			// Links each catalog row to its submission rows. With default constraints, Add
			// requires SUBMISSION_KEY values to be unique in the catalog table and every
			// EVALUATION_KEY to exist there, and throws otherwise. A relation with this name can
			// exist only once per DataSet, so LoadData runs once per dsData.
			DataRelation relation = new DataRelation("SubmissionEmp_DataTable",
				this.dsData.Tables[tablename].Columns["SUBMISSION_KEY"],
				this.dsData.Tables["SUBMISSION"].Columns["EVALUATION_KEY"]);
			this.dsData.Relations.Add(relation);
		}


		private void copyCombinationDeptAndTeam(DataTable dt, DataTable dtForCopy)
		{
			foreach (DataRow row in dtForCopy.Rows)
			{
				DataRow newRow = row;
				dt.ImportRow(newRow);
				System.Data.EnumerableRowCollection<DataRow> query =
					from o in dsData.Tables[GARRERIA.Base.Common.SubmissionStatus.TABLE_NAME].AsEnumerable()
					where o[Evl_Submission.SUBMISSION_KEY].ToString() == newRow[Evl_Submission.VALUE1].ToString()
					orderby o[Evl_Submission.VALUE1]
					select o;
				if (query.Count<System.Data.DataRow>() > 0)
				{
					copyCombinationDeptAndTeam(dt, query.CopyToDataTable());
				}
			}
		}
		#region Input/Output Form Default

		/// <summary>
		/// The catalog table is the report's main member, and submission rows are reached through
		/// the relation.
		/// </summary>
		public override void SetDataSource()
		{
			this.DataSource = this.dsData;
			this.DataSet = this.dsData;
			this.DataMember = this.tablename;
		}

		/// <summary>
		/// Maps report parameter names to trimmed system variables. USERLONGNAME reads LGNNAME, and
		/// unknown names yield an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			string rtn = String.Empty;
			switch (paraname)
			{
                case "PRKEY":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PRKEY").ToString().Trim();
                case "USERNAME":
					return this.GARRERIAMain.SystemVars.GetSystemVar("USERNAME").ToString().Trim();
				case "USERLONGNAME":
					return this.GARRERIAMain.SystemVars.GetSystemVar("LGNNAME").ToString().Trim();
				case "JOBORGANNAME":
					return this.GARRERIAMain.SystemVars.GetSystemVar("JOBORGANNAME").ToString().Trim();
                 case "PRTEST":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PRTEST").ToString().Trim();
                case "COMJOB":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMJOB").ToString().Trim();
                case "PRTRAININGSUBTITLE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PRTRAININGSUBTITLE").ToString().Trim();


            }
            return "";
		}

		#region IParameter Members

		/// <summary>
		/// Lists the same seven names GetParameter handles, so adding a parameter means changing
		/// both.
		/// </summary>
		public override System.Collections.ArrayList GetPrarameterList()
		{
			ArrayList paramList = new ArrayList();
			int addedIndex = paramList.Add("USERNAME");
			addedIndex = paramList.Add("USERLONGNAME");
			addedIndex = paramList.Add("PRKEY");
			addedIndex = paramList.Add("JOBORGANNAME");
			addedIndex = paramList.Add("PRTEST");
			addedIndex = paramList.Add("COMJOB");
			addedIndex = paramList.Add("PRTRAININGSUBTITLE");

			return paramList;
		}

		#endregion

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
        
    }
}
