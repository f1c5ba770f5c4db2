/*
 * Builds the data and parameters for a recruitment request report. The constructor stores a key
 * and a manager, then fills the report's DataSet, and RunReport refills it before applying
 * parameters. With a manager, its header and detail tables are copied in and the header table
 * becomes the data member. Otherwise the single DataTable is copied and used. GetParameter answers
 * each name that GetPrarameterList returns.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.Recruitment;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace GARRERIA.HRMUI.Recruitment
{
	public class Rpt_Request_Recruitment : TransactionOutput
	{
		private Hr_Recruitment_Request_New_Manager hrManager = null;
		private System.ComponentModel.IContainer components = null;
		private string _pr_Key = string.Empty;
		public Rpt_Request_Recruitment()
		{
			InitializeComponent();
		}


		public Rpt_Request_Recruitment(GARRERIAMain garreriaMain, Hr_Recruitment_Request_New_Manager hrRec_New_Manager, System.Data.DataTable datatable, string tablename, string filename, int numberblank,  string _pr_key) : base(garreriaMain, hrRec_New_Manager, datatable, tablename, filename, numberblank)
		{

			// Both fields are set before SetDataSource because it reads hrManager to choose
			// between the manager's tables and the passed DataTable.
			this._pr_Key = _pr_key;
			this.hrManager = hrRec_New_Manager;
			SetDataSource();
		}

		public override void RunReport()
		{
			SetDataSource();
			SetParameter();
		}
		
		public override void SetDataSource()
		{
			this.DataSet = new DataSet();
			if (this.hrManager != null)
			{
				// Copy gives the report separate tables holding the same structure and rows as the
				// manager's tables.
				this.DataSet.Tables.Add(this.hrManager.DataSet.Tables[this.hrManager.Hr_Recruitment_New.TableName].Copy());
				this.DataSet.Tables.Add(this.hrManager.DataSet.Tables[this.hrManager.Hr_Recruitment_New_Detail.TableName].Copy());
			}
			else {if (this.DataSet != null)
			{
				this.DataSet.Tables.Add(this.DataTable.Copy());
			}}
			this.DataSource = this.DataSet;
			// The data member names a table just added: the header table when a manager exists,
			// otherwise the passed table.
			this.DataMember = this.hrManager != null ? this.hrManager.Hr_Recruitment_New.TableName : this.DataTable.TableName;
		}
		/// <summary>
		/// Any name not matched below yields an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			switch (paraname)
			{

                case "ComTitle":
					return GARRERIAMain.SystemVars[ "ComTitle" ].ToString().Trim();

				case "ComAddress":
					return GARRERIAMain.SystemVars["ComAddress"].ToString().Trim();

				case "ComTelePhone":
					return GARRERIAMain.SystemVars["ComTelePhone"].ToString().Trim();

				case "FaxNo":
					return GARRERIAMain.SystemVars["FaxNo"].ToString().Trim();

				case "@pr_key":
					return this._pr_Key;

				case "Company_Logo":
					return GARRERIAMain.ResourceManager.GetLocalizedText("GARRERIA.HRMUI.Recruitment.Logo-Mainside.png", "GARRERIA.HRMUI.Recruitment.Logo-Mainside.png");

				case "PrintDate":					
					// Joins the localized day, month and year words, each followed by a space and
					// its number; int ToString leaves the numbers unpadded.
					string[] printDateValue = { GARRERIAMain.MsgManager.Localize("day"), " ", DateTime.Today.Day.ToString(), " ",
						GARRERIAMain.MsgManager.Localize("Month"), " ", DateTime.Today.Month.ToString()," ",
						GARRERIAMain.MsgManager.Localize("Year"), " ", DateTime.Today.Year.ToString()
					};
					return string.Concat(printDateValue);
			}
			return "";
		}

		/// <summary>
		/// The seven names here match the cases GetParameter handles, so a name added to one must
		/// be added to the other.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
		    ArrayList listpara = new ArrayList();
			listpara.Add("ComTitle");
			listpara.Add("ComAddress");
            listpara.Add("ComTelePhone");
            listpara.Add("FaxNo");
            listpara.Add("@pr_key");
            listpara.Add("Company_Logo");
            listpara.Add("PrintDate");
            return listpara;
		}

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
		#region Designer
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
