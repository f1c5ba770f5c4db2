using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Web;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMReport.HR;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.HR
{
	public partial class FrmHr_Employee_Contract_Exp_View_EditList : FrmDataEditList
	{
		public byte[] CreateEContractBinary(string pr_key_tranno, string pr_key_contact)
		{
			byte[] result = Array.Empty<byte>();
			try
			{
				DevExpress.XtraReports.UI.XtraReport reportTemplate = base.GARRERIAMain.ReportTemplate;
				SignSetting signSetting = new SignSetting(base.GARRERIAMain);
				decimal refrence_tranno = Convert.ToDecimal(pr_key_tranno);
				string arg_FilePrintTemplate = base.GARRERIAMain.GetFilePrintTemplate(refrence_tranno);
				string pathFileTemp = signSetting.PathFileTemp;
				string tempFileName = Guid.NewGuid().ToString();
				new Rpt_HrContract();
				Rpt_HrContract rpt_HrContract = new Rpt_HrContract(base.GARRERIAMain, base.GARRERIAMain.CompanyRecord.Adress_Main, arg_FilePrintTemplate, reportTemplate.Watermark.Text, pr_key_contact, string.Empty, DateTime.Today, reportTemplate.Watermark.TextDirection != DevExpress.XtraPrinting.Drawing.DirectionMode.Forward, reportTemplate.Watermark.PageRange != string.Empty, reportTemplate.Watermark.ImageTiling);
				string pdfPath = Functions.CreateFilePath(pathFileTemp, "Watermark", tempFileName, "pdf");
				tempFileName = Guid.NewGuid().ToString();
				string path = Functions.CreateFilePath(pathFileTemp, "Watermark", tempFileName, "pdf");
				rpt_HrContract.ExportToPdf(pdfPath);
				FileStream fileStream = new FileStream(pdfPath, FileMode.Open, FileAccess.Read);
				result = new byte[checked((int)fileStream.Length) - 1 + 1];
				fileStream.Read(result, 0, (int)fileStream.Length);
				fileStream.Close();
				Functions.FileDelete(pdfPath);
				return result;
			}
			catch (Exception exc)
			{
				base.GARRERIAMain.ExceptionManager.BackgroundProcessException(exc);
			}
			return result;
		}

		private void OnPrintContractClicked(object sender, EventArgs e)
		{
			if (contract != null)
			{
				contract.Clear();
				contract = new Hr_Employee_Contract(base.GARRERIAMain);
			}
			else
			{
				contract = new Hr_Employee_Contract(base.GARRERIAMain);
			}
			string rowTranNo = string.Empty;
			string tran_no = string.Empty;
			string employeeCodes = string.Empty;
			IEnumerator rowEnumerator = base.DataObject.DataTable.Rows.GetEnumerator();
			try
			{
				while (rowEnumerator.MoveNext())
				{
					DataRow contractRow = (DataRow)rowEnumerator.Current;
					if (contractRow.RowState != DataRowState.Deleted && Convert.ToInt16(contractRow["mark"]) == 1)
					{
						rowTranNo = contractRow["tran_no"].ToString().Trim();
						tran_no = Functions.AddQuote(tran_no, "'", rowTranNo);
						employeeCodes = Functions.AddQuote(employeeCodes, "'", contractRow["code_emp"].ToString().Trim());
					}
				}
			}
			finally
			{
				if (rowEnumerator is IDisposable disposable)
				{
					disposable.Dispose();
				}
			}
			if (employeeCodes.Length > 0)
			{
				tran_no = tran_no.Remove(tran_no.Length - 2);
				employeeCodes = employeeCodes.Remove(employeeCodes.Length - 2);
				new FrmHr_Contract_Print(base.GARRERIAMain, contract, string.Empty, tran_no, DateTime.Today, pr_Is_Appendix: false).ShowDialog();
			}
		}

		private void OnPrintWarningClicked(object sender, EventArgs e)
		{
			try
			{
				string text = string.Empty;
				string tran_no = string.Empty;
				IEnumerator enumerator = base.DataObject.DataTable.Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DataRow dataRow = (DataRow)enumerator.Current;
						if (dataRow.RowState != DataRowState.Deleted && Convert.ToInt16(dataRow["mark"]) == 1)
						{
							text = dataRow["tran_no"].ToString().Trim();
							tran_no = Functions.AddQuote(tran_no, "'", dataRow["code_emp"].ToString().Trim());
						}
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
				if (tran_no.Length > 0)
				{
					tran_no = tran_no.Remove(tran_no.Length - 2);
					tran_no = "HR_SP_GET_WARNING_CONTRACT_EXP" + tran_no + ",";
					new FrmHr_Warning_Contract_Exp_Print(base.GARRERIAMain, contractExpView.DataTable, tran_no).ShowDialog();
				}
				else
				{
					GARRERIAMessageBox.ShowErrorMessage(base.GARRERIAMain.ResourceManager.GetLocalizedText("ths_HR_SELECT_CONTRACT", "ths_NOTIFICATION"));
				}
			}
			catch (Exception ex)
			{
				GARRERIAMessageBox.ShowInfoMessage(ex.ToString());
			}
		}

		private void OnOpenAppendixClicked(object sender, EventArgs e)
		{
			try
			{
				FrmHr_Employee_Contract_Appendix_View_EditList frmHr_Employee_Contract_Appendix_View_EditList = new FrmHr_Employee_Contract_Appendix_View_EditList(base.GARRERIAMain);
				frmHr_Employee_Contract_Appendix_View_EditList.Show();
				Close();
			}
			catch (GARRERIAException ex)
			{
				GARRERIAMessageBox.ShowErrorMessage(ex.Message);
			}
		}
	}
}
