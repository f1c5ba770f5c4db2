/*
 * Builds and fills the data table behind an employee name-card report. RunReport first rewrites
 * the inherited filter string into a SQL WHERE clause over employee codes and organizations, then
 * runs the query with the report period and a default employee status. It then fills each row with
 * localized surname text and organization levels 4 to 7, and hands off to the inherited
 * data-source and parameter steps. GetParameter answers the names listed by GetPrarameterList, and
 * InitializeComponent creates three empty bands.
 */
namespace GARRERIA.HRMUI.HR
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Drawing.Printing;
	using DevExpress.XtraReports.UI;
	using GARRERIA.Base.Business;
	using GARRERIA.Base.Classes;
	using GARRERIA.Base.Forms;
	using GARRERIA.Base.Systems;
	using GARRERIA.Base.Utilities;
	using GARRERIA.HRMBusiness.HR;

	public class Rpt_Employee_NameCard : TransactionOutput
	{
		private IContainer components = null;
		private DetailBand Detail;
		private PageHeaderBand PageHeader;
		private PageFooterBand PageFooter;

		public Rpt_Employee_NameCard()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Passes null as the second base argument; unlike the parameterless constructor, this one
		/// does not call InitializeComponent.
		/// </summary>
		public Rpt_Employee_NameCard(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
		{
			
		}

		public override void RunReport()
		{
			// Runs first so that DataTable is loaded before the two inherited calls that follow.
			this.ModifyFilterString();
			this.SetDataSource();
			this.SetParameter();
		}

		private void ModifyFilterString()
		{
			string[] currFilterParam = Functions.ParseStringbySymbol(this.mFilterString, "where");
			string employeeCodeFilter = string.Empty;
			string orgFilter = string.Empty;
			for (int i = 0; i < currFilterParam.GetLength(0); i++)
			{
				// An organization clause may hold several comma-separated ids; each id is either
				// quoted as it is, or replaced by an IN clause over the child organizations
				// returned for it.
				if (currFilterParam[i].IndexOf("Org_id") >= 0)
				{
					string strListOrg = string.Empty;
					string[] arrParam = currFilterParam[i].Split(',');
					for (int 
						j = 0; j < arrParam.Length; j++)
					{
						strListOrg = Dm_HR_Organization.GetChildOrganization_HR(this.GARRERIAMain, arrParam[j]);
						if (string.IsNullOrEmpty(strListOrg))
						{
							arrParam[j] = string.Format("{0}{1}{0}", "'", arrParam[j]);
						}
						else
						{
							arrParam[j] = string.Format(" Pr_Employees.Org_id In({0}{1}{0}) ", "'", strListOrg);
						}
					}

					// Rejoins the rewritten pieces with no separator, so the original commas are
					// dropped here.
					currFilterParam[i] = string.Empty;
					for (int j = 0; j < arrParam.Length; j++)
					{
						currFilterParam[i] += arrParam[j];
					}

					// strListOrg holds the result for the last piece only, so this replacement
					// depends on that piece alone.
					if (!string.IsNullOrEmpty(strListOrg))
					{
						currFilterParam[i] = currFilterParam[i].Replace(",", " ");
					}
				}
			}

			for (int i = 0; i < currFilterParam.GetLength(0); i++)
			{
				// Clauses are sorted into two groups by the key they contain; within each group
				// they are joined with " or".
				string sParam = currFilterParam[i];
				if (sParam.IndexOf("Org_id") > 0)
				{
					orgFilter = orgFilter + sParam + " or";
				}

				if (sParam.IndexOf("Employee_Code") > 0)
				{
					employeeCodeFilter = employeeCodeFilter + sParam + " or";
				}
			}

			if (orgFilter.Length > 0)
			{
				// Removing two characters strips the final "or" and keeps its leading space, so "A
				// or B or" becomes "A or B ".
				orgFilter = orgFilter.Substring(0, orgFilter.Length - 2);
				// The second Replace collapses the doubled prefix produced when a clause was
				// already qualified, such as the IN clauses built above.
				orgFilter = orgFilter.Replace("Org_id", "Pr_Employees.Org_id").Replace("Pr_Employees.Pr_Employees.Org_id", "Pr_Employees.Org_id");
			}

			if (employeeCodeFilter.Length > 0)
			{
				employeeCodeFilter = employeeCodeFilter.Substring(0, employeeCodeFilter.Length - 2);
				employeeCodeFilter = employeeCodeFilter.Replace("Employee_Code", "Pr_Employees.Employee_Code");
			}

			// "1 = 1" marks an empty group, and the checks below compare against this exact text.
			if (orgFilter.Length == 0)
			{
				orgFilter = "1 = 1";
			}

			if (employeeCodeFilter.Length == 0)
			{
				employeeCodeFilter = "1 = 1";
			}

			// Each non-empty group is added followed by " or "; the last four characters are cut
			// afterwards. For example, "( E or O or " becomes "( E or O", and then " )" closes it.
			string custquery = SQLStore.Get_Employee_NameCard_Info.Rpt_Get_Employee_Info + "where 1=1 and ( ";
			if (!employeeCodeFilter.Equals("1 = 1"))
			{
				custquery = custquery + employeeCodeFilter + " or ";
			}

			if (!orgFilter.Equals("1 = 1"))
			{
				custquery = custquery + orgFilter + " or ";
			}

			if (employeeCodeFilter.Equals("1 = 1") && orgFilter.Equals("1 = 1"))
			{
				custquery = custquery + "1 = 1";
			}
			else
			{
				custquery = custquery.Substring(0, custquery.Length - 4);
			}

			custquery = custquery + " )";
			custquery = custquery + " AND Pr_Employees.DELETED = 0";

			DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(custquery);
			// The named parameters dayStart, dayEnd and EmpStatus must match placeholders in the
			// stored query text.
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "dayStart", DbType.DateTime, this.ReportPeriod.DayStart);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "dayEnd", DbType.DateTime, this.ReportPeriod.DayEnd);
			this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "EmpStatus", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));

			this.DataTable = this.GARRERIAMain.DbMain.LoadDataTable(dbCommand, this.tablename);

			foreach (DataRow row in this.DataTable.Rows)
			{
				// The stored surname value is appended to the "Last_Name" prefix to form the
				// message key, and the localized text replaces the value.
				row["Last_Name"] = this.GARRERIAMain.MsgManager.Localize("Last_Name" + row["Last_Name"].ToString());

				string sGroup = string.Empty;

				// Levels 4 and 5 are read twice, once for each language; the out value gives the
				// level's name column, and levels 6 and 7 pass an empty language.
				row["Branch_G"] = Dm_HR_Organization.GetPrOrgLevel(this.GARRERIAMain, 4, row["Org_id"].ToString(), out sGroup, Language.VN);
				row["BranchName_G"] = sGroup;
				row["MainProject_G"] = Dm_HR_Organization.GetPrOrgLevel(this.GARRERIAMain, 5, row["Org_id"].ToString(), out sGroup, Language.VN);
				row["MainProjectName_G"] = sGroup;

				row["Branch_GEng"] = Dm_HR_Organization.GetPrOrgLevel(this.GARRERIAMain, 4, row["Org_id"].ToString(), out sGroup, Language.EN);
				row["BranchName_GEng"] = sGroup;
				row["MainProject_GEng"] = Dm_HR_Organization.GetPrOrgLevel(this.GARRERIAMain, 5, row["Org_id"].ToString(), out sGroup, Language.EN);
				row["MainProjectName_GEng"] = sGroup;

				row["Division_G"] = Dm_HR_Organization.GetPrOrgLevel(this.GARRERIAMain, 6, row["Org_id"].ToString(), out sGroup, string.Empty);
				row["DivisionName_G"] = sGroup;
				row["Office_G"] = Dm_HR_Organization.GetPrOrgLevel(this.GARRERIAMain, 7, row["Org_id"].ToString(), out sGroup, string.Empty);
				row["OfficeName_G"] = sGroup;

				row.EndEdit();
				// AcceptChanges leaves the filled rows in the unchanged state, so these derived
				// values are not seen as pending edits.
				row.AcceptChanges();
			}
		}

		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{
				case "DateFromDay":
				case "DateFromMonth":
				case "DateFromYear":
				case "DateToDay":
				case "RecordLine":
					// These values come from SystemVars and are trimmed.
					return ((this.GARRERIAMain.SystemVars[paraname]).ToString()).Trim();
				case "Header1":
					return this.GARRERIAMain.ResourceManager["Header1", "Header1"];
				case "ReportDate":
				{
					// Joins eleven parts into the form "<DateD> day <DateM> month <DateY> year",
					// using localized labels and today's date.
					string[] returnValue = new string[11];
					returnValue[0] = this.GARRERIAMain.MsgManager.Localize("DateD");
					returnValue[1] = " ";
					returnValue[2] = DateTime.Today.Day.ToString();
					returnValue[3] = " ";
					returnValue[4] = this.GARRERIAMain.MsgManager.Localize("DateM");
					returnValue[5] = " ";
					returnValue[6] = DateTime.Today.Month.ToString();
					returnValue[7] = " ";
					returnValue[8] = this.GARRERIAMain.MsgManager.Localize("DateY");
					returnValue[9] = " ";
					returnValue[10] = DateTime.Today.Year.ToString();

					return string.Concat(returnValue);
				}
			}

			// Any name not handled above yields an empty string.
			return string.Empty;
		}

		/// <summary>
		/// The names listed here are the same ones GetParameter handles.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList paraList = new ArrayList();
			paraList.Add("DateFromDay");
			paraList.Add("DateFromMonth");
			paraList.Add("DateFromYear");
			paraList.Add("DateToDay");
			paraList.Add("RecordLine");
			paraList.Add("Header1");
			paraList.Add("ReportDate");

			return paraList;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates detail, page header and page footer bands, each 30 high, with no controls in
		/// them.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DetailBand();
			this.PageHeader = new PageHeaderBand();
			this.PageFooter = new PageFooterBand();
			((ISupportInitialize)this).BeginInit();
			this.Detail.Height = 30;
			this.Detail.Name = "Detail";
			this.PageHeader.Height = 30;
			this.PageHeader.Name = "PageHeader";
			this.PageFooter.Height = 30;
			this.PageFooter.Name = "PageFooter";
			this.Bands.AddRange(new Band[] { this.Detail, this.PageHeader, this.PageFooter });
			this.Version = "20.2";
			((ISupportInitialize)this).EndInit();
		}
	}
}
