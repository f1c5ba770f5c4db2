/*
 * Builds the data behind a candidate report page: one constructor filters by a single contract
 * key, the other by a WHERE condition from the caller, and both load contract rows joined with
 * person info before calling LoadParameter. GetParameter then answers template variables from
 * system settings and from the first loaded row. GetVarList names the variables the template may
 * ask for.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TempHtml
{
	public class Rpt_Hr_Candidate_Official : TemplateHtm
	{
		/// <summary>
		/// Empty means no key, and LoadData then filters by Condittion instead; any non-empty value
		/// must be GUID text.
		/// </summary>
		public object Pr_key = string.Empty;

		public Rpt_Hr_Candidate_Official( GARRERIAMain garreriaMain, object pr_key ) : base( garreriaMain, "RPT_HR_Candidate_Official" )
		{
			Report_File_Name = "Rpt_Hr_Candidate_Official.htm";

			Pr_key = pr_key;
	

			// Order matters: LoadData reads Pr_key, and it fills the data set that LoadParameter
			// and GetParameter read afterwards.
			LoadData();
			LoadParameter();
		}

		public Rpt_Hr_Candidate_Official (GARRERIAMain garreriaMain, string condition) : base(garreriaMain, "RPT_HR_Candidate_Official")
		{
			Report_File_Name = "Rpt_Hr_Candidate_Official.htm";
			// Pr_key stays empty on this path, so LoadData puts this condition text into the WHERE
			// clause.
			Condittion = condition;
			
			LoadData();
			LoadParameter();
		}

		/// <summary>
		/// The data argument is not read; the rows always come from the query below.
		/// </summary>
		public void LoadData(DataTable data = null)
		{
			string s = @"Select * From HR_Staff_Contracts inner join View_HR_Person_Info on HR_Staff_Contracts.Person_ID=View_HR_Person_Info.Person_ID Where {0}";
			// A key gives a parameterised filter, while the condition text is inserted into the
			// SQL exactly as given.
			string s2 = Pr_key.ToString() != string.Empty ? " HR_Staff_Contracts.Pr_key = @Pr_key " : Condittion;

		
			string sql=string.Format(s,s2);

			DbCommand aDBCommand = GARRERIAMain.DbMain.GetSqlStringCommand( sql );

			if (Pr_key.ToString() != string.Empty)
			{
				// Guid.Parse throws FormatException when the key is not GUID text, so the query
				// never runs for such a key.
				GARRERIAMain.DbMain.AddInParameter(aDBCommand, "Pr_key", DbType.Guid, Guid.Parse(Pr_key.ToString()));
			}

			GARRERIAMain.DbMain.LoadDataSet( aDBCommand, mDataSet, mTableName );
			DataTable = mDataSet.Tables[TableName];
		}

		public override string GetParameter( string paraname )
		{
			string sName= GARRERIAMain.SystemVars[ "Current_Database_Name" ].ToString();
			DataRow aDataRow = null;

			// Only the first row feeds row-based variables; with no rows aDataRow stays null and
			// QRCode yields an empty string.
			if ( mDataSet.Tables[mTableName].Rows.Count > 0 )
			{
				aDataRow = mDataSet.Tables[mTableName].Rows[0];
			}

			switch ( paraname )
			{
				case "Today":
					return GARRERIAMain.SystemVars[ "Today" ].ToString().Trim();
					break;

				case "SystemUserID":
					return GARRERIAMain.SystemVars[ "SystemUserID" ].ToString().Trim();
					break;

				case "SystemUserName":
					return GARRERIAMain.SystemVars[ "SystemUserName" ].ToString().Trim();
					break;

				case "CompanyName":
					return GARRERIAMain.SystemVars[ "CompanyName" ].ToString().Trim();
						break;

				case "Company_Name":
					return GARRERIAMain.SystemVars[ "Company_Name" ].ToString().Trim();
						break;

				case "Company_Address":
					return GARRERIAMain.SystemVars[ "Company_Address" ].ToString().Trim();
						break;

				case "Company_Logo":
					return GARRERIAMain.SystemVars[ "Company_Logo" ].ToString().Trim();
						break;

				case "QRCode":
					if (aDataRow != null)
					{
						// Puts the current database name and the first row's Pr_key into the QR
						// request text.
						var createQR = string.Format("http://api.qrserver.com/v1/create-qr-code/?size=150x150&data={0}||QT_HSM||{1}&amp;qzone=1", sName, aDataRow["Pr_key"], aDataRow["Record_Status"]);

						var result = "" + createQR + " --" + GARRERIAMain.ResourceManager.GetLocalizedText("QRCode", "creator").ToString() + "no-proxy";

						return result;
					}
					else
					{
						return "";
					}
					break;
			}
			// Names with no case, including Company_Phone and Print_By from GetVarList, resolve to
			// an empty string.
			return "";
		}

		public override List<string> GetVarList()
		{
			string[] s = { "Today", "SystemUserID","SystemUserName","CompanyName","Company_Logo", "Company_Name", "Company_Address", "Company_Phone","Print_By", "QRCode" };
			
			return new List<string>( s );
		}
	}
}
