/*
 * Builds and runs the SQL query that loads evaluation approval rows. LoadTable_ApprovalDetail
 * assembles a SELECT from GetSelectColumns and GetFromTables and limits it to three step kinds. It
 * then appends the condition text returned by GetSqlStatement, binds the parameters and loads the
 * result into a DataTable. The table gets a primary key and is passed to jt_Config to set its step
 * data. GetSqlStatement only returns fragments that start with " OR" or " AND", so it must be
 * appended after an existing WHERE condition.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.JobOfferManagement;

namespace GARRERIA.HRMBusiness.EVALUATION
{
	public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
	{

		/// <summary>
		/// Starts from an empty string and appends fragments from the current filter properties.
		/// When listPrKey is set and Step_Employee_Id is empty, the result stays empty.
		/// </summary>
		string GetSqlStatement()
		{
			string msql = string.Empty;
			// With no listPrKey, status, step employee, date range, evaluation type and employee
			// can all add fragments.
			if(string.IsNullOrEmpty(listPrKey))
			{
				if (!string.IsNullOrEmpty(Job_Tran_Status_Id))
				{
					if (Job_Tran_Status_Id == "03")
					{
						if (Job_Tran_Status_Id == "04")
						{
							string[] add = new string[6];
							add[0] = msql;
							add[1] = " OR (T.Asset_Group_Process_Id = '";
							add[2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECK;
							add[3] = "' AND T.Job_Tran_Status_Id = '";
							add[4] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.CHECKED;
							add[5] = "' AND T.OwnerTypeCode = '02')";
							msql = string.Concat(add);
						}
						else
						{
							// With status "03", this branch adds a single OR match on the status
							// parameter name.
							msql += " OR T.Job_Tran_Status_Id = '" + GARRERIAMain.BuildParameterName("@Job_Tran_Status_Id") + "'";
						}
					}
				}
				else
				{
					// With no status filter, draft rows, withdrawn rows and rows with the fixed
					// creator value are added as one OR group.
					string[] add = new string[6];
					add[0] = msql;
					add[1] = " OR (T.Job_Tran_Status_Id = '";
					add[2] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT;
					add[3] = "' OR T.Job_Tran_Status_Id = '";
					add[4] = GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.WITHDRAW;
					add[5] = "' OR T.CreatedBy='99999')";
					msql = string.Concat(add);
				}
				if (!string.IsNullOrEmpty(Step_Employee_Id))
				{
					// When isShowNew is set, the match is narrowed to rows last owned by the step
					// employee at the approved level that are not drafts.
					if (isShowNew)
					{
						msql += " OR (T.LastStep_Owner_Id ='" + GARRERIAMain.BuildParameterName("@Step_Employee_Id") + "'";
						msql += " AND T.Job_Tran_Level_Id='" + GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.APPROVED + "'";
			                    msql += " AND T.Job_Tran_Status_Id !='"+ GARRERIA.HRMBusiness.JobOfferManagement.Job_Tran_Status.DRAFT + "')";
					}
					else
					{
						// Otherwise this adds four separate OR alternatives that compare a
						// different step column to the same parameter name.
						string[] add = new string[10];
						add[0] = msql;
						add[1] = " OR (T.CurrentStep_Id = '";
						add[2] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
						add[3] = "' AND T.LastStep_Owner_Id IS NULL ) OR (T.Step_Employee_Id = '";
						add[4] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
						add[5] = "' ) OR (T.LastStep_Owner_Id = '";
						add[6] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
						add[7] = "' ) OR (T.Step_By = '";
						add[8] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
						add[9] = "')";
						msql = string.Concat(add);
					}
				}
				// Both dates must be after 1900-01-01 before a range is added, so an unset
				// DateTime.MinValue skips it.
				if (Start_Date > new DateTime(1900, 1, 1))
				{
					if (End_Date > new DateTime(1900, 1, 1))
					{
						string[] add = new string[6];
						add[0] = msql;
						add[1] = " OR (T.Start_Date >= '";
						add[2] = GARRERIAMain.BuildParameterName("@Start_Date");
						// DATEADD moves the end bound one day later, so rows ending during the
						// End_Date day still match.
						add[3] = "' AND T.End_Date <= DATEADD(DAY,1,'";
						add[4] = GARRERIAMain.BuildParameterName("@End_Date");
						add[5] = "') AND T.EvaluationTypeId is null)";
						msql = string.Concat(add);
					}

				}
				if (!string.IsNullOrEmpty(Contract_EvaluationType))
				{
					// SQL evaluates AND before OR, so this and the employee condition attach only
					// to the last OR alternative before them.
					msql += " AND T.EvaluationTypeId = '" + GARRERIAMain.BuildParameterName("@Contract_EvaluationType") + "'";
				}

				if (!string.IsNullOrEmpty(Employee_Id))
				{
					msql += " AND T.Employee_Id ='" + GARRERIAMain.BuildParameterName("@Employee_Id") + "'";
				}
			}
			else if(!string.IsNullOrEmpty(Step_Employee_Id))
			{
				if(isShowNew)
				{
					msql += " OR (T.LastStep_Owner_Id ='" + GARRERIAMain.BuildParameterName("@Step_Employee_Id") + "')";
				}
				else
				{
					string[] add = new string[10];
					add[0] = msql;
					add[1] = " OR (T.CurrentStep_Id = '";
					add[2] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
					add[3] = "' AND T.LastStep_Owner_Id IS NULL ) OR (T.Step_Employee_Id = '";
					add[4] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
					add[5] = "' ) OR (T.LastStep_Owner_Id = '";
					add[6] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
					add[7] = "' ) OR (T.Step_By = '";
					add[8] = GARRERIAMain.BuildParameterName("@Step_Employee_Id");
					add[9] = "')";
					msql = string.Concat(add);
				}
			}
			return msql;
		}

		DataTable LoadTable_ApprovalDetail(UView_JT_Config	jt_Config)
		{
			string[] select = new string[5];
			select[0] = "SELECT ";
			select[1] = GetSelectColumns();
			select[2] = " FROM ";
			select[3] = GetFromTables();
			// Only rows whose step is Encoding, Checking or Approving are selected.
			select[4] = " WHERE T.Step_Defined IN ('Encoding', 'Checking', 'Approving')";
			string msql = string.Concat(select);
			if (!string.IsNullOrEmpty(Step_Employee_Id))
			{
				msql += " AND T.Step_Employee_Id = @Step_Employee_Id";
			}
			// "1 = 1" keeps the clause valid whether or not the step employee filter was added,
			// before the fragments are appended.
			msql += " AND 1 = 1";
			msql += GetSqlStatement();

			// All seven parameters are added whichever fragments the SQL text contains.
			DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(msql);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@listPrKey", DbType.AnsiString, listPrKey);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Id", DbType.AnsiString, Job_Tran_Id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Step_Employee_Id", DbType.AnsiString, Step_Employee_Id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Job_Tran_Status_Id", DbType.AnsiString, Job_Tran_Status_Id);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Start_Date", DbType.DateTime, Start_Date);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@End_Date", DbType.DateTime, End_Date);
			GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Contract_EvaluationType", DbType.AnsiString, Contract_EvaluationType);
			DataTable evaluationTable = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);

			// Hr_Job_Tran_Id becomes the primary key; duplicate values in that column make this
			// assignment throw.
			evaluationTable.PrimaryKey = new[] { evaluationTable.Columns["Hr_Job_Tran_Id"] };
			// The loaded table is handed to the configuration with StepBy.Encoding before it is
			// returned.
			jt_Config.SetStepToTable(evaluationTable, StepBy.Encoding);

			return evaluationTable;
		}
	}
}
